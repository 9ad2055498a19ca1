/*
 * Edits the lane names, event title and records of a swimming meet, and controls how heats reach
 * it. The grid is bound to shadowHeatData, a copy of the lanes of the selected event and heat;
 * edits set SomethingChanged, which enables Save and Revert, and SaveHeatDataGrid copies the lanes
 * back into currentMeet and writes it to disk. Heats can be imported from a folder of .SCB files
 * on one BackgroundWorker, or over the meet management COM port on another; the port worker
 * requests one heat after another, and each reply arrives through UpdateHeatData on the UI thread,
 * which loads and counts it. The other tabs save name options into SwimmingData, auto switch
 * settings into dlc.Config, and show or set the event and heat of four scoreboard inputs.
 * MeetManComPort must be set with an open port before the request group is enabled, and
 * Form_Swimming_Load subscribes to the scoreboard inputs' events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Welvanix.DisplayLink.CentralCore;
using WeifenLuo.WinFormsUI.Docking;
using System.Threading;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra 
{
    internal partial class Form_Swimming : DockContent 
    {
        /// <summary>
        /// Backing field for MeetManComPort; it stays null until the property is set, and the
        /// request group stays disabled while it is null or its port is closed.
        /// </summary>
        private MeetManagerComPort meetManComPort;

        /// <summary>
        /// The same Meet object as SwimmingData.CurrentMeet at construction; saves, record tag
        /// edits and New Meet all write into it directly rather than replacing it.
        /// </summary>
        private Meet currentMeet;

        /// <summary>
        /// Enables the request group only for an open port, and only then hooks UpdateHeatData so
        /// that start lists received from the port reach the grid.
        /// </summary>
        internal MeetManagerComPort MeetManComPort
        {
            get { return this.meetManComPort; }
            set
            {
                this.meetManComPort = value;
                if (this.meetManComPort != null)
                {
                    if (this.meetManComPort.PortOpen)
                    {
                        this.GroupBoxRequest.Enabled = true;
                        // Form_Swimming_Activated later removes and re-adds this same handler each
                        // time the form is activated.
                        this.meetManComPort.HeatDataUpdated += this.UpdateHeatData;
                    }
                    else
                    {
                        this.GroupBoxRequest.Enabled = false;
                    }
                }
                else
                {
                    this.GroupBoxRequest.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Event and heat that the grid holds and that SaveHeatDataGrid writes to. During
        /// NumericDisplayEventHeat_ValueChanged they still hold the previous selection while the
        /// numeric controls already show the new one, which lets a save go to the old heat and lets
        /// Cancel restore it.
        /// </summary>
        private int currentEventNumber;
        private int currentHeatNumber;
        /// <summary>
        /// Backing field for SomethingChanged; the change handlers read it directly and only call
        /// the property setter when it is false.
        /// </summary>
        private bool somethingChanged;
        private bool resettingEventHeat;
        /// <summary>
        /// Supplies scoreboardInputs, indexed 0 to 3 for timers 1 to 4; Form_Swimming_Load and the
        /// manual numeric handlers read all four entries.
        /// </summary>
        private readonly ZalbeTraInput owner;
        /// <summary>
        /// Grid data source holding clones of the stored lanes, so grid edits do not touch
        /// currentMeet until SaveHeatDataGrid copies them back.
        /// </summary>
        private readonly Heat shadowHeatData = new Heat();

        /// <summary>
        /// Set by ButtonTransfer_Click before the worker starts, then read by NameDataTransfer on
        /// the worker thread.
        /// </summary>
        private string currentTransferSourceDirectory;
        private readonly BackgroundWorker manualTransferBackgroundWorker;
        private readonly BackgroundWorker entireMeetBackgroundWorker;
        /// <summary>
        /// Counters for the import summaries. The SCB path increments them on the worker thread,
        /// the serial path in UpdateHeatData on the UI thread; each transfer resets them before
        /// starting, and the completion handlers read them.
        /// </summary>
        private int _eventsReceivedCount;
        private int _heatsReceivedCount;
        /// <summary>
        /// Last event and heat seen by UpdateHeatData; a received number that differs from these
        /// counts as a new event or heat.
        /// </summary>
        private int _lastEventReceived;
        private int _lastHeatReceived;
        /// <summary>
        /// Number of 100 ms waits for the current request. It starts at 0 and the wait loop stops
        /// once it reaches 8, so one request waits at most about 800 ms.
        /// </summary>
        private int delayCount;

        /// <summary>
        /// RunningTransfer tells the start buttons whether a click starts or cancels;
        /// CancelTransfer is polled by serialTransferWork between requests and during each wait.
        /// </summary>
        private bool RunningTransfer;
        private bool CancelTransfer;

        /// <summary>
        /// Shared core object whose Config holds the auto switch settings read in
        /// Form_Swimming_Load and written by ButtonSaveAutoSwitch_Click.
        /// </summary>
        private DisplayLinkCore dlc = DisplayLinkCore.GetDisplayLinkCore();

        /// <summary>
        /// Next event and heat that serialTransferWork will request; serialTransferProgress copies
        /// them into the request controls.
        /// </summary>
        private int currentSerialRequestEvent;
        private int currentSerialRequestHeat;
        /// <summary>
        /// Highest event a serial run may request; an entire meet run sets it to Int32.MaxValue so
        /// that only MAX_EVENTS, misses or Cancel stop it.
        /// </summary>
        private int lastRangeRequestEvent;
        /// <summary>
        /// Consecutive unanswered requests that end an entire meet run. Any reply resets the count,
        /// so after the last event with data (whose next heat misses once) four more empty events
        /// end the run.
        /// </summary>
        private const int EVENT_MISSES = 5;
        /// <summary>
        /// Highest event number a serial run requests.
        /// </summary>
        private const int MAX_EVENTS = 999;
        /// <summary>
        /// Shown by serialTransferWork when an entire meet run ends on misses without receiving a
        /// single event.
        /// </summary>
        private const string DataTransferFailedMessage =
            "No data transferred.\r\n" +
            "1. Verify: Settings > WELVANIX Aquatic Sports > Meet Management > COM # is correct (use Device Manager to determine).\r\n" +
            "2. Verify: A 9-Pin Serial Cable and/or USB-to-Serial Adapters are connecting your MM Computer to this computer.\r\n" +
            "3. Verify: A null modem adapter is present inline with the connection above.  Alternatively, a null modem cable can be used.\r\n" +
            "4. Verify: The scoreboard type is correct in the MM software (Note: some MM programs communicate with this program as a \"Generic Serial\" / " +
            "GENSER Scoreboard).\r\n" +
            "5. Verify: Serial port parameters are 9600 baud / Odd parity / 8 data bits / 1 stop bit.\r\n" +
            "6, Verify: The COM # is correctly assigned in the MM software for this Scoreboard (use Device Manager to determine).\r\n" +
            "7. Restart this program and your MM software while the serial connections remain plugged in.  Then try again.";

        /// <summary>
        /// InitializeComponent has to run first because every later step uses designer controls.
        /// The shadow heat allows editing lanes but not adding or removing them, which matches the
        /// grid's own disabled add and delete.
        /// </summary>
        public Form_Swimming(ZalbeTraInput owner)
        {
            this.owner = owner;
            InitializeComponent();
            // Read once here; the form keeps editing this object for its whole life.
            this.currentMeet = SwimmingData.CurrentMeet;
            
            this.shadowHeatData.AllowEdit = true;
            this.shadowHeatData.AllowNew = false;
            this.shadowHeatData.AllowRemove = false;

            // Hooked before the grid is bound so that every cell edit that changes a lane marks
            // the form as changed.
            this.shadowHeatData.ListChanged += this.Lanes_ListChanged;

            this.dataGridView1.DataSource = this.shadowHeatData;
            
            // Matches the designer's starting value of 1 for both display numeric controls.
            this.currentEventNumber = 1;
            this.currentHeatNumber = 1;

            // background workers
            this.manualTransferBackgroundWorker = new BackgroundWorker {WorkerReportsProgress = true};
            this.manualTransferBackgroundWorker.DoWork += this.NameDataTransfer;
            this.manualTransferBackgroundWorker.ProgressChanged += this.NameDataTransferProgress;
            this.manualTransferBackgroundWorker.RunWorkerCompleted += this.NameDataTransferComplete;

            // Entire meet and range requests share this one worker; IsBusy on it keeps both
            // buttons from starting a second run.
            this.entireMeetBackgroundWorker = new BackgroundWorker {WorkerReportsProgress = true};
            this.entireMeetBackgroundWorker.DoWork += this.serialTransferWork;
            this.entireMeetBackgroundWorker.ProgressChanged += this.serialTransferProgress;
            this.entireMeetBackgroundWorker.RunWorkerCompleted += this.serialTransferComplete;
        }

        /// <summary>
        /// The setter acts only when the value changes, and keeps Save and Send and Revert enabled
        /// exactly while it is true.
        /// </summary>
        private bool SomethingChanged
        {
            get { return this.somethingChanged; }
            set
            {
                if (value != this.somethingChanged)
                {
                    this.somethingChanged = value;
                    if (this.somethingChanged)
                    {
                        this.ButtonSaveAndSend.Enabled = true;
                        this.ButtonRevert.Enabled = true;
                    }
                    else
                    {
                        this.ButtonSaveAndSend.Enabled = false;
                        this.ButtonRevert.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only ItemChanged notifications count as an edit; UpdateHeatDataGrid clears the flag
        /// after it refills the list anyway.
        /// </summary>
        private void Lanes_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                this.SomethingChanged = true;
            }
        }

        /// <summary>
        /// Draws each name format item in two parts split at '('. For "Last Name, First Name (Doe,
        /// John)" the text "Last Name, First Name " goes at the left and "(Doe, John)" is
        /// right-aligned. Every designer item contains '(' so index 1 exists.
        /// </summary>
        private void ComboBoxNameFormat_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // The focus rectangle is drawn only when the state is Focus alone, not combined with
            // other flags.
            if (e.State == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }
            // Index is -1 when there is no item to draw; the background has already been painted.
            if (e.Index < 0)
            {
                return;
            }
            string[] nameFormatOptions = (this.ComboBoxNameFormat.Items[e.Index] as string).Split('(');
            using (var brush = new SolidBrush(e.ForeColor))
            using (var formatter = new StringFormat {Alignment = StringAlignment.Far})
            {
                e.Graphics.DrawString(nameFormatOptions[0], e.Font, brush, e.Bounds);
                e.Graphics.DrawString('(' + nameFormatOptions[1], e.Font, brush, e.Bounds, formatter);
            }
        }

        /// <summary>
        /// Shared by both data source combo boxes, so the item text comes from sender rather than a
        /// named control.
        /// </summary>
        private void ComboBoxDataSource_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.State == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }
            if (e.Index < 0)
            {
                return;
            }
            string str = (sender as ComboBox).Items[e.Index] as string;
            using (var brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(str, e.Font, brush, e.Bounds);
        }

        /// <summary>
        /// Sends one request and returns; the reply, if any, comes back through HeatDataUpdated to
        /// UpdateHeatData.
        /// </summary>
        private void ButtonRequestSingleHeat_Click(object sender, EventArgs e)
        {
            this.meetManComPort.RequestStartList((int)this.NumericRequestEvent.Value, (int)this.NumericRequestHeat.Value);
        }

        private void NameDataTransfer(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Each .SCB file that adds heats counts as one event, and
            // ImportSCBFile returns how many heats it added (none for a name without a number or
            // an empty file).
            var source = new DirectoryInfo(this.currentTransferSourceDirectory);

            // Only files directly in the chosen folder are read.
            FileInfo[] files = source.GetFiles("*.SCB");

            int fileCount = files.Length;
            if (fileCount == 0)
            {
                // The message box has to be shown through Invoke because this code runs on the
                // worker thread; returning leaves both counters at 0, so the completion handler
                // shows no summary.
                this.Invoke((MethodInvoker)(() => MessageBox.Show(this, "No startlists (SCB Files) found")));
                return;
            }
            int i = 0;
            // Reset once per run, before the first file is imported.
            SwimmingData.ScbFileLaneCount = null;
            foreach (FileInfo file in files)
            {
                int heats = SwimmingData.ImportSCBFile(file.FullName,
                    SwimmingData.CurrentMeet);
                this._heatsReceivedCount += heats;
                if (heats > 0)
                    this._eventsReceivedCount++;
                    
                i++;
                // Integer percentage of files done; with three files the bar goes to 33, 66 and
                // 100.
                this.manualTransferBackgroundWorker.ReportProgress(100 * i / fileCount);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. The grid is reloaded at the displayed event
        /// and heat so imported lanes appear, which also drops any unsaved grid edits.
        /// </summary>
        private void NameDataTransferComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            this.ProgressBarManual.Value = 0;
            this.UpdateHeatDataGrid((int)this.NumericDisplayEvent.Value, (int)this.NumericDisplayHeat.Value);
            // A file that could not be imported ends the run with its error; otherwise the summary
            // appears only when at least one file was imported.
            if(e.Error != null)
                MessageBox.Show(this, e.Error.Message, "DisplayLink Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if(this._eventsReceivedCount > 0)
                MessageBox.Show(String.Format("Successfully imported {0} heats across {1} events.", _heatsReceivedCount, _eventsReceivedCount));

        }

        /// <summary>
        /// Runs on the UI thread with the value from ReportProgress in NameDataTransfer.
        /// </summary>
        private void NameDataTransferProgress(object sender, ProgressChangedEventArgs e)
        {
            this.ProgressBarManual.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Counters are reset before the worker starts, so the summary covers only this folder.
        /// </summary>
        private void ButtonTransfer_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog {ShowNewFolderButton = false, Description = "Select the folder containing your startlists (SCB Files)\r\nNote: file names must be formatted as E###.scb"})
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.currentTransferSourceDirectory = dialog.SelectedPath;
                    this._eventsReceivedCount = 0;
                    this._heatsReceivedCount = 0;
                    this.manualTransferBackgroundWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Record tag labels are filled when the form is first shown.
        /// </summary>
        private void Form_Swimming_Shown(object sender, EventArgs e)
        {
            this.ShowRecordBoxes();
        }

        /// <summary>
        /// Each of the four tag labels shows the matching entry of RecordTags, and its record box
        /// is enabled only when that tag is not empty; RecordTags must have at least four entries.
        /// </summary>
        private void ShowRecordBoxes()
        {
            this.LabelRecordTag1.Text = this.currentMeet.RecordTags[0];
            if (this.LabelRecordTag1.Text == String.Empty)
                TextBoxRecord1.Enabled = false;
            else
                TextBoxRecord1.Enabled = true;

            this.LabelRecordTag2.Text = this.currentMeet.RecordTags[1];
            if (this.LabelRecordTag2.Text == String.Empty)
                TextBoxRecord2.Enabled = false;
            else
                this.TextBoxRecord2.Enabled = true;

            this.LabelRecordTag3.Text = this.currentMeet.RecordTags[2];
            if (this.LabelRecordTag3.Text == String.Empty)
                TextBoxRecord3.Enabled = false;
            else
                TextBoxRecord3.Enabled = true;

            this.LabelRecordTag4.Text = this.currentMeet.RecordTags[3];
            if (this.LabelRecordTag4.Text == String.Empty)
                TextBoxRecord4.Enabled = false;
            else
                TextBoxRecord4.Enabled = true;
        }

        private void ButtonEditRecordTags_Click(object sender, EventArgs e)
        {
            // The dialog edits copies of the tags; only OK writes them back and refreshes the
            // labels and boxes.
            using (var recordTags = new Form_EditRecordTags())
            {
                recordTags.TextBoxRecord1.Text = this.currentMeet.RecordTags[0];
                recordTags.TextBoxRecord2.Text = this.currentMeet.RecordTags[1];
                recordTags.TextBoxRecord3.Text = this.currentMeet.RecordTags[2];
                recordTags.TextBoxRecord4.Text = this.currentMeet.RecordTags[3];
                if (recordTags.ShowDialog() == DialogResult.OK)
                {
                    this.currentMeet.RecordTags[0] = recordTags.TextBoxRecord1.Text;
                    this.currentMeet.RecordTags[1] = recordTags.TextBoxRecord2.Text;
                    this.currentMeet.RecordTags[2] = recordTags.TextBoxRecord3.Text;
                    this.currentMeet.RecordTags[3] = recordTags.TextBoxRecord4.Text;
                    this.ShowRecordBoxes();
                }
            }
        }

        /// <summary>
        /// Loads the grid for one event and heat. If both exist, the lanes are cloned in and the
        /// title and records filled. If the event or the heat is missing, everything is blanked and
        /// LANE_COUNT empty lanes numbered from 1 are added; for example heat 4 of an event with
        /// heats 1 to 3 shows an empty grid with no title.
        /// </summary>
        private void UpdateHeatDataGrid(int eventNumber, int heatNumber)
        {
            this.shadowHeatData.Clear();

            SwimmingEvent currentEvent;

            if (this.currentMeet.Events.TryGetValue(eventNumber, out currentEvent))
            {
                this.TextBoxEventTitle.Text = currentEvent.EventTitle;
                this.TextBoxRecord1.Text = currentEvent.Records[0];
                this.TextBoxRecord2.Text = currentEvent.Records[1];
                this.TextBoxRecord3.Text = currentEvent.Records[2];
                this.TextBoxRecord4.Text = currentEvent.Records[3];

                Heat heat;

                if (currentEvent.Heats.TryGetValue(heatNumber, out heat))
                {
                    foreach (Lane lane in heat)
                    {
                        // Clones keep grid edits off the stored heat until a save.
                        this.shadowHeatData.Add(lane.Clone() as Lane);    
                    }
                    // Cleared last, after the title and record assignments above have raised
                    // TextChanged, whose handlers set the flag.
                    this.SomethingChanged = false;
                    return;
                }    
            }
            this.TextBoxEventTitle.Text = string.Empty;
            this.TextBoxRecord1.Text = string.Empty;
            this.TextBoxRecord2.Text = string.Empty;
            this.TextBoxRecord3.Text = string.Empty;
            this.TextBoxRecord4.Text = string.Empty;
            for (var i = 0; i < Heat.LANE_COUNT; i++)
            {
                this.shadowHeatData.Add(new Lane(i + 1));
            }

            // Same as above: the text box assignments just made have set the flag through
            // TextChanged, so it is cleared at the end.
            this.SomethingChanged = false;
        }

        /// <summary>
        /// Writes the grid into currentEventNumber and currentHeatNumber, creating the event or
        /// heat when missing, then replaces its lanes with clones, stores records and title, and
        /// saves the data to disk. The meet title is not written here; ButtonSaveAndSend_Click does
        /// that first.
        /// </summary>
        private void SaveHeatDataGrid()
        {
            this.SomethingChanged = false;
            
            SwimmingEvent checkEvent;

            if (!this.currentMeet.Events.TryGetValue(this.currentEventNumber, out checkEvent))
            {
                checkEvent = new SwimmingEvent();
                this.currentMeet.Events.Add(this.currentEventNumber, checkEvent);
            }

            Heat checkHeat;

            if (!checkEvent.Heats.TryGetValue(this.currentHeatNumber, out checkHeat))
            {
                checkHeat = new Heat();
                checkEvent.Heats.Add(this.currentHeatNumber, checkHeat);
            }
                
            // The stored heat keeps its object but its lanes are replaced as a whole by the
            // grid's.
            checkHeat.Clear();

            foreach (Lane laneData in this.shadowHeatData)
            {
                checkHeat.Add(laneData.Clone() as Lane);
            }

            checkEvent.Records[0] = this.TextBoxRecord1.Text;
            checkEvent.Records[1] = this.TextBoxRecord2.Text;
            checkEvent.Records[2] = this.TextBoxRecord3.Text;
            checkEvent.Records[3] = this.TextBoxRecord4.Text;
            checkEvent.EventTitle = this.TextBoxEventTitle.Text;

            SwimmingData.SaveDataToDisk();
        }

        /// <summary>
        /// Shared by the display event and heat controls. Pending edits are saved or asked about
        /// before the grid moves; since currentEventNumber and currentHeatNumber still hold the old
        /// selection, a save goes to the heat that was edited. Answering No drops the edits and
        /// loads the new heat.
        /// </summary>
        private void NumericDisplayEventHeat_ValueChanged(object sender, EventArgs e)
        {
            if (this.SomethingChanged)
            {
                if (this.CheckBoxAutoSave.Checked)
                {
                    this.SaveHeatDataGrid();
                }
                else
                {
                    DialogResult res = MessageBox.Show(this, "You have made changes to the lane data.\r\nWould you line to save these changes", "Save Changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        this.SaveHeatDataGrid();
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        // The handlers are detached while the controls are put back, so restoring
                        // them does not run this method and ask again.
                        this.NumericDisplayEvent.ValueChanged -= this.NumericDisplayEventHeat_ValueChanged;
                        this.NumericDisplayHeat.ValueChanged -= this.NumericDisplayEventHeat_ValueChanged;
                        this.NumericDisplayEvent.Value = this.currentEventNumber;
                        this.NumericDisplayHeat.Value = this.currentHeatNumber;
                        this.NumericDisplayEvent.ValueChanged += this.NumericDisplayEventHeat_ValueChanged;
                        this.NumericDisplayHeat.ValueChanged += this.NumericDisplayEventHeat_ValueChanged;
                        return;
                    }
                }
            }
            // Taken from the controls only after the prompt, so Cancel above leaves the old
            // selection untouched.
            this.currentEventNumber = (int)this.NumericDisplayEvent.Value;
            this.currentHeatNumber = (int)this.NumericDisplayHeat.Value;
            
            this.UpdateHeatDataGrid(this.currentEventNumber, this.currentHeatNumber);
        }

        /// <summary>
        /// Replaces the grid with empty lanes and marks the form changed; nothing stored changes
        /// until a save, and Revert reloads the stored heat.
        /// </summary>
        private void ButtonClear_Click(object sender, EventArgs e)
        {
            this.shadowHeatData.Clear();
            for (var i = 0; i < Heat.LANE_COUNT; i++)
            {
                this.shadowHeatData.Add(new Lane(i + 1));
            }
            this.SomethingChanged = true;
        }

        /// <summary>
        /// Title first: setting it sets the changed flag through TextChanged, and the grid reload
        /// that follows clears it.
        /// </summary>
        private void ButtonRevert_Click(object sender, EventArgs e)
        {
            this.TextBoxMeetTitle.Text = this.currentMeet.MeetTitle;
            this.UpdateHeatDataGrid(this.currentEventNumber, this.currentHeatNumber);
        }

        private void ButtonSaveAndSend_Click(object sender, EventArgs e)
        {
            // The meet title is set before SaveHeatDataGrid so that its disk save includes it.
            this.currentMeet.MeetTitle = this.TextBoxMeetTitle.Text;
            this.SaveHeatDataGrid();
        }

        /// <summary>
        /// Fills the options tab from SwimmingData, enables each timer group by whether its input
        /// port is open, loads the meet title and grid and the auto switch settings, and subscribes
        /// to the four inputs' event and heat changes. The combo indexes are enum or setting values
        /// used directly, so item order must match their values; scoreboardInputs needs four
        /// entries.
        /// </summary>
        internal void Form_Swimming_Load(object sender, EventArgs e)
        {
            this.ComboBoxNameFormat.SelectedIndex = (int)SwimmingData.NameFormat;
            this.ComboBoxEventHeatDataSource.SelectedIndex = SwimmingData.EventHeatDataSource;
            this.ComboBoxNameDataSource.SelectedIndex = SwimmingData.NameDataSource;
            this.ComboBoxNameCasing.SelectedIndex = (int)SwimmingData.NameCasing;
            this.RadioButtonFirstLaneOne.Checked = SwimmingData.FirstLaneOne;
            this.RadioButtonFirstLaneZero.Checked = !SwimmingData.FirstLaneOne;

            if (this.owner.scoreboardInputs[0].PortOpen)
            {
                this.GroupTimer1.Enabled = true;
            }
            else
            {
                this.GroupTimer1.Enabled = false;
            }

            if (this.owner.scoreboardInputs[1].PortOpen)
            {
                this.GroupTimer2.Enabled = true;
            }
            else
            {
                this.GroupTimer2.Enabled = false;
            }

            if (this.owner.scoreboardInputs[2].PortOpen)
            {
                this.GroupTimer3.Enabled = true;
            }
            else
            {
                this.GroupTimer3.Enabled = false;
            }

            if (this.owner.scoreboardInputs[3].PortOpen)
            {
                this.GroupTimer4.Enabled = true;
            }
            else
            {
                this.GroupTimer4.Enabled = false;
            }

            // With the timer as the event and heat source the manual controls are disabled and
            // their tab removed.
            if(SwimmingData.EventHeatDataSource == (int)SwimmingData.EventHeatSource.Timer)
            {
                this.NumericEvent1.Enabled = false;
                this.NumericEvent2.Enabled = false;
                this.NumericEvent3.Enabled = false;
                this.NumericEvent4.Enabled = false;
                this.NumericHeat1.Enabled = false;
                this.NumericHeat2.Enabled = false;
                this.NumericHeat3.Enabled = false;
                this.NumericHeat4.Enabled = false;
                this.TabControlMain.TabPages.Remove(TabPageEventHeat);
            }
            else
            {
                this.NumericEvent1.Enabled = true;
                this.NumericEvent2.Enabled = true;
                this.NumericEvent3.Enabled = true;
                this.NumericEvent4.Enabled = true;
                this.NumericHeat1.Enabled = true;
                this.NumericHeat2.Enabled = true;
                this.NumericHeat3.Enabled = true;
                this.NumericHeat4.Enabled = true;

            }

            // Title before grid load so the load's final reset of the changed flag wins over the
            // title's TextChanged.
            this.TextBoxMeetTitle.Text = this.currentMeet.MeetTitle;
            this.UpdateHeatDataGrid(this.currentEventNumber, this.currentHeatNumber);

            //CheckBox
            this.CheckBoxStart.Checked = this.dlc.Config.GetValue("AutoSwitch", "OnStartEnabled", false);
            // Each Checked assignment in this block raises CheckedChanged, whose handler enables
            // the matching Browse button; a false default leaves it disabled as in the designer.
            this.CheckBoxReset.Checked = this.dlc.Config.GetValue("AutoSwitch", "OnResetEnabled", false);
            this.CheckBoxBlank.Checked = this.dlc.Config.GetValue("AutoSwitch", "OnBlankEnabled", false);
            this.CheckBoxEventChange.Checked = this.dlc.Config.GetValue("AutoSwitch", "OnEventEnabled", false);
            this.CheckBoxHeatChange.Checked = this.dlc.Config.GetValue("AutoSwitch", "OnHeatEnabled", false);
            this.CheckBoxBlankWithTime.Checked = this.dlc.Config.GetValue("AutoSwitch", "OnBlankWithTimeEnabled", false);

            //File
            this.TextBoxStart.Text = this.dlc.Config.GetValue("AutoSwitch", "OnStartFile", "");
            this.TextBoxReset.Text = this.dlc.Config.GetValue("AutoSwitch", "OnResetFile", "");
            this.TextBoxBlank.Text = this.dlc.Config.GetValue("AutoSwitch", "OnBlankFile", "");
            this.TextBoxEventChange.Text = this.dlc.Config.GetValue("AutoSwitch", "OnEventFile", "");
            this.TextBoxHeatChange.Text = this.dlc.Config.GetValue("AutoSwitch", "OnHeatFile", "");
            this.TextBoxBlankWithTime.Text = this.dlc.Config.GetValue("AutoSwitch", "OnBlankWithTimeFile", "");

            // EventChange and HeatChange of all four inputs go to one handler, which picks the
            // text boxes by the sender's TimerNumber.
            this.owner.scoreboardInputs[0].EventChange += this.TimerEventHeatChange;
            this.owner.scoreboardInputs[1].EventChange += this.TimerEventHeatChange;
            this.owner.scoreboardInputs[2].EventChange += this.TimerEventHeatChange;
            this.owner.scoreboardInputs[3].EventChange += this.TimerEventHeatChange;
            this.owner.scoreboardInputs[0].HeatChange += this.TimerEventHeatChange;
            this.owner.scoreboardInputs[1].HeatChange += this.TimerEventHeatChange;
            this.owner.scoreboardInputs[2].HeatChange += this.TimerEventHeatChange;
            this.owner.scoreboardInputs[3].HeatChange += this.TimerEventHeatChange;
        }

        private void TimerEventHeatChange(object sender, EventHeatChangeEventArgs e)
        {
            // Raised on the timer's serial thread: the text boxes are set on the UI thread, as in UpdateHeatData.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<EventHeatChangeEventArgs>(this.TimerEventHeatChange), sender, e);
                return;
            }

            var senderScoreboard = sender as IScoreboardInput;
            if (senderScoreboard != null)
            {
                // TimerNumber 1 to 4 selects the boxes of that timer; any other number, or a
                // sender that is not an IScoreboardInput, changes nothing.
                switch (senderScoreboard.TimerNumber)
                {
                    case 1:
                        this.TextEvent1.Text = e.EventNumber.ToString();
                        this.TextHeat1.Text = e.HeatNumber.ToString();
                        break;
                    case 2:
                        this.TextEvent2.Text = e.EventNumber.ToString();
                        this.TextHeat2.Text = e.HeatNumber.ToString();
                        break;
                    case 3:
                        this.TextEvent3.Text = e.EventNumber.ToString();
                        this.TextHeat3.Text = e.HeatNumber.ToString();
                        break;
                    case 4:
                        this.TextEvent4.Text = e.EventNumber.ToString();
                        this.TextHeat4.Text = e.HeatNumber.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the selected options in SwimmingData, shows or hides the manual event and heat
        /// tab, sets manual selection on every scoreboard input, and reloads the grid, which drops
        /// unsaved lane edits.
        /// </summary>
        private void ButtonSaveOptions_Click(object sender, EventArgs e)
        {
            // Casting the index to the enum relies on the combo item order matching the enum
            // order.
            SwimmingData.NameFormat = (NameFormat)this.ComboBoxNameFormat.SelectedIndex;
            SwimmingData.EventHeatDataSource = this.ComboBoxEventHeatDataSource.SelectedIndex;
            SwimmingData.NameDataSource = this.ComboBoxNameDataSource.SelectedIndex;
            SwimmingData.NameCasing = (NameCasing)this.ComboBoxNameCasing.SelectedIndex;
            SwimmingData.FirstLaneOne = this.RadioButtonFirstLaneOne.Checked;
            if (SwimmingData.EventHeatDataSource == (int)SwimmingData.EventHeatSource.Timer)
            {
                this.NumericEvent1.Enabled = false;
                this.NumericEvent2.Enabled = false;
                this.NumericEvent3.Enabled = false;
                this.NumericEvent4.Enabled = false;
                this.NumericHeat1.Enabled = false;
                this.NumericHeat2.Enabled = false;
                this.NumericHeat3.Enabled = false;
                this.NumericHeat4.Enabled = false;
                this.TabControlMain.TabPages.Remove(this.TabPageEventHeat);
            }
            else
            {
                this.NumericEvent1.Enabled = true;
                this.NumericEvent2.Enabled = true;
                this.NumericEvent3.Enabled = true;
                this.NumericEvent4.Enabled = true;
                this.NumericHeat1.Enabled = true;
                this.NumericHeat2.Enabled = true;
                this.NumericHeat3.Enabled = true;
                this.NumericHeat4.Enabled = true;
                // The Contains check keeps a second save in manual mode from adding the tab twice.
                if(!this.TabControlMain.TabPages.Contains(this.TabPageEventHeat))
                    this.TabControlMain.TabPages.Add(this.TabPageEventHeat);
            }

            foreach (IScoreboardInput scoreboard in this.owner.scoreboardInputs)
            {
                // Every input gets the same flag, true only when the source is manual.
                scoreboard.ManualEventHeatSelection = (SwimmingData.EventHeatDataSource == (int)SwimmingData.EventHeatSource.Manual);
            }

            this.UpdateHeatDataGrid(this.currentEventNumber, this.currentHeatNumber);
        }

        /// <summary>
        /// Puts the controls back to the stored SwimmingData values without changing SwimmingData.
        /// </summary>
        private void ButtonRevertOptions_Click(object sender, EventArgs e)
        {
            this.ComboBoxNameFormat.SelectedIndex = (int)SwimmingData.NameFormat;
            this.ComboBoxEventHeatDataSource.SelectedIndex = SwimmingData.EventHeatDataSource;
            this.ComboBoxNameDataSource.SelectedIndex = SwimmingData.NameDataSource;
            this.ComboBoxNameCasing.SelectedIndex = (int)SwimmingData.NameCasing;
            this.RadioButtonFirstLaneOne.Checked = SwimmingData.FirstLaneOne;
            this.RadioButtonFirstLaneZero.Checked = !SwimmingData.FirstLaneOne;
        }

        /// <summary>
        /// Any title edit marks the form changed; the field is checked so the setter runs only on
        /// the first edit.
        /// </summary>
        private void TextBoxMeetTitle_TextChanged(object sender, EventArgs e)
        {
            if (!this.somethingChanged)
            {
                this.SomethingChanged = true;
            }
        }

        /// <summary>
        /// Tag holds the zero-based input index as a string: NumericEvent3 has Tag "2", so its
        /// value goes to scoreboardInputs[2]. The value goes straight to the input, with no save
        /// step.
        /// </summary>
        private void NumericEventNumber_ValueChanged(object sender, EventArgs e)
        {
            this.owner.scoreboardInputs[Convert.ToInt32((sender as NumericUpDown).Tag as string)].ManualEventNumber = (int)(sender as NumericUpDown).Value;
        }

        /// <summary>
        /// Same mapping as NumericEventNumber_ValueChanged, for the heat number.
        /// </summary>
        private void NumericHeatNumber_ValueChanged(object sender, EventArgs e)
        {
            this.owner.scoreboardInputs[Convert.ToInt32((sender as NumericUpDown).Tag as string)].ManualHeatNumber = (int)(sender as NumericUpDown).Value;
        }

        private void TextBoxEventTitle_TextChanged(object sender, EventArgs e)
        {
            if (!this.somethingChanged)
            {
                this.SomethingChanged = true;
            }
        }

        /// <summary>
        /// Allows digits, backspace (8), '.' and ':', so a time such as 1:02.35 can be typed; every
        /// other key is swallowed.
        /// </summary>
        private void TextBoxRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8) && (e.KeyChar != '.') && (e.KeyChar != ':'));
        }

        private void TextBoxRecord_TextChanged(object sender, EventArgs e)
        {
            if (!this.somethingChanged)
            {
                this.SomethingChanged = true;
            }
        }

        private void TextBoxRecord_Leave(object sender, EventArgs e)
        {
            
        }

        private void ButtonRequestEntireMeet_Click(object sender, EventArgs e)
        {
            // The same button starts and cancels. Cancel only sets CancelTransfer; the worker sees
            // it within one 100 ms poll, and serialTransferComplete restores the controls. Until
            // then a click cancels again rather than start the still busy worker.
            if (!this.RunningTransfer && !this.entireMeetBackgroundWorker.IsBusy)
            {
                this.RunningTransfer = true;
                this.CancelTransfer = false;
                this.currentSerialRequestEvent = 1;
                this.currentSerialRequestHeat = 1;
                this._eventsReceivedCount = 0;
                this._lastEventReceived = 0;
                this._lastHeatReceived = 0;
                this._heatsReceivedCount = 0;
                this.NumericRequestHeat.Value = this.currentSerialRequestHeat;
                this.NumericRequestEvent.Value = this.currentSerialRequestEvent;
                // Int32.MaxValue removes the range bound from the worker loop for an entire meet
                // run.
                this.lastRangeRequestEvent = Int32.MaxValue;
                this.LabelRequesting.Text = "Requesting Entire Meet...";
                this.ButtonRequestEntireMeet.Text = "Cancel";
                this.ButtonRequestRange.Enabled = false;
                this.ButtonRequestSingleHeat.Enabled = false;
                this.NumericRequestEvent.Enabled = false;
                this.NumericRequestHeat.Enabled = false;
                this.LabelRequesting.Visible = true;
                this.progressBar1.Visible = true;
                // False so that every missed request counts toward EVENT_MISSES and ends the run.
                this._runningRangeTransfer = false;

                this.entireMeetBackgroundWorker.RunWorkerAsync();
            }
            else
            {
                this.ButtonRequestEntireMeet.Text = "Request Entire Meet";
                this.RunningTransfer = false;
                this.CancelTransfer = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Each pass requests the current event and heat and waits for a
        /// reply; a reply moves on to the next heat of the same event, no reply moves to heat 1 of
        /// the next event. For a range 3 to 4: event 3 heats 1 and 2 answer, heat 3 misses, event 4
        /// heat 1 misses, then event 5 is above 4 and the loop ends. The replies themselves are
        /// counted in UpdateHeatData.
        /// </summary>
        private void serialTransferWork(object sender, DoWorkEventArgs e)
        {
            var tries = 0;
            while (tries < EVENT_MISSES && this.currentSerialRequestEvent <= MAX_EVENTS && this.currentSerialRequestEvent <= this.lastRangeRequestEvent && !this.CancelTransfer)
            {
                // The percentage is not used; the call only makes serialTransferProgress show the
                // event and heat now being requested.
                this.entireMeetBackgroundWorker.ReportProgress(50);

                this.delayCount = 0;
                this.meetManComPort.RequestStartList(this.currentSerialRequestEvent, this.currentSerialRequestHeat);
                do
                {
                    Thread.Sleep(100);
                    this.delayCount++;
                } while (!this.meetManComPort.GotStartList && !this.CancelTransfer && this.delayCount <= 7);
                // A reply resets the miss count, so only consecutive misses end an entire meet
                // run.
                if (this.meetManComPort.GotStartList)
                {
                    tries = 0;
                    this.currentSerialRequestHeat++;
                }
                else
                {
                    // Range runs do not count misses; they end at the last event, at MAX_EVENTS or
                    // on Cancel.
                    if (!this._runningRangeTransfer)
                        tries++;
                    this.currentSerialRequestEvent++;
                    this.currentSerialRequestHeat = 1;
                    // Lets heat 1 of the next event count in UpdateHeatData, which compares heat
                    // numbers only. If event 3 had only heat 1, the miss at heat 2 sets this to 0,
                    // so event 4 heat 1 counts since 1 differs from 0; without the reset 1 would
                    // equal 1.
                    this._lastHeatReceived = 0;
                }
            }

            // Shown only for an uncancelled run that ended on misses with no event received; range
            // runs never reach EVENT_MISSES, so they never show it. Invoke blocks the worker until
            // the box is closed.
            if(!this.CancelTransfer && tries == EVENT_MISSES && this._eventsReceivedCount == 0)
                this.Invoke((MethodInvoker)(() => MessageBox.Show(this, DataTransferFailedMessage, "DisplayLink Plus", MessageBoxButtons.OK, MessageBoxIcon.Error)));
        }

        /// <summary>
        /// Runs on the UI thread and reads the request numbers the worker has just advanced.
        /// </summary>
        private void serialTransferProgress(object sender, ProgressChangedEventArgs e)
        {
            this.NumericRequestHeat.Value = this.currentSerialRequestHeat;
            this.NumericRequestEvent.Value = this.currentSerialRequestEvent;
        }

        /// <summary>
        /// Shared end of entire meet and range runs, cancelled or not: restores every request
        /// control and button label and clears both flags. Setting the display controls to 1 goes
        /// through NumericDisplayEventHeat_ValueChanged when they change, so pending edits are
        /// saved or asked about; UpdateHeatDataGrid(1, 1) reloads even when they were already 1 and
        /// no event fired.
        /// </summary>
        private void serialTransferComplete(object sender, RunWorkerCompletedEventArgs e)
        {

            this.ButtonRequestSingleHeat.Enabled = true;
            this.ButtonRequestEntireMeet.Enabled = true;
            this.ButtonRequestRange.Enabled = true;
            this.NumericRequestEvent.Enabled = true;
            this.NumericRequestHeat.Enabled = true;
            this.NumericRangeFirst.Enabled = true;
            this.NumericRangeLast.Enabled = true;
            this.LabelRequesting.Visible = false;
            this.progressBar1.Visible = false;
            this.currentSerialRequestEvent = 1;
            this.currentSerialRequestHeat = 1;
            this.NumericRequestHeat.Value = this.currentSerialRequestHeat;
            this.NumericRequestEvent.Value = this.currentSerialRequestEvent;
            this.NumericDisplayEvent.Value = 1;
            this.NumericDisplayHeat.Value = 1;
            this.UpdateHeatDataGrid(1, 1);
            this.ButtonRequestEntireMeet.Text = "Request Entire Meet";
            this.ButtonRequestRange.Text = "Request Range";
            this.CancelTransfer = false;
            this.RunningTransfer = false;
            // A cancelled run still shows the summary when some events arrived before the cancel.
            if(this._eventsReceivedCount > 0)
                MessageBox.Show(String.Format("Successfully imported {0} heats across {1} events.", _heatsReceivedCount, _eventsReceivedCount));
        }

        /// <summary>
        /// The Browse button follows the box; unchecking leaves the chosen path, which
        /// ButtonSaveAutoSwitch_Click still saves.
        /// </summary>
        private void CheckBoxStart_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                this.ButtonBrowseStart.Enabled = true;
            }
            else
            {
                this.ButtonBrowseStart.Enabled = false;
            }
        }

        private void CheckBoxReset_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                this.ButtonBrowseReset.Enabled = true;
            }
            else
            {
                this.ButtonBrowseReset.Enabled = false;
            }
        }

        private void CheckBoxBlank_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                this.ButtonBrowseBlank.Enabled = true;
            }
            else
            {
                this.ButtonBrowseBlank.Enabled = false;
            }
        }

        private void CheckBoxEventChange_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                this.ButtonBrowseEventChange.Enabled = true;
            }
            else
            {
                this.ButtonBrowseEventChange.Enabled = false;
            }
        }

        /// <summary>
        /// Writes six flags and six paths under the "AutoSwitch" section, using the same keys
        /// Form_Swimming_Load reads; a path is saved even when its box is unchecked.
        /// </summary>
        private void ButtonSaveAutoSwitch_Click(object sender, EventArgs e)
        {
            //CheckBox
            this.dlc.Config.SetValue("AutoSwitch", "OnStartEnabled", this.CheckBoxStart.Checked);
            this.dlc.Config.SetValue("AutoSwitch", "OnResetEnabled", this.CheckBoxReset.Checked);
            this.dlc.Config.SetValue("AutoSwitch", "OnBlankEnabled", this.CheckBoxBlank.Checked);
            this.dlc.Config.SetValue("AutoSwitch", "OnEventEnabled", this.CheckBoxEventChange.Checked);
            this.dlc.Config.SetValue("AutoSwitch", "OnHeatEnabled", this.CheckBoxHeatChange.Checked);
            this.dlc.Config.SetValue("AutoSwitch", "OnBlankWithTimeEnabled", this.CheckBoxBlankWithTime.Checked);

            //File
            this.dlc.Config.SetValue("AutoSwitch", "OnStartFile", this.TextBoxStart.Text);
            this.dlc.Config.SetValue("AutoSwitch", "OnResetFile", this.TextBoxReset.Text);
            this.dlc.Config.SetValue("AutoSwitch", "OnBlankFile", this.TextBoxBlank.Text);
            this.dlc.Config.SetValue("AutoSwitch", "OnEventFile", this.TextBoxEventChange.Text);
            this.dlc.Config.SetValue("AutoSwitch", "OnHeatFile", this.TextBoxHeatChange.Text);
            this.dlc.Config.SetValue("AutoSwitch", "OnBlankWithTimeFile", this.TextBoxBlankWithTime.Text);

        }

        /// <summary>
        /// The filter holds four description|pattern pairs. The dialog is shared by every Browse
        /// button, so filter and title are set on each use, and the file name is cleared so no
        /// earlier choice is preselected. Only OK changes the path box.
        /// </summary>
        private void ButtonBrowseStart_Click(object sender, EventArgs e)
        {
            //Build filter string
            var filter = "";
            filter += "Template Files (*.tpl)|*.tpl";
            filter += "|Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.BMP;*.JPG;*.jpeg;*.GIF;*.PNG";
            filter += "|Video Files (*.mpg;*.avi;*.wmv)|*.mpg;*.avi;*.wmv";
            filter += "|All files (*.*)|*.*";

            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = filter;
            this.openFileDialog1.Title = "Select 'On Start' Autoswitch item";
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.RestoreDirectory = true;

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.TextBoxStart.Text = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Same filter and dialog setup as ButtonBrowseStart_Click, for the reset item.
        /// </summary>
        private void ButtonBrowseReset_Click(object sender, EventArgs e)
        {
            //Build filter string
            var filter = "";
            filter += "Template Files (*.tpl)|*.tpl";
            filter += "|Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.BMP;*.JPG;*.jpeg;*.GIF;*.PNG";
            filter += "|Video Files (*.mpg;*.avi;*.wmv)|*.mpg;*.avi;*.wmv";
            filter += "|All files (*.*)|*.*";

            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = filter;
            this.openFileDialog1.Title = "Select 'On Reset5' Autoswitch item";
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.RestoreDirectory = true;

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.TextBoxReset.Text = this.openFileDialog1.FileName;
            }
        }

        private void ButtonBrowseBlank_Click(object sender, EventArgs e)
        {
            //Build filter string
            var filter = "";
            filter += "Template Files (*.tpl)|*.tpl";
            filter += "|Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.BMP;*.JPG;*.jpeg;*.GIF;*.PNG";
            filter += "|Video Files (*.mpg;*.avi;*.wmv)|*.mpg;*.avi;*.wmv";
            filter += "|All files (*.*)|*.*";

            this.openFileDialog1.Filter = filter;
            this.openFileDialog1.Title = "Select 'On Blank' Autoswitch item";
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.RestoreDirectory = true;

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.TextBoxBlank.Text = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Same filter and dialog setup as ButtonBrowseStart_Click, for the event change item.
        /// </summary>
        private void ButtonBrowseEventChange_Click(object sender, EventArgs e)
        {
            //Build filter string
            var filter = "";
            filter += "Template Files (*.tpl)|*.tpl";
            filter += "|Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.BMP;*.JPG;*.jpeg;*.GIF;*.PNG";
            filter += "|Video Files (*.mpg;*.avi;*.wmv)|*.mpg;*.avi;*.wmv";
            filter += "|All files (*.*)|*.*";

            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = filter;
            this.openFileDialog1.Title = "Select 'On Event Change' Autoswitch item";
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.RestoreDirectory = true;

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.TextBoxEventChange.Text = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Same filter and dialog setup as ButtonBrowseStart_Click, for the heat change item.
        /// </summary>
        private void ButtonBrowseHeatChange_Click(object sender, EventArgs e)
        {
            //Build filter string
            var filter = "";
            filter += "Template Files (*.tpl)|*.tpl";
            filter += "|Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.BMP;*.JPG;*.jpeg;*.GIF;*.PNG";
            filter += "|Video Files (*.mpg;*.avi;*.wmv)|*.mpg;*.avi;*.wmv";
            filter += "|All files (*.*)|*.*";

            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = filter;
            this.openFileDialog1.Title = "Select 'On Heat Change' Autoswitch item";
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.RestoreDirectory = true;

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.TextBoxHeatChange.Text = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Signature used to marshal UpdateHeatData onto the UI thread.
        /// </summary>
        private delegate void UpdateHeatDataDelegate(object sender, EventHeatChangeEventArgs eventHeatChangeEventArgs);

        /// <summary>
        /// Raised by the COM port, possibly off the UI thread, for each heat received. BeginInvoke
        /// queues the call and returns at once; on the UI thread the heat is loaded and counted.
        /// </summary>
        private void UpdateHeatData(object sender, EventHeatChangeEventArgs eventHeatChangeEventArgs)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateHeatDataDelegate(this.UpdateHeatData), new[]{sender, eventHeatChangeEventArgs});
            }
            else
            {
                // Handlers are detached so these assignments do not run the save prompt or
                // auto-save. The received heat becomes the one edited and saved, and the grid is
                // reloaded with it, replacing any unsaved edits shown in it.
                this.NumericDisplayEvent.ValueChanged -= this.NumericDisplayEventHeat_ValueChanged;
                this.NumericDisplayHeat.ValueChanged -= this.NumericDisplayEventHeat_ValueChanged;
                this.NumericDisplayEvent.Value = this.currentEventNumber = eventHeatChangeEventArgs.EventNumber;
                this.NumericDisplayHeat.Value = this.currentHeatNumber = eventHeatChangeEventArgs.HeatNumber;
                this.NumericRequestEvent.Value = eventHeatChangeEventArgs.EventNumber;
                this.NumericRequestHeat.Value = eventHeatChangeEventArgs.HeatNumber;
                this.UpdateHeatDataGrid(eventHeatChangeEventArgs.EventNumber, eventHeatChangeEventArgs.HeatNumber);
                this.NumericDisplayEvent.ValueChanged += this.NumericDisplayEventHeat_ValueChanged;
                this.NumericDisplayHeat.ValueChanged += this.NumericDisplayEventHeat_ValueChanged;

                // A heat counts when its number differs from the last one received, an event when
                // its number differs from the last event. Heats (1,1), (1,2), (2,1) give three
                // heats and two events.
                if (eventHeatChangeEventArgs.HeatNumber != this._lastHeatReceived)
                {
                    this._heatsReceivedCount++;
                }

                if (eventHeatChangeEventArgs.EventNumber != this._lastEventReceived)
                {
                    this._eventsReceivedCount++;
                }
                this._lastHeatReceived = eventHeatChangeEventArgs.HeatNumber;
                this._lastEventReceived = eventHeatChangeEventArgs.EventNumber;
            }
        }

        /// <summary>
        /// Checks the port on every activation, since it may be set or opened after the form was
        /// built. Removing before adding keeps this path from adding a second subscription each
        /// time.
        /// </summary>
        private void Form_Swimming_Activated(object sender, EventArgs e)
        {
            if (this.meetManComPort != null)
            {
                if (this.meetManComPort.PortOpen)
                {
                    this.GroupBoxRequest.Enabled = true;
                    this.meetManComPort.HeatDataUpdated -= this.UpdateHeatData;
                    this.meetManComPort.HeatDataUpdated += this.UpdateHeatData;
                }
                else
                {
                    this.GroupBoxRequest.Enabled = false;
                }
            }
            else
            {
                this.GroupBoxRequest.Enabled = false;
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header row; only changes to lane rows mark the form changed.
            if (e.RowIndex != -1)
            {
                if (!this.somethingChanged)
                {
                    this.SomethingChanged = true;
                }
            }
        }

        /// <summary>
        /// After a yes, optionally blanks the four record tags, then clears the meet title and
        /// replaces Events with an empty dictionary; nothing is saved to disk here. Setting the
        /// display controls to 1 may run the save prompt when they change, and a save there goes
        /// into the new empty Events. The grid and record boxes are then refreshed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to clear meet info?", "Create New Meet?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MessageBox.Show("Do you wish to clear record tags?", "Clear Record Tags?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.currentMeet.RecordTags[0] = String.Empty;
                    this.currentMeet.RecordTags[1] = String.Empty;
                    this.currentMeet.RecordTags[2] = String.Empty;
                    this.currentMeet.RecordTags[3] = String.Empty;
                }

                this.currentMeet.MeetTitle = string.Empty;
                this.currentMeet.Events = new Dictionary<int, SwimmingEvent>();
                this.NumericDisplayEvent.Value = 1;
                this.NumericDisplayHeat.Value = 1;
                this.TextBoxMeetTitle.Text = this.currentMeet.MeetTitle;
                // Called even when the controls were already 1, and after the title's TextChanged,
                // so the grid is empty and the changed flag cleared.
                this.UpdateHeatDataGrid(1, 1);
                this.ShowRecordBoxes();
            }
        }

        private void CheckBoxHeatChange_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                this.ButtonBrowseHeatChange.Enabled = true;
            }
            else
            {
                this.ButtonBrowseHeatChange.Enabled = false;
            }
        }

        private void CheckBoxBlankWithTime_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                this.ButtonBrowseBlankWithTime.Enabled = true;
            }
            else
            {
                this.ButtonBrowseBlankWithTime.Enabled = false;
            }
        }

        private void ButtonBrowseBlankWithTime_Click(object sender, EventArgs e)
        {
            var filter = "";
            filter += "Template Files (*.tpl)|*.tpl";
            filter += "|Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.BMP;*.JPG;*.jpeg;*.GIF;*.PNG";
            filter += "|Video Files (*.mpg;*.avi;*.wmv)|*.mpg;*.avi;*.wmv";
            filter += "|All files (*.*)|*.*";

            this.openFileDialog1.Filter = filter;
            this.openFileDialog1.Title = "Select 'On Blank w/ Time' Autoswitch item";
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.RestoreDirectory = true;

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.TextBoxBlankWithTime.Text = this.openFileDialog1.FileName;
            }

        }
        /// <summary>
        /// True during a range run, false during an entire meet run; serialTransferWork counts
        /// misses only when false.
        /// </summary>
        private bool _runningRangeTransfer;
        /// <summary>
        /// Starts a range run or cancels one, like ButtonRequestEntireMeet_Click. If the first
        /// event is above the last, say 5 and 3, the worker loop ends before any request and the
        /// completion handler runs straight away.
        /// </summary>
        private void ButtonRequestRange_Click(object sender, EventArgs e)
        {
            if (!this.RunningTransfer && !this.entireMeetBackgroundWorker.IsBusy)
            {
                this.RunningTransfer = true;
                this.CancelTransfer = false;
                this.currentSerialRequestEvent = (int)this.NumericRangeFirst.Value;
                this.lastRangeRequestEvent = (int)this.NumericRangeLast.Value;
                this._eventsReceivedCount = 0;
                this._lastEventReceived = 0;
                this._lastHeatReceived = 0;
                this._heatsReceivedCount = 0;
                this.currentSerialRequestHeat = 1;
                this.NumericRequestHeat.Value = this.currentSerialRequestHeat;
                this.NumericRequestEvent.Value = this.currentSerialRequestEvent;
                this.LabelRequesting.Text =
                    String.Format(
                        "Request from {0} through {1}",
                        (int)this.NumericRangeFirst.Value,
                        (int)this.NumericRangeLast.Value);
                // The range button becomes the Cancel button; the other request controls,
                // including the range bounds, stay disabled until serialTransferComplete.
                this.ButtonRequestRange.Text = "Cancel";
                this.ButtonRequestSingleHeat.Enabled = false;
                this.ButtonRequestEntireMeet.Enabled = false;
                this.NumericRequestEvent.Enabled = false;
                this.NumericRequestHeat.Enabled = false;
                this.NumericRangeFirst.Enabled = false;
                this.NumericRangeLast.Enabled = false;
                this.LabelRequesting.Visible = true;
                this.progressBar1.Visible = true;
                this._runningRangeTransfer = true;

                this.entireMeetBackgroundWorker.RunWorkerAsync();
            }
            else
            {
                this.ButtonRequestRange.Text = "Request Range";
                this.RunningTransfer = false;
                this.CancelTransfer = true;
            }
        }

        /// <summary>
        /// Separate handler with the same drawing as ComboBoxDataSource_DrawItem, used by the name
        /// casing combo.
        /// </summary>
        private void ComboBoxNameCasing_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.State == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }
            if (e.Index < 0)
            {
                return;
            }
            string str = (sender as ComboBox).Items[e.Index] as string;
            using (var brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(str, e.Font, brush, e.Bounds);
        }
    }
}
