/*
 * Lets the user choose, for each timer row and for a meet management link, whether the link is
 * enabled, which serial port it uses and, for timer rows, which protocol it speaks. It moves those
 * choices between the controls and the "ZalbeTra" section of the shared configuration.
 * RevertSettings loads stored values into the controls, and SaveSettings writes them back and then
 * has the owning input reinitialize its ports; both end by clearing SettingsChanged, which user
 * edits set. Rows are addressed by number through control names and Tag strings, so "ComboTimer3",
 * "ComboBoxProtocol3" and "ButtonConfig3" belong together. A per-row configure button opens a
 * protocol-specific dialog for the two protocols that are offered only under a license feature.
 */
namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    using System;
    using System.CodeDom;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;
    using DisplayLink.Interfaces.Inputs;
    using DisplayLink;
    using DisplayLink.Interfaces.DataInput;
    using DisplayLink.CentralCore;
    using System.Globalization;

    internal partial class OptionPanel_General : OptionPanel
    {
        /// <summary>
        /// Shared core object, giving this panel its Config store, LicenseFeatures and DemoMode
        /// flag.
        /// </summary>
        private DisplayLinkCore dlc;
        /// <summary>
        /// Owning input, used by SaveSettings for its meet management port and to reinitialize
        /// ports.
        /// </summary>
        private ZalbeTraInput Owner;

        /// <summary>
        /// Protocol names offered in each protocol combo; their order sets the indices used by the
        /// SelectedIndex &gt; 1 checks.
        /// </summary>
        List<string> protocolList = new List<string>();
        public OptionPanel_General(ZalbeTraInput owner)
        {
            this.Owner = owner;
            InitializeComponent();

            // Taken before the license check below, which reads its LicenseFeatures.
            dlc = DisplayLinkCore.GetDisplayLinkCore();

            // These always sit at indices 0 and 1, so choosing either never enables a configure
            // button.
            protocolList.Add("Colorado");
            protocolList.Add("WA-2/Gen7");

            ComboBoxProtocol1.Visible = true;
            ComboBoxProtocol2.Visible = true;
            ComboBoxProtocol3.Visible = true;
            ComboBoxProtocol4.Visible = true;
            ComboBoxProtocol5.Visible = true;
            // Default width; it is widened to 505 below only when the extra protocols, and with
            // them the configure buttons, are offered.
            groupBox1.Width = 414;

            // The null-conditional makes a missing feature list count the same as one without
            // "OtherTimers".
            if (dlc.LicenseFeatures?.Contains("OtherTimers") == true)
            {
                // These land at indices 2 and 3, the only ones that pass SelectedIndex > 1 and
                // enable a configure button; e.g. choosing "DAK RTD" gives index 3.
                protocolList.Add("Galactica");
                protocolList.Add("DAK RTD");
                groupBox1.SuspendLayout();
                groupBox1.Width = 505;
                ButtonConfig1.Visible = true;
                ButtonConfig2.Visible = true;
                ButtonConfig3.Visible = true;
                ButtonConfig4.Visible = true;
                ButtonConfig5.Visible = false;
                groupBox1.ResumeLayout(true);
            }
            // Each combo gets its own array copy of the list, filled before RevertSettings so a
            // stored protocol name can match an item.
            ComboBoxProtocol1.Items.AddRange(protocolList.ToArray());
            ComboBoxProtocol2.Items.AddRange(protocolList.ToArray());
            ComboBoxProtocol3.Items.AddRange(protocolList.ToArray());
            ComboBoxProtocol4.Items.AddRange(protocolList.ToArray());
            ComboBoxProtocol5.Items.AddRange(protocolList.ToArray());

            // Runs before the demo-mode pass because RevertSettings sets Enabled = true on enabled
            // rows; in the reverse order, demo mode would leave those controls usable.
            RevertSettings();

            if (dlc.DemoMode)
            {
                // Covers the panel itself and every nested control, because the recursive walk
                // descends through groupBox1.
                foreach (Control c in GetSelfAndChildrenRecursive(this))
                {
                    if (c is Button || c is ComboBox || c is CheckBox)
                    {
                        c.Enabled = false;
                    }
                }
            }
            // Row 5 is hidden after loading, whatever was set above, so only rows 1 to 4 are
            // shown.
            ComboTimer5.Visible = false;
            CheckboxTimer5.Visible = false;
            LabelTimer5.Visible = false;
            ButtonConfig5.Visible = false;
            ComboBoxProtocol5.Visible = false;
        }

        /// <summary>
        /// Depth-first walk that lists each descendant before its parent and the parent last; e.g.
        /// for the panel, groupBox1's children come first, then groupBox1, then the panel.
        /// </summary>
        public IEnumerable<Control> GetSelfAndChildrenRecursive(Control parent)
        {
            List<Control> controlList = new List<Control>();

            foreach (Control child in parent.Controls)
            {
                controlList.AddRange(GetSelfAndChildrenRecursive(child));
            }

            controlList.Add(parent);
            return controlList;
        }

        /// <summary>
        /// The setter raises the settings-changed notification on every assignment, even when the
        /// value does not change.
        /// </summary>
        public override bool SettingsChanged
        {
            get => settingsChanged;
            set
            {
                settingsChanged = value;
                InvokeOnSettingsChanged(null, new BooleanEventArgs(settingsChanged));
            }
        }
        bool settingsChanged;
        
        public override void SaveSettings()
        {
            // The port name is stored even when meet management is disabled, so it reappears after
            // a revert.
            dlc.Config.SetValue("ZalbeTra", "MeetManPortName", ComboMeetMan.Text);
            if (CheckboxMeetMan.Checked)
            {
                dlc.Config.SetValue("ZalbeTra", "MeetManEnabled", true);
                Owner.meetManComPort.ChangePortName(ComboMeetMan.Text, true);
            }
            else
            {
                dlc.Config.SetValue("ZalbeTra", "MeetManEnabled", false);
                // When disabled, the port is given an empty name together with false.
                Owner.meetManComPort.ChangePortName("", false);
            }

            // Controls.Find searches all children because the row controls sit inside groupBox1;
            // indexing [0] requires a control with that name for every row up to
            // NumberOfScoreboardInputs.
            for (int i = 1; i <= ZalbeTraInput.NumberOfScoreboardInputs; i++)
            {
                string selectedPort = this.Controls.Find($"ComboTimer{i}", true)[0].Text;
                // Key text must match the keys used in RevertSettings and ButtonConfig_Click, e.g.
                // "WELVANIX Timer 2 Port".
                dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Port", i), selectedPort);
                // The protocol is stored as its display text, which RevertSettings and
                // ButtonConfig_Click compare against as a string.
                string selectedProtocol = this.Controls.Find($"ComboBoxProtocol{i}", true)[0].Text;
                dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Protocol", i), selectedProtocol);

                if ((this.Controls.Find($"CheckboxTimer{i}", true)[0] as CheckBox).Checked)
                {
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Enabled", i), true);
                }
                else
                {
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Enabled", i), false);
                }
            }
            // Called once, after the meet management keys and every row have been written.
            Owner.ReinitializeComPorts();
            // Goes through the property, so the cleared state is also announced.
            SettingsChanged = false;
        }
        public override void RevertSettings()
        {
            // Refreshes the port list first, so the stored name assigned next can be found among
            // the items.
            ComboPort_DropDown(ComboMeetMan, new EventArgs());

            // Missing keys fall back to an empty port name and disabled.
            string meetManPort = dlc.Config.GetValue("ZalbeTra", "MeetManPortName", string.Empty);
            bool meetManEnabled = dlc.Config.GetValue("ZalbeTra", "MeetManEnabled", false);

            ComboMeetMan.Text = meetManPort;
            if (meetManEnabled)
            {
                ComboMeetMan.Enabled = true;
                // Assigning Checked raises CheckboxMeetMan_CheckedChanged when the value actually
                // changes, which also updates the label and the toggle text.
                CheckboxMeetMan.Checked = true;
            }
            else
            {
                ComboMeetMan.Enabled = false;
                CheckboxMeetMan.Checked = false;
            }

            for (int i = 1; i <= ZalbeTraInput.NumberOfScoreboardInputs; i++)
            {
                string selectedPort = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Port", i), string.Empty);
                bool isEnabled = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Enabled", i), false);
                // A missing protocol key defaults to "Colorado", index 0, which keeps the
                // configure button off.
                string protocol = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Protocol", i), "Colorado");

                // As with meet management, the port list is refreshed before the stored port name
                // is assigned.
                ComboPort_DropDown(this.Controls.Find($"ComboTimer{i}", true)[0], new EventArgs());

                this.Controls.Find($"ComboTimer{i}", true)[0].Text = selectedPort;
                // This fires ComboBoxProtocol_SelectedIndexChanged, which can enable the config
                // button. The Enabled assignments below must come after it so a disabled row ends
                // with the button off.
                this.Controls.Find($"ComboBoxProtocol{i}", true)[0].Text = protocol;

                if (isEnabled)
                {
                    (this.Controls.Find($"CheckboxTimer{i}", true)[0] as CheckBox).Checked = true;
                    this.Controls.Find($"ComboTimer{i}", true)[0].Enabled = true;
                    this.Controls.Find($"ComboBoxProtocol{i}", true)[0].Enabled = true;
                    // Only protocols at index 2 or above enable the configure button; e.g.
                    // "Galactica" at index 2 enables it, while "WA-2/Gen7" at index 1 does not.
                    this.Controls.Find($"ButtonConfig{i}", true)[0].Enabled = (this.Controls.Find($"ComboBoxProtocol{i}", true)[0] as ComboBox).SelectedIndex > 1;
                }
                else
                {
                    (this.Controls.Find($"CheckboxTimer{i}", true)[0] as CheckBox).Checked = false;
                    this.Controls.Find($"ComboTimer{i}", true)[0].Enabled = false;
                    this.Controls.Find($"ComboBoxProtocol{i}", true)[0].Enabled = false;
                    this.Controls.Find($"ButtonConfig{i}", true)[0].Enabled = false;
                }
            }
            // Must come last: the Text and Checked assignments above raise change handlers that
            // set SettingsChanged to true.
            SettingsChanged = false;
        }

        /// <summary>
        /// Rebuilds the items from the serial port names present now, then reselects the previous
        /// text; IndexOf returns -1 when that port is gone, e.g. a saved "COM3" no longer listed,
        /// which leaves nothing selected.
        /// </summary>
        private void ComboPort_DropDown(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            string selectedPort = comboBox.Text;
            comboBox.Items.Clear();
            foreach (string s in SerialPort.GetPortNames())
            {
                comboBox.Items.Add(s);
            }
            comboBox.SelectedIndex = comboBox.Items.IndexOf(selectedPort);
        }

        #region EventHandlers

        /// <summary>
        /// Each timer row has its own copy of this handler, differing only in the row number; the
        /// meet management version has no protocol combo or button.
        /// </summary>
        private void CheckboxTimer1_CheckedChanged(object sender, EventArgs e)
        {
            SettingsChanged = true;
            // When checked, the label and both combos are enabled and the configure button follows
            // the protocol rule; when unchecked, all four are disabled.
            if ((sender as CheckBox).Checked)
            {
                LabelTimer1.Enabled = true;
                ComboTimer1.Enabled = true;
                ComboBoxProtocol1.Enabled = true;
                // Index 0 or 1 ("Colorado", "WA-2/Gen7") leaves the button off; index 2 or 3 turns
                // it on.
                ButtonConfig1.Enabled = ComboBoxProtocol1.SelectedIndex > 1;
                (sender as CheckBox).Text = "Click To Disable";
            }
            else
            {
                LabelTimer1.Enabled = false;
                ComboTimer1.Enabled = false;
                ComboBoxProtocol1.Enabled = false;
                ButtonConfig1.Enabled = false;
                (sender as CheckBox).Text = "Click To Enable";
            }
        }

        private void CheckboxTimer2_CheckedChanged(object sender, EventArgs e)
        {
            SettingsChanged = true;
            if ((sender as CheckBox).Checked)
            {
                LabelTimer2.Enabled = true;
                ComboTimer2.Enabled = true;
                ComboBoxProtocol2.Enabled = true;
                ButtonConfig2.Enabled = ComboBoxProtocol2.SelectedIndex > 1;
                (sender as CheckBox).Text = "Click To Disable";
            }
            else
            {
                LabelTimer2.Enabled = false;
                ComboTimer2.Enabled = false;
                ComboBoxProtocol2.Enabled = false;
                ButtonConfig2.Enabled = false;
                (sender as CheckBox).Text = "Click To Enable";
            }
        }

        private void CheckboxTimer3_CheckedChanged(object sender, EventArgs e)
        {
            SettingsChanged = true;
            if ((sender as CheckBox).Checked)
            {
                LabelTimer3.Enabled = true;
                ComboTimer3.Enabled = true;
                ComboBoxProtocol3.Enabled = true;
                ButtonConfig3.Enabled = ComboBoxProtocol3.SelectedIndex > 1;
                (sender as CheckBox).Text = "Click To Disable";
            }
            else
            {
                LabelTimer3.Enabled = false;
                ComboTimer3.Enabled = false;
                ComboBoxProtocol3.Enabled = false;
                ButtonConfig3.Enabled = false;
                (sender as CheckBox).Text = "Click To Enable";
            }
        }

        private void CheckboxTimer4_CheckedChanged(object sender, EventArgs e)
        {
            SettingsChanged = true;
            if ((sender as CheckBox).Checked)
            {
                LabelTimer4.Enabled = true;
                ComboTimer4.Enabled = true;
                ComboBoxProtocol4.Enabled = true;
                ButtonConfig4.Enabled = ComboBoxProtocol4.SelectedIndex > 1;
                (sender as CheckBox).Text = "Click To Disable";
            }
            else
            {
                LabelTimer4.Enabled = false;
                ComboTimer4.Enabled = false;
                ComboBoxProtocol4.Enabled = false;
                ButtonConfig4.Enabled = false;
                (sender as CheckBox).Text = "Click To Enable";
            }
        }

        /// <summary>
        /// Row 5's controls are hidden by the constructor, but this handler still runs whenever
        /// their Checked value changes, e.g. from RevertSettings when NumberOfScoreboardInputs
        /// reaches 5.
        /// </summary>
        private void CheckboxTimer5_CheckedChanged(object sender, EventArgs e)
        {
            SettingsChanged = true;
            if ((sender as CheckBox).Checked)
            {
                LabelTimer5.Enabled = true;
                ComboTimer5.Enabled = true;
                ComboBoxProtocol5.Enabled = true;
                ButtonConfig5.Enabled = ComboBoxProtocol5.SelectedIndex > 1;
                (sender as CheckBox).Text = "Click To Disable";
            }
            else
            {
                LabelTimer5.Enabled = false;
                ComboTimer5.Enabled = false;
                ComboBoxProtocol5.Enabled = false;
                ButtonConfig5.Enabled = false;
                (sender as CheckBox).Text = "Click To Enable";
            }
        }

        /// <summary>
        /// Meet management has no protocol, so only the label and port combo follow the checkbox.
        /// </summary>
        private void CheckboxMeetMan_CheckedChanged(object sender, EventArgs e)
        {
            SettingsChanged = true;
            if ((sender as CheckBox).Checked)
            {
                LabelMeetMan.Enabled = true;
                ComboMeetMan.Enabled = true;
                (sender as CheckBox).Text = "Click To Disable";
            }
            else
            {
                LabelMeetMan.Enabled = false;
                ComboMeetMan.Enabled = false;
                (sender as CheckBox).Text = "Click To Enable";
            }
        }

        /// <summary>
        /// Shared by every port combo; any selection change, including those made by
        /// ComboPort_DropDown and RevertSettings, marks the panel changed.
        /// </summary>
        private void ComboPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingsChanged = true;
        }

        private void ComboBoxProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingsChanged = true;
            // The Tag holds the row number as a string, e.g. "2", which names the matching
            // "ButtonConfig2".
            string tag = (string)(sender as ComboBox).Tag;
            Button configButton = this.Controls.Find($"ButtonConfig{tag}", true)[0] as Button;
            // Applied whether or not the row's checkbox is checked.
            configButton.Enabled = (sender as ComboBox).SelectedIndex > 1;

        }

        /// <summary>
        /// Tag is the row number, so the keys match SaveSettings, e.g. "WELVANIX Timer 3 Baud".
        /// Options are written to the configuration as soon as OK is pressed, without waiting for
        /// SaveSettings.
        /// </summary>
        private void ButtonConfig_Click(object sender, EventArgs e)
        {
            // Button tags "1" to "5" match the numbers in the protocol combo names.
            string index = (string)(sender as Button).Tag;
            // Protocol text that matches neither branch below makes the click do nothing.
            string protocol = this.Controls.Find($"ComboBoxProtocol{index}", true)[0].Text;
            // These comparisons must match the strings added to protocolList exactly.
            if (protocol == "Galactica")
            {
                Form_OmegaPortConfig configForm = new Form_OmegaPortConfig();
                // Stored values seed the dialog; when unset, the defaults are 57600 baud, 8 data
                // bits, parity None and one stop bit.
                configForm.ComboBoxBaudRate.SelectedItem = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Baud", index), 57600);
                configForm.ComboBoxDataBits.SelectedItem = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Data Bits", index), 8);
                // Parity and StopBits are stored as enum member names and parsed back here; a
                // stored name that is not a member makes Enum.Parse throw.
                configForm.ComboBoxParity.SelectedItem = (Parity)Enum.Parse(typeof(Parity), dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Parity", index), "None"));
                configForm.ComboBoxStopBits.SelectedItem = (StopBits)Enum.Parse(typeof(StopBits), dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Stop Bits", index), "One"));
                configForm.CheckBoxLoggingEnabled.Checked = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Logging", index), false);
                configForm.ComboBoxInputMode.SelectedItem = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Input Mode", index), "Rank Order");
                configForm.ComboBoxRaceOutput.SelectedItem = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Race Output", index), "Lane Order");
                if (configForm.ShowDialog(this) == DialogResult.OK)
                {
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Baud", index), configForm.ComboBoxBaudRate.SelectedItem);
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Data Bits", index), configForm.ComboBoxDataBits.SelectedItem);
                    // ToString stores the enum member name, which is the form Enum.Parse reads
                    // above.
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Parity", index), configForm.ComboBoxParity.SelectedItem.ToString());
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Stop Bits", index), configForm.ComboBoxStopBits.SelectedItem.ToString());
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Logging", index), configForm.CheckBoxLoggingEnabled.Checked);
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Input Mode", index), configForm.ComboBoxInputMode.SelectedItem);
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Race Output", index), configForm.ComboBoxRaceOutput.SelectedItem);
                    // Marks the panel changed even though these keys have already been written.
                    SettingsChanged = true;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here after both OK and cancel.
                configForm.Dispose();
            }
            else if (protocol == "DAK RTD")
            {
                // Same pattern as above, with logging, running time in lanes, an OmniSport value,
                // and name and record sources; the defaults are false, false, "2000", "OmniSport"
                // and "OmniSport".
                Form_DakRtdPortConfig configForm = new Form_DakRtdPortConfig();
                configForm.CheckBoxLoggingEnabled.Checked = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Logging", index), false);
                configForm.CheckBoxRunningTimeInLanes.Checked = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Running Time", index), false);
                configForm.ComboBoxOmniSport.SelectedItem = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} OmniSport", index), "2000");
                configForm.ComboBoxNameSource.SelectedItem = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} OSNameSource", index), "OmniSport");
                configForm.ComboBoxRecordSource.SelectedItem = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} OSRecordSource", index), "OmniSport");
                if (configForm.ShowDialog(this) == DialogResult.OK)
                {
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Logging", index), configForm.CheckBoxLoggingEnabled.Checked);
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Running Time", index), configForm.CheckBoxRunningTimeInLanes.Checked);
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} OmniSport", index), configForm.ComboBoxOmniSport.SelectedItem);
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} OSNameSource", index), configForm.ComboBoxNameSource.SelectedItem);
                    dlc.Config.SetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} OSRecordSource", index), configForm.ComboBoxRecordSource.SelectedItem);
                    SettingsChanged = true;
                }
                // Released here for the same reason as the other dialog.
                configForm.Dispose();
            }
        }
        #endregion
    }
}
