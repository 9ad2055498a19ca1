namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    internal partial class Form_Swimming
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Swimming));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TextBoxMeetTitle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TextBoxRecord4 = new System.Windows.Forms.TextBox();
            this.LabelRecordTag4 = new System.Windows.Forms.Label();
            this.TextBoxRecord3 = new System.Windows.Forms.TextBox();
            this.LabelRecordTag3 = new System.Windows.Forms.Label();
            this.TextBoxRecord2 = new System.Windows.Forms.TextBox();
            this.LabelRecordTag2 = new System.Windows.Forms.Label();
            this.TextBoxRecord1 = new System.Windows.Forms.TextBox();
            this.LabelRecordTag1 = new System.Windows.Forms.Label();
            this.ButtonEditRecordTags = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TextBoxEventTitle = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.CheckBoxAutoSave = new System.Windows.Forms.CheckBox();
            this.ButtonClear = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Team = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumericDisplayHeat = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.NumericDisplayEvent = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.ButtonRevert = new System.Windows.Forms.Button();
            this.ButtonSaveAndSend = new System.Windows.Forms.Button();
            this.GroupBoxRequest = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.NumericRequestEvent = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.NumericRequestHeat = new System.Windows.Forms.NumericUpDown();
            this.ButtonRequestSingleHeat = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ButtonRequestRange = new System.Windows.Forms.Button();
            this.NumericRangeLast = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.NumericRangeFirst = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.LabelRequesting = new System.Windows.Forms.Label();
            this.ButtonRequestEntireMeet = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.ProgressBarManual = new System.Windows.Forms.ProgressBar();
            this.ButtonTransfer = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label29 = new System.Windows.Forms.Label();
            this.ComboBoxNameCasing = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.RadioButtonFirstLaneZero = new System.Windows.Forms.RadioButton();
            this.RadioButtonFirstLaneOne = new System.Windows.Forms.RadioButton();
            this.ButtonRevertOptions = new System.Windows.Forms.Button();
            this.ButtonSaveOptions = new System.Windows.Forms.Button();
            this.ComboBoxNameFormat = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ComboBoxNameDataSource = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ComboBoxEventHeatDataSource = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TabControlMain = new System.Windows.Forms.TabControl();
            this.TabPageNameData = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.TabPageEventHeat = new System.Windows.Forms.TabPage();
            this.GroupTimer4 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.NumericHeat4 = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.NumericEvent4 = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.TextHeat4 = new System.Windows.Forms.TextBox();
            this.TextEvent4 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.GroupTimer3 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.NumericHeat3 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.NumericEvent3 = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.TextHeat3 = new System.Windows.Forms.TextBox();
            this.TextEvent3 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.GroupTimer2 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.NumericHeat2 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.NumericEvent2 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.TextHeat2 = new System.Windows.Forms.TextBox();
            this.TextEvent2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.GroupTimer1 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.NumericHeat1 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.NumericEvent1 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.TextHeat1 = new System.Windows.Forms.TextBox();
            this.TextEvent1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TabPageAutoSwitch = new System.Windows.Forms.TabPage();
            this.ButtonBrowseBlankWithTime = new System.Windows.Forms.Button();
            this.TextBoxBlankWithTime = new System.Windows.Forms.TextBox();
            this.CheckBoxBlankWithTime = new System.Windows.Forms.CheckBox();
            this.ButtonBrowseHeatChange = new System.Windows.Forms.Button();
            this.TextBoxHeatChange = new System.Windows.Forms.TextBox();
            this.CheckBoxHeatChange = new System.Windows.Forms.CheckBox();
            this.ButtonSaveAutoSwitch = new System.Windows.Forms.Button();
            this.ButtonBrowseEventChange = new System.Windows.Forms.Button();
            this.ButtonBrowseBlank = new System.Windows.Forms.Button();
            this.ButtonBrowseReset = new System.Windows.Forms.Button();
            this.ButtonBrowseStart = new System.Windows.Forms.Button();
            this.TextBoxEventChange = new System.Windows.Forms.TextBox();
            this.TextBoxBlank = new System.Windows.Forms.TextBox();
            this.TextBoxReset = new System.Windows.Forms.TextBox();
            this.TextBoxStart = new System.Windows.Forms.TextBox();
            this.CheckBoxEventChange = new System.Windows.Forms.CheckBox();
            this.CheckBoxBlank = new System.Windows.Forms.CheckBox();
            this.CheckBoxReset = new System.Windows.Forms.CheckBox();
            this.CheckBoxStart = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericDisplayHeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericDisplayEvent)).BeginInit();
            this.GroupBoxRequest.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRequestEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRequestHeat)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRangeLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRangeFirst)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.TabControlMain.SuspendLayout();
            this.TabPageNameData.SuspendLayout();
            this.TabPageEventHeat.SuspendLayout();
            this.GroupTimer4.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericHeat4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericEvent4)).BeginInit();
            this.groupBox16.SuspendLayout();
            this.GroupTimer3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericHeat3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericEvent3)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.GroupTimer2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericHeat2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericEvent2)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.GroupTimer1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericHeat1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericEvent1)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.TabPageAutoSwitch.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.TextBoxMeetTitle);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(431, 51);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Meet Information";
            // 
            // TextBoxMeetTitle
            // 
            this.TextBoxMeetTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxMeetTitle.Location = new System.Drawing.Point(77, 19);
            this.TextBoxMeetTitle.Name = "TextBoxMeetTitle";
            this.TextBoxMeetTitle.Size = new System.Drawing.Size(348, 20);
            this.TextBoxMeetTitle.TabIndex = 1;
            this.TextBoxMeetTitle.TextChanged += new System.EventHandler(this.TextBoxMeetTitle_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Meet Name:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.TextBoxRecord4);
            this.groupBox2.Controls.Add(this.LabelRecordTag4);
            this.groupBox2.Controls.Add(this.TextBoxRecord3);
            this.groupBox2.Controls.Add(this.LabelRecordTag3);
            this.groupBox2.Controls.Add(this.TextBoxRecord2);
            this.groupBox2.Controls.Add(this.LabelRecordTag2);
            this.groupBox2.Controls.Add(this.TextBoxRecord1);
            this.groupBox2.Controls.Add(this.LabelRecordTag1);
            this.groupBox2.Controls.Add(this.ButtonEditRecordTags);
            this.groupBox2.Location = new System.Drawing.Point(500, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(198, 153);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Record Information";
            // 
            // TextBoxRecord4
            // 
            this.TextBoxRecord4.Location = new System.Drawing.Point(80, 97);
            this.TextBoxRecord4.Name = "TextBoxRecord4";
            this.TextBoxRecord4.Size = new System.Drawing.Size(112, 20);
            this.TextBoxRecord4.TabIndex = 8;
            this.TextBoxRecord4.TextChanged += new System.EventHandler(this.TextBoxRecord_TextChanged);
            this.TextBoxRecord4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxRecord_KeyPress);
            this.TextBoxRecord4.Leave += new System.EventHandler(this.TextBoxRecord_Leave);
            // 
            // LabelRecordTag4
            // 
            this.LabelRecordTag4.AutoSize = true;
            this.LabelRecordTag4.Location = new System.Drawing.Point(16, 100);
            this.LabelRecordTag4.Name = "LabelRecordTag4";
            this.LabelRecordTag4.Size = new System.Drawing.Size(41, 13);
            this.LabelRecordTag4.TabIndex = 7;
            this.LabelRecordTag4.Text = "label14";
            // 
            // TextBoxRecord3
            // 
            this.TextBoxRecord3.Location = new System.Drawing.Point(80, 71);
            this.TextBoxRecord3.Name = "TextBoxRecord3";
            this.TextBoxRecord3.Size = new System.Drawing.Size(112, 20);
            this.TextBoxRecord3.TabIndex = 6;
            this.TextBoxRecord3.TextChanged += new System.EventHandler(this.TextBoxRecord_TextChanged);
            this.TextBoxRecord3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxRecord_KeyPress);
            this.TextBoxRecord3.Leave += new System.EventHandler(this.TextBoxRecord_Leave);
            // 
            // LabelRecordTag3
            // 
            this.LabelRecordTag3.AutoSize = true;
            this.LabelRecordTag3.Location = new System.Drawing.Point(16, 74);
            this.LabelRecordTag3.Name = "LabelRecordTag3";
            this.LabelRecordTag3.Size = new System.Drawing.Size(41, 13);
            this.LabelRecordTag3.TabIndex = 5;
            this.LabelRecordTag3.Text = "label14";
            // 
            // TextBoxRecord2
            // 
            this.TextBoxRecord2.Location = new System.Drawing.Point(80, 45);
            this.TextBoxRecord2.Name = "TextBoxRecord2";
            this.TextBoxRecord2.Size = new System.Drawing.Size(112, 20);
            this.TextBoxRecord2.TabIndex = 4;
            this.TextBoxRecord2.TextChanged += new System.EventHandler(this.TextBoxRecord_TextChanged);
            this.TextBoxRecord2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxRecord_KeyPress);
            this.TextBoxRecord2.Leave += new System.EventHandler(this.TextBoxRecord_Leave);
            // 
            // LabelRecordTag2
            // 
            this.LabelRecordTag2.AutoSize = true;
            this.LabelRecordTag2.Location = new System.Drawing.Point(16, 48);
            this.LabelRecordTag2.Name = "LabelRecordTag2";
            this.LabelRecordTag2.Size = new System.Drawing.Size(41, 13);
            this.LabelRecordTag2.TabIndex = 3;
            this.LabelRecordTag2.Text = "label14";
            // 
            // TextBoxRecord1
            // 
            this.TextBoxRecord1.Location = new System.Drawing.Point(80, 19);
            this.TextBoxRecord1.Name = "TextBoxRecord1";
            this.TextBoxRecord1.Size = new System.Drawing.Size(112, 20);
            this.TextBoxRecord1.TabIndex = 2;
            this.TextBoxRecord1.TextChanged += new System.EventHandler(this.TextBoxRecord_TextChanged);
            this.TextBoxRecord1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxRecord_KeyPress);
            this.TextBoxRecord1.Leave += new System.EventHandler(this.TextBoxRecord_Leave);
            // 
            // LabelRecordTag1
            // 
            this.LabelRecordTag1.AutoSize = true;
            this.LabelRecordTag1.Location = new System.Drawing.Point(16, 22);
            this.LabelRecordTag1.Name = "LabelRecordTag1";
            this.LabelRecordTag1.Size = new System.Drawing.Size(41, 13);
            this.LabelRecordTag1.TabIndex = 1;
            this.LabelRecordTag1.Text = "label14";
            // 
            // ButtonEditRecordTags
            // 
            this.ButtonEditRecordTags.Location = new System.Drawing.Point(92, 123);
            this.ButtonEditRecordTags.Name = "ButtonEditRecordTags";
            this.ButtonEditRecordTags.Size = new System.Drawing.Size(100, 23);
            this.ButtonEditRecordTags.TabIndex = 0;
            this.ButtonEditRecordTags.Text = "Edit Record Tags";
            this.ButtonEditRecordTags.UseVisualStyleBackColor = true;
            this.ButtonEditRecordTags.Click += new System.EventHandler(this.ButtonEditRecordTags_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.TextBoxEventTitle);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.CheckBoxAutoSave);
            this.groupBox3.Controls.Add(this.ButtonClear);
            this.groupBox3.Controls.Add(this.dataGridView1);
            this.groupBox3.Controls.Add(this.NumericDisplayHeat);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.NumericDisplayEvent);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Location = new System.Drawing.Point(6, 63);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(704, 316);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Event Information";
            // 
            // TextBoxEventTitle
            // 
            this.TextBoxEventTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxEventTitle.Location = new System.Drawing.Point(78, 45);
            this.TextBoxEventTitle.Name = "TextBoxEventTitle";
            this.TextBoxEventTitle.Size = new System.Drawing.Size(416, 20);
            this.TextBoxEventTitle.TabIndex = 10;
            this.TextBoxEventTitle.TextChanged += new System.EventHandler(this.TextBoxEventTitle_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Event Title:";
            // 
            // CheckBoxAutoSave
            // 
            this.CheckBoxAutoSave.AutoSize = true;
            this.CheckBoxAutoSave.Location = new System.Drawing.Point(187, 20);
            this.CheckBoxAutoSave.Name = "CheckBoxAutoSave";
            this.CheckBoxAutoSave.Size = new System.Drawing.Size(73, 17);
            this.CheckBoxAutoSave.TabIndex = 8;
            this.CheckBoxAutoSave.Text = "AutoSave";
            this.CheckBoxAutoSave.UseVisualStyleBackColor = true;
            // 
            // ButtonClear
            // 
            this.ButtonClear.Location = new System.Drawing.Point(419, 16);
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.Size = new System.Drawing.Size(75, 23);
            this.ButtonClear.TabIndex = 7;
            this.ButtonClear.Text = "Clear Heat";
            this.ButtonClear.UseVisualStyleBackColor = true;
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.LastName,
            this.FirstName,
            this.Team});
            this.dataGridView1.Location = new System.Drawing.Point(6, 71);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(488, 239);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            // 
            // Number
            // 
            this.Number.DataPropertyName = "Number";
            this.Number.HeaderText = "Lane";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.Width = 50;
            // 
            // LastName
            // 
            this.LastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LastName.DataPropertyName = "LastName";
            this.LastName.HeaderText = "Last Name";
            this.LastName.Name = "LastName";
            // 
            // FirstName
            // 
            this.FirstName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FirstName.DataPropertyName = "FirstName";
            this.FirstName.HeaderText = "First Name";
            this.FirstName.Name = "FirstName";
            // 
            // Team
            // 
            this.Team.DataPropertyName = "Team";
            this.Team.HeaderText = "Team";
            this.Team.Name = "Team";
            // 
            // NumericDisplayHeat
            // 
            this.NumericDisplayHeat.Location = new System.Drawing.Point(131, 19);
            this.NumericDisplayHeat.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.NumericDisplayHeat.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericDisplayHeat.Name = "NumericDisplayHeat";
            this.NumericDisplayHeat.Size = new System.Drawing.Size(39, 20);
            this.NumericDisplayHeat.TabIndex = 5;
            this.NumericDisplayHeat.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericDisplayHeat.ValueChanged += new System.EventHandler(this.NumericDisplayEventHeat_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Heat:";
            // 
            // NumericDisplayEvent
            // 
            this.NumericDisplayEvent.Location = new System.Drawing.Point(47, 19);
            this.NumericDisplayEvent.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericDisplayEvent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericDisplayEvent.Name = "NumericDisplayEvent";
            this.NumericDisplayEvent.Size = new System.Drawing.Size(39, 20);
            this.NumericDisplayEvent.TabIndex = 3;
            this.NumericDisplayEvent.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericDisplayEvent.ValueChanged += new System.EventHandler(this.NumericDisplayEventHeat_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Event:";
            // 
            // ButtonRevert
            // 
            this.ButtonRevert.Enabled = false;
            this.ButtonRevert.Location = new System.Drawing.Point(524, 23);
            this.ButtonRevert.Name = "ButtonRevert";
            this.ButtonRevert.Size = new System.Drawing.Size(90, 23);
            this.ButtonRevert.TabIndex = 11;
            this.ButtonRevert.Text = "Revert";
            this.ButtonRevert.UseVisualStyleBackColor = true;
            this.ButtonRevert.Click += new System.EventHandler(this.ButtonRevert_Click);
            // 
            // ButtonSaveAndSend
            // 
            this.ButtonSaveAndSend.Enabled = false;
            this.ButtonSaveAndSend.Location = new System.Drawing.Point(620, 23);
            this.ButtonSaveAndSend.Name = "ButtonSaveAndSend";
            this.ButtonSaveAndSend.Size = new System.Drawing.Size(90, 23);
            this.ButtonSaveAndSend.TabIndex = 10;
            this.ButtonSaveAndSend.Text = "&Save and Send";
            this.ButtonSaveAndSend.UseVisualStyleBackColor = true;
            this.ButtonSaveAndSend.Click += new System.EventHandler(this.ButtonSaveAndSend_Click);
            // 
            // GroupBoxRequest
            // 
            this.GroupBoxRequest.Controls.Add(this.groupBox11);
            this.GroupBoxRequest.Controls.Add(this.groupBox5);
            this.GroupBoxRequest.Controls.Add(this.LabelRequesting);
            this.GroupBoxRequest.Controls.Add(this.ButtonRequestEntireMeet);
            this.GroupBoxRequest.Controls.Add(this.progressBar1);
            this.GroupBoxRequest.Location = new System.Drawing.Point(6, 6);
            this.GroupBoxRequest.Name = "GroupBoxRequest";
            this.GroupBoxRequest.Size = new System.Drawing.Size(532, 152);
            this.GroupBoxRequest.TabIndex = 0;
            this.GroupBoxRequest.TabStop = false;
            this.GroupBoxRequest.Text = "Request from Meet Managment (via COM Port)";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label5);
            this.groupBox11.Controls.Add(this.NumericRequestEvent);
            this.groupBox11.Controls.Add(this.label4);
            this.groupBox11.Controls.Add(this.NumericRequestHeat);
            this.groupBox11.Controls.Add(this.ButtonRequestSingleHeat);
            this.groupBox11.Location = new System.Drawing.Point(139, 19);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(186, 80);
            this.groupBox11.TabIndex = 15;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Request Single Heat";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Event:";
            // 
            // NumericRequestEvent
            // 
            this.NumericRequestEvent.Location = new System.Drawing.Point(48, 22);
            this.NumericRequestEvent.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericRequestEvent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericRequestEvent.Name = "NumericRequestEvent";
            this.NumericRequestEvent.Size = new System.Drawing.Size(45, 20);
            this.NumericRequestEvent.TabIndex = 7;
            this.NumericRequestEvent.Value = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Heat:";
            // 
            // NumericRequestHeat
            // 
            this.NumericRequestHeat.Location = new System.Drawing.Point(48, 48);
            this.NumericRequestHeat.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.NumericRequestHeat.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericRequestHeat.Name = "NumericRequestHeat";
            this.NumericRequestHeat.Size = new System.Drawing.Size(45, 20);
            this.NumericRequestHeat.TabIndex = 9;
            this.NumericRequestHeat.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ButtonRequestSingleHeat
            // 
            this.ButtonRequestSingleHeat.Location = new System.Drawing.Point(104, 27);
            this.ButtonRequestSingleHeat.Name = "ButtonRequestSingleHeat";
            this.ButtonRequestSingleHeat.Size = new System.Drawing.Size(75, 36);
            this.ButtonRequestSingleHeat.TabIndex = 10;
            this.ButtonRequestSingleHeat.Text = "Request Single Heat";
            this.ButtonRequestSingleHeat.UseVisualStyleBackColor = true;
            this.ButtonRequestSingleHeat.Click += new System.EventHandler(this.ButtonRequestSingleHeat_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ButtonRequestRange);
            this.groupBox5.Controls.Add(this.NumericRangeLast);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.NumericRangeFirst);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Location = new System.Drawing.Point(327, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(199, 80);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Request Range";
            // 
            // ButtonRequestRange
            // 
            this.ButtonRequestRange.Location = new System.Drawing.Point(128, 23);
            this.ButtonRequestRange.Name = "ButtonRequestRange";
            this.ButtonRequestRange.Size = new System.Drawing.Size(65, 36);
            this.ButtonRequestRange.TabIndex = 12;
            this.ButtonRequestRange.Text = "Request Range";
            this.ButtonRequestRange.UseVisualStyleBackColor = true;
            this.ButtonRequestRange.Click += new System.EventHandler(this.ButtonRequestRange_Click);
            // 
            // NumericRangeLast
            // 
            this.NumericRangeLast.Location = new System.Drawing.Point(72, 44);
            this.NumericRangeLast.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericRangeLast.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericRangeLast.Name = "NumericRangeLast";
            this.NumericRangeLast.Size = new System.Drawing.Size(50, 20);
            this.NumericRangeLast.TabIndex = 11;
            this.NumericRangeLast.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 46);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(61, 13);
            this.label27.TabIndex = 10;
            this.label27.Text = "Last Event:";
            // 
            // NumericRangeFirst
            // 
            this.NumericRangeFirst.Location = new System.Drawing.Point(72, 18);
            this.NumericRangeFirst.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericRangeFirst.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericRangeFirst.Name = "NumericRangeFirst";
            this.NumericRangeFirst.Size = new System.Drawing.Size(50, 20);
            this.NumericRangeFirst.TabIndex = 9;
            this.NumericRangeFirst.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 20);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "First Event:";
            // 
            // LabelRequesting
            // 
            this.LabelRequesting.AutoSize = true;
            this.LabelRequesting.Location = new System.Drawing.Point(6, 131);
            this.LabelRequesting.Name = "LabelRequesting";
            this.LabelRequesting.Size = new System.Drawing.Size(127, 13);
            this.LabelRequesting.TabIndex = 13;
            this.LabelRequesting.Text = "Requesting Entire Meet...";
            this.LabelRequesting.Visible = false;
            // 
            // ButtonRequestEntireMeet
            // 
            this.ButtonRequestEntireMeet.Location = new System.Drawing.Point(9, 27);
            this.ButtonRequestEntireMeet.Name = "ButtonRequestEntireMeet";
            this.ButtonRequestEntireMeet.Size = new System.Drawing.Size(124, 56);
            this.ButtonRequestEntireMeet.TabIndex = 12;
            this.ButtonRequestEntireMeet.Text = "Request Entire Meet";
            this.ButtonRequestEntireMeet.UseVisualStyleBackColor = true;
            this.ButtonRequestEntireMeet.Click += new System.EventHandler(this.ButtonRequestEntireMeet_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(9, 105);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(316, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 11;
            this.progressBar1.Visible = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.ProgressBarManual);
            this.groupBox6.Controls.Add(this.ButtonTransfer);
            this.groupBox6.Location = new System.Drawing.Point(544, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(146, 95);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Import Start Lists from MM";
            // 
            // ProgressBarManual
            // 
            this.ProgressBarManual.Enabled = false;
            this.ProgressBarManual.Location = new System.Drawing.Point(6, 66);
            this.ProgressBarManual.Name = "ProgressBarManual";
            this.ProgressBarManual.Size = new System.Drawing.Size(134, 23);
            this.ProgressBarManual.Step = 1;
            this.ProgressBarManual.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBarManual.TabIndex = 12;
            // 
            // ButtonTransfer
            // 
            this.ButtonTransfer.Location = new System.Drawing.Point(26, 19);
            this.ButtonTransfer.Name = "ButtonTransfer";
            this.ButtonTransfer.Size = new System.Drawing.Size(94, 36);
            this.ButtonTransfer.TabIndex = 11;
            this.ButtonTransfer.Text = "Select Folder \r\nw/ SCB Files";
            this.ButtonTransfer.UseVisualStyleBackColor = true;
            this.ButtonTransfer.Click += new System.EventHandler(this.ButtonTransfer_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(6, 385);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(704, 198);
            this.tabControl1.TabIndex = 13;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.GroupBoxRequest);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(696, 172);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Import Data";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.ComboBoxNameCasing);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.ButtonRevertOptions);
            this.tabPage2.Controls.Add(this.ButtonSaveOptions);
            this.tabPage2.Controls.Add(this.ComboBoxNameFormat);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.ComboBoxNameDataSource);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.ComboBoxEventHeatDataSource);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(696, 172);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Options";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(446, 95);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(183, 13);
            this.label29.TabIndex = 12;
            this.label29.Text = "Option Deprecated (Hover for details)";
            this.toolTip1.SetToolTip(this.label29, resources.GetString("label29.ToolTip"));
            this.label29.Visible = false;
            // 
            // ComboBoxNameCasing
            // 
            this.ComboBoxNameCasing.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxNameCasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxNameCasing.FormattingEnabled = true;
            this.ComboBoxNameCasing.Items.AddRange(new object[] {
            "As Entered",
            "Last Name UPPERCASE",
            "FULL NAME UPPERCASE"});
            this.ComboBoxNameCasing.Location = new System.Drawing.Point(168, 95);
            this.ComboBoxNameCasing.Name = "ComboBoxNameCasing";
            this.ComboBoxNameCasing.Size = new System.Drawing.Size(213, 21);
            this.ComboBoxNameCasing.TabIndex = 11;
            this.ComboBoxNameCasing.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxNameCasing_DrawItem);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 98);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(122, 13);
            this.label28.TabIndex = 10;
            this.label28.Text = "Swimmers' Name Casing";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.RadioButtonFirstLaneZero);
            this.groupBox4.Controls.Add(this.RadioButtonFirstLaneOne);
            this.groupBox4.Location = new System.Drawing.Point(4, 124);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(141, 44);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "First Lane Number";
            // 
            // RadioButtonFirstLaneZero
            // 
            this.RadioButtonFirstLaneZero.AutoSize = true;
            this.RadioButtonFirstLaneZero.Location = new System.Drawing.Point(73, 19);
            this.RadioButtonFirstLaneZero.Name = "RadioButtonFirstLaneZero";
            this.RadioButtonFirstLaneZero.Size = new System.Drawing.Size(62, 17);
            this.RadioButtonFirstLaneZero.TabIndex = 1;
            this.RadioButtonFirstLaneZero.TabStop = true;
            this.RadioButtonFirstLaneZero.Text = "0 (Zero)";
            this.RadioButtonFirstLaneZero.UseVisualStyleBackColor = true;
            // 
            // RadioButtonFirstLaneOne
            // 
            this.RadioButtonFirstLaneOne.AutoSize = true;
            this.RadioButtonFirstLaneOne.Location = new System.Drawing.Point(7, 20);
            this.RadioButtonFirstLaneOne.Name = "RadioButtonFirstLaneOne";
            this.RadioButtonFirstLaneOne.Size = new System.Drawing.Size(60, 17);
            this.RadioButtonFirstLaneOne.TabIndex = 0;
            this.RadioButtonFirstLaneOne.TabStop = true;
            this.RadioButtonFirstLaneOne.Text = "1 (One)";
            this.RadioButtonFirstLaneOne.UseVisualStyleBackColor = true;
            // 
            // ButtonRevertOptions
            // 
            this.ButtonRevertOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRevertOptions.Location = new System.Drawing.Point(601, 64);
            this.ButtonRevertOptions.Name = "ButtonRevertOptions";
            this.ButtonRevertOptions.Size = new System.Drawing.Size(89, 23);
            this.ButtonRevertOptions.TabIndex = 7;
            this.ButtonRevertOptions.Text = "Revert Options";
            this.ButtonRevertOptions.UseVisualStyleBackColor = true;
            this.ButtonRevertOptions.Click += new System.EventHandler(this.ButtonRevertOptions_Click);
            // 
            // ButtonSaveOptions
            // 
            this.ButtonSaveOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSaveOptions.Location = new System.Drawing.Point(601, 32);
            this.ButtonSaveOptions.Name = "ButtonSaveOptions";
            this.ButtonSaveOptions.Size = new System.Drawing.Size(89, 23);
            this.ButtonSaveOptions.TabIndex = 6;
            this.ButtonSaveOptions.Text = "Save Options";
            this.ButtonSaveOptions.UseVisualStyleBackColor = true;
            this.ButtonSaveOptions.Click += new System.EventHandler(this.ButtonSaveOptions_Click);
            // 
            // ComboBoxNameFormat
            // 
            this.ComboBoxNameFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxNameFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxNameFormat.FormattingEnabled = true;
            this.ComboBoxNameFormat.Items.AddRange(new object[] {
            "Last Name (Doe)",
            "First Name (Jane)",
            "Last Name, First Name (Doe, John)",
            "First Name Last Name (Jane Doe)",
            "First Initial Last Name (J. Doe)",
            "First Name Last Initial (John D.)",
            "Last Name, First Initial (Doe, J)"});
            this.ComboBoxNameFormat.Location = new System.Drawing.Point(168, 69);
            this.ComboBoxNameFormat.Name = "ComboBoxNameFormat";
            this.ComboBoxNameFormat.Size = new System.Drawing.Size(213, 21);
            this.ComboBoxNameFormat.TabIndex = 5;
            this.ComboBoxNameFormat.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxNameFormat_DrawItem);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Swimmers' Name Format";
            // 
            // ComboBoxNameDataSource
            // 
            this.ComboBoxNameDataSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxNameDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxNameDataSource.FormattingEnabled = true;
            this.ComboBoxNameDataSource.Items.AddRange(new object[] {
            "Downloaded Data",
            "Meet Managment PC (live)"});
            this.ComboBoxNameDataSource.Location = new System.Drawing.Point(168, 42);
            this.ComboBoxNameDataSource.Name = "ComboBoxNameDataSource";
            this.ComboBoxNameDataSource.Size = new System.Drawing.Size(213, 21);
            this.ComboBoxNameDataSource.TabIndex = 3;
            this.ComboBoxNameDataSource.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDataSource_DrawItem);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(153, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Meet Managment Data Source";
            // 
            // ComboBoxEventHeatDataSource
            // 
            this.ComboBoxEventHeatDataSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxEventHeatDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxEventHeatDataSource.FormattingEnabled = true;
            this.ComboBoxEventHeatDataSource.Items.AddRange(new object[] {
            "WELVANIX Sports Timer (automatic)",
            "DisplayLink Computer (manual)"});
            this.ComboBoxEventHeatDataSource.Location = new System.Drawing.Point(168, 17);
            this.ComboBoxEventHeatDataSource.Name = "ComboBoxEventHeatDataSource";
            this.ComboBoxEventHeatDataSource.Size = new System.Drawing.Size(213, 21);
            this.ComboBoxEventHeatDataSource.TabIndex = 1;
            this.ComboBoxEventHeatDataSource.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDataSource_DrawItem);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Event/Heat Data Source";
            // 
            // TabControlMain
            // 
            this.TabControlMain.Controls.Add(this.TabPageNameData);
            this.TabControlMain.Controls.Add(this.TabPageEventHeat);
            this.TabControlMain.Controls.Add(this.TabPageAutoSwitch);
            this.TabControlMain.Location = new System.Drawing.Point(12, 12);
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SelectedIndex = 0;
            this.TabControlMain.Size = new System.Drawing.Size(741, 616);
            this.TabControlMain.TabIndex = 2;
            // 
            // TabPageNameData
            // 
            this.TabPageNameData.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPageNameData.Controls.Add(this.button1);
            this.TabPageNameData.Controls.Add(this.groupBox1);
            this.TabPageNameData.Controls.Add(this.groupBox3);
            this.TabPageNameData.Controls.Add(this.ButtonRevert);
            this.TabPageNameData.Controls.Add(this.tabControl1);
            this.TabPageNameData.Controls.Add(this.ButtonSaveAndSend);
            this.TabPageNameData.Location = new System.Drawing.Point(4, 22);
            this.TabPageNameData.Name = "TabPageNameData";
            this.TabPageNameData.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageNameData.Size = new System.Drawing.Size(733, 590);
            this.TabPageNameData.TabIndex = 0;
            this.TabPageNameData.Text = "Name Data";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(443, 22);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "New Meet";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TabPageEventHeat
            // 
            this.TabPageEventHeat.Controls.Add(this.GroupTimer4);
            this.TabPageEventHeat.Controls.Add(this.GroupTimer3);
            this.TabPageEventHeat.Controls.Add(this.GroupTimer2);
            this.TabPageEventHeat.Controls.Add(this.GroupTimer1);
            this.TabPageEventHeat.Location = new System.Drawing.Point(4, 22);
            this.TabPageEventHeat.Name = "TabPageEventHeat";
            this.TabPageEventHeat.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageEventHeat.Size = new System.Drawing.Size(733, 590);
            this.TabPageEventHeat.TabIndex = 1;
            this.TabPageEventHeat.Text = "Event/Heat Control";
            this.TabPageEventHeat.UseVisualStyleBackColor = true;
            // 
            // GroupTimer4
            // 
            this.GroupTimer4.Controls.Add(this.groupBox15);
            this.GroupTimer4.Controls.Add(this.groupBox16);
            this.GroupTimer4.Location = new System.Drawing.Point(211, 144);
            this.GroupTimer4.Name = "GroupTimer4";
            this.GroupTimer4.Size = new System.Drawing.Size(199, 132);
            this.GroupTimer4.TabIndex = 17;
            this.GroupTimer4.TabStop = false;
            this.GroupTimer4.Text = "WELVANIX Timer #4";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.NumericHeat4);
            this.groupBox15.Controls.Add(this.label22);
            this.groupBox15.Controls.Add(this.NumericEvent4);
            this.groupBox15.Controls.Add(this.label23);
            this.groupBox15.Location = new System.Drawing.Point(6, 74);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(184, 49);
            this.groupBox15.TabIndex = 1;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Manual Control";
            // 
            // NumericHeat4
            // 
            this.NumericHeat4.Location = new System.Drawing.Point(136, 23);
            this.NumericHeat4.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.NumericHeat4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericHeat4.Name = "NumericHeat4";
            this.NumericHeat4.Size = new System.Drawing.Size(39, 20);
            this.NumericHeat4.TabIndex = 3;
            this.NumericHeat4.Tag = "3";
            this.NumericHeat4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericHeat4.ValueChanged += new System.EventHandler(this.NumericHeatNumber_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(97, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(33, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Heat:";
            // 
            // NumericEvent4
            // 
            this.NumericEvent4.Location = new System.Drawing.Point(52, 23);
            this.NumericEvent4.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericEvent4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericEvent4.Name = "NumericEvent4";
            this.NumericEvent4.Size = new System.Drawing.Size(39, 20);
            this.NumericEvent4.TabIndex = 1;
            this.NumericEvent4.Tag = "3";
            this.NumericEvent4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericEvent4.ValueChanged += new System.EventHandler(this.NumericEventNumber_ValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(38, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Event:";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.TextHeat4);
            this.groupBox16.Controls.Add(this.TextEvent4);
            this.groupBox16.Controls.Add(this.label24);
            this.groupBox16.Controls.Add(this.label25);
            this.groupBox16.Location = new System.Drawing.Point(6, 19);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(184, 49);
            this.groupBox16.TabIndex = 0;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "WELVANIX Timer";
            // 
            // TextHeat4
            // 
            this.TextHeat4.Location = new System.Drawing.Point(136, 22);
            this.TextHeat4.Name = "TextHeat4";
            this.TextHeat4.ReadOnly = true;
            this.TextHeat4.Size = new System.Drawing.Size(39, 20);
            this.TextHeat4.TabIndex = 5;
            // 
            // TextEvent4
            // 
            this.TextEvent4.Location = new System.Drawing.Point(52, 22);
            this.TextEvent4.Name = "TextEvent4";
            this.TextEvent4.ReadOnly = true;
            this.TextEvent4.Size = new System.Drawing.Size(39, 20);
            this.TextEvent4.TabIndex = 4;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(97, 25);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(33, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Heat:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 25);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(38, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Event:";
            // 
            // GroupTimer3
            // 
            this.GroupTimer3.Controls.Add(this.groupBox12);
            this.GroupTimer3.Controls.Add(this.groupBox13);
            this.GroupTimer3.Location = new System.Drawing.Point(6, 144);
            this.GroupTimer3.Name = "GroupTimer3";
            this.GroupTimer3.Size = new System.Drawing.Size(199, 132);
            this.GroupTimer3.TabIndex = 16;
            this.GroupTimer3.TabStop = false;
            this.GroupTimer3.Text = "WELVANIX Timer #3";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.NumericHeat3);
            this.groupBox12.Controls.Add(this.label18);
            this.groupBox12.Controls.Add(this.NumericEvent3);
            this.groupBox12.Controls.Add(this.label19);
            this.groupBox12.Location = new System.Drawing.Point(6, 74);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(184, 49);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Manual Control";
            // 
            // NumericHeat3
            // 
            this.NumericHeat3.Location = new System.Drawing.Point(136, 23);
            this.NumericHeat3.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.NumericHeat3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericHeat3.Name = "NumericHeat3";
            this.NumericHeat3.Size = new System.Drawing.Size(39, 20);
            this.NumericHeat3.TabIndex = 3;
            this.NumericHeat3.Tag = "2";
            this.NumericHeat3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericHeat3.ValueChanged += new System.EventHandler(this.NumericHeatNumber_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(97, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(33, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Heat:";
            // 
            // NumericEvent3
            // 
            this.NumericEvent3.Location = new System.Drawing.Point(52, 23);
            this.NumericEvent3.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericEvent3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericEvent3.Name = "NumericEvent3";
            this.NumericEvent3.Size = new System.Drawing.Size(39, 20);
            this.NumericEvent3.TabIndex = 1;
            this.NumericEvent3.Tag = "2";
            this.NumericEvent3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericEvent3.ValueChanged += new System.EventHandler(this.NumericEventNumber_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(38, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Event:";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.TextHeat3);
            this.groupBox13.Controls.Add(this.TextEvent3);
            this.groupBox13.Controls.Add(this.label20);
            this.groupBox13.Controls.Add(this.label21);
            this.groupBox13.Location = new System.Drawing.Point(6, 19);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(184, 49);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "WELVANIX Timer";
            // 
            // TextHeat3
            // 
            this.TextHeat3.Location = new System.Drawing.Point(136, 22);
            this.TextHeat3.Name = "TextHeat3";
            this.TextHeat3.ReadOnly = true;
            this.TextHeat3.Size = new System.Drawing.Size(39, 20);
            this.TextHeat3.TabIndex = 5;
            // 
            // TextEvent3
            // 
            this.TextEvent3.Location = new System.Drawing.Point(52, 22);
            this.TextEvent3.Name = "TextEvent3";
            this.TextEvent3.ReadOnly = true;
            this.TextEvent3.Size = new System.Drawing.Size(39, 20);
            this.TextEvent3.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(97, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(33, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Heat:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 25);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(38, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Event:";
            // 
            // GroupTimer2
            // 
            this.GroupTimer2.Controls.Add(this.groupBox9);
            this.GroupTimer2.Controls.Add(this.groupBox10);
            this.GroupTimer2.Location = new System.Drawing.Point(211, 6);
            this.GroupTimer2.Name = "GroupTimer2";
            this.GroupTimer2.Size = new System.Drawing.Size(199, 132);
            this.GroupTimer2.TabIndex = 16;
            this.GroupTimer2.TabStop = false;
            this.GroupTimer2.Text = "WELVANIX Timer #2";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.NumericHeat2);
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Controls.Add(this.NumericEvent2);
            this.groupBox9.Controls.Add(this.label15);
            this.groupBox9.Location = new System.Drawing.Point(6, 74);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(184, 49);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Manual Control";
            // 
            // NumericHeat2
            // 
            this.NumericHeat2.Location = new System.Drawing.Point(136, 23);
            this.NumericHeat2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.NumericHeat2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericHeat2.Name = "NumericHeat2";
            this.NumericHeat2.Size = new System.Drawing.Size(39, 20);
            this.NumericHeat2.TabIndex = 3;
            this.NumericHeat2.Tag = "1";
            this.NumericHeat2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericHeat2.ValueChanged += new System.EventHandler(this.NumericHeatNumber_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(97, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Heat:";
            // 
            // NumericEvent2
            // 
            this.NumericEvent2.Location = new System.Drawing.Point(52, 23);
            this.NumericEvent2.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericEvent2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericEvent2.Name = "NumericEvent2";
            this.NumericEvent2.Size = new System.Drawing.Size(39, 20);
            this.NumericEvent2.TabIndex = 1;
            this.NumericEvent2.Tag = "1";
            this.NumericEvent2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericEvent2.ValueChanged += new System.EventHandler(this.NumericEventNumber_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(38, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Event:";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.TextHeat2);
            this.groupBox10.Controls.Add(this.TextEvent2);
            this.groupBox10.Controls.Add(this.label16);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Location = new System.Drawing.Point(6, 19);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(184, 49);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "WELVANIX Timer";
            // 
            // TextHeat2
            // 
            this.TextHeat2.Location = new System.Drawing.Point(136, 22);
            this.TextHeat2.Name = "TextHeat2";
            this.TextHeat2.ReadOnly = true;
            this.TextHeat2.Size = new System.Drawing.Size(39, 20);
            this.TextHeat2.TabIndex = 5;
            // 
            // TextEvent2
            // 
            this.TextEvent2.Location = new System.Drawing.Point(52, 22);
            this.TextEvent2.Name = "TextEvent2";
            this.TextEvent2.ReadOnly = true;
            this.TextEvent2.Size = new System.Drawing.Size(39, 20);
            this.TextEvent2.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(97, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Heat:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(38, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Event:";
            // 
            // GroupTimer1
            // 
            this.GroupTimer1.Controls.Add(this.groupBox8);
            this.GroupTimer1.Controls.Add(this.groupBox7);
            this.GroupTimer1.Location = new System.Drawing.Point(6, 6);
            this.GroupTimer1.Name = "GroupTimer1";
            this.GroupTimer1.Size = new System.Drawing.Size(199, 132);
            this.GroupTimer1.TabIndex = 15;
            this.GroupTimer1.TabStop = false;
            this.GroupTimer1.Text = "WELVANIX Timer #1";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.NumericHeat1);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Controls.Add(this.NumericEvent1);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Location = new System.Drawing.Point(6, 74);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(184, 49);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Manual Control";
            // 
            // NumericHeat1
            // 
            this.NumericHeat1.Location = new System.Drawing.Point(136, 23);
            this.NumericHeat1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.NumericHeat1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericHeat1.Name = "NumericHeat1";
            this.NumericHeat1.Size = new System.Drawing.Size(39, 20);
            this.NumericHeat1.TabIndex = 3;
            this.NumericHeat1.Tag = "0";
            this.NumericHeat1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericHeat1.ValueChanged += new System.EventHandler(this.NumericHeatNumber_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(97, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Heat:";
            // 
            // NumericEvent1
            // 
            this.NumericEvent1.Location = new System.Drawing.Point(52, 23);
            this.NumericEvent1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericEvent1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericEvent1.Name = "NumericEvent1";
            this.NumericEvent1.Size = new System.Drawing.Size(39, 20);
            this.NumericEvent1.TabIndex = 1;
            this.NumericEvent1.Tag = "0";
            this.NumericEvent1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericEvent1.ValueChanged += new System.EventHandler(this.NumericEventNumber_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Event:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.TextHeat1);
            this.groupBox7.Controls.Add(this.TextEvent1);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Location = new System.Drawing.Point(6, 19);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(184, 49);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "WELVANIX Timer";
            // 
            // TextHeat1
            // 
            this.TextHeat1.Location = new System.Drawing.Point(136, 22);
            this.TextHeat1.Name = "TextHeat1";
            this.TextHeat1.ReadOnly = true;
            this.TextHeat1.Size = new System.Drawing.Size(39, 20);
            this.TextHeat1.TabIndex = 5;
            // 
            // TextEvent1
            // 
            this.TextEvent1.Location = new System.Drawing.Point(52, 22);
            this.TextEvent1.Name = "TextEvent1";
            this.TextEvent1.ReadOnly = true;
            this.TextEvent1.Size = new System.Drawing.Size(39, 20);
            this.TextEvent1.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(97, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(33, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Heat:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Event:";
            // 
            // TabPageAutoSwitch
            // 
            this.TabPageAutoSwitch.Controls.Add(this.ButtonBrowseBlankWithTime);
            this.TabPageAutoSwitch.Controls.Add(this.TextBoxBlankWithTime);
            this.TabPageAutoSwitch.Controls.Add(this.CheckBoxBlankWithTime);
            this.TabPageAutoSwitch.Controls.Add(this.ButtonBrowseHeatChange);
            this.TabPageAutoSwitch.Controls.Add(this.TextBoxHeatChange);
            this.TabPageAutoSwitch.Controls.Add(this.CheckBoxHeatChange);
            this.TabPageAutoSwitch.Controls.Add(this.ButtonSaveAutoSwitch);
            this.TabPageAutoSwitch.Controls.Add(this.ButtonBrowseEventChange);
            this.TabPageAutoSwitch.Controls.Add(this.ButtonBrowseBlank);
            this.TabPageAutoSwitch.Controls.Add(this.ButtonBrowseReset);
            this.TabPageAutoSwitch.Controls.Add(this.ButtonBrowseStart);
            this.TabPageAutoSwitch.Controls.Add(this.TextBoxEventChange);
            this.TabPageAutoSwitch.Controls.Add(this.TextBoxBlank);
            this.TabPageAutoSwitch.Controls.Add(this.TextBoxReset);
            this.TabPageAutoSwitch.Controls.Add(this.TextBoxStart);
            this.TabPageAutoSwitch.Controls.Add(this.CheckBoxEventChange);
            this.TabPageAutoSwitch.Controls.Add(this.CheckBoxBlank);
            this.TabPageAutoSwitch.Controls.Add(this.CheckBoxReset);
            this.TabPageAutoSwitch.Controls.Add(this.CheckBoxStart);
            this.TabPageAutoSwitch.Location = new System.Drawing.Point(4, 22);
            this.TabPageAutoSwitch.Name = "TabPageAutoSwitch";
            this.TabPageAutoSwitch.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageAutoSwitch.Size = new System.Drawing.Size(733, 590);
            this.TabPageAutoSwitch.TabIndex = 2;
            this.TabPageAutoSwitch.Text = "Auto Switch";
            this.TabPageAutoSwitch.UseVisualStyleBackColor = true;
            // 
            // ButtonBrowseBlankWithTime
            // 
            this.ButtonBrowseBlankWithTime.Enabled = false;
            this.ButtonBrowseBlankWithTime.Location = new System.Drawing.Point(327, 93);
            this.ButtonBrowseBlankWithTime.Name = "ButtonBrowseBlankWithTime";
            this.ButtonBrowseBlankWithTime.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowseBlankWithTime.TabIndex = 18;
            this.ButtonBrowseBlankWithTime.Text = "Browse...";
            this.ButtonBrowseBlankWithTime.UseVisualStyleBackColor = true;
            this.ButtonBrowseBlankWithTime.Click += new System.EventHandler(this.ButtonBrowseBlankWithTime_Click);
            // 
            // TextBoxBlankWithTime
            // 
            this.TextBoxBlankWithTime.Location = new System.Drawing.Point(156, 95);
            this.TextBoxBlankWithTime.Name = "TextBoxBlankWithTime";
            this.TextBoxBlankWithTime.ReadOnly = true;
            this.TextBoxBlankWithTime.Size = new System.Drawing.Size(165, 20);
            this.TextBoxBlankWithTime.TabIndex = 17;
            // 
            // CheckBoxBlankWithTime
            // 
            this.CheckBoxBlankWithTime.AutoSize = true;
            this.CheckBoxBlankWithTime.Location = new System.Drawing.Point(8, 97);
            this.CheckBoxBlankWithTime.Name = "CheckBoxBlankWithTime";
            this.CheckBoxBlankWithTime.Size = new System.Drawing.Size(112, 17);
            this.CheckBoxBlankWithTime.TabIndex = 16;
            this.CheckBoxBlankWithTime.Text = "On Blank w/ Time";
            this.CheckBoxBlankWithTime.UseVisualStyleBackColor = true;
            this.CheckBoxBlankWithTime.CheckedChanged += new System.EventHandler(this.CheckBoxBlankWithTime_CheckedChanged);
            // 
            // ButtonBrowseHeatChange
            // 
            this.ButtonBrowseHeatChange.Enabled = false;
            this.ButtonBrowseHeatChange.Location = new System.Drawing.Point(327, 151);
            this.ButtonBrowseHeatChange.Name = "ButtonBrowseHeatChange";
            this.ButtonBrowseHeatChange.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowseHeatChange.TabIndex = 15;
            this.ButtonBrowseHeatChange.Text = "Browse...";
            this.ButtonBrowseHeatChange.UseVisualStyleBackColor = true;
            this.ButtonBrowseHeatChange.Click += new System.EventHandler(this.ButtonBrowseHeatChange_Click);
            // 
            // TextBoxHeatChange
            // 
            this.TextBoxHeatChange.Location = new System.Drawing.Point(155, 153);
            this.TextBoxHeatChange.Name = "TextBoxHeatChange";
            this.TextBoxHeatChange.ReadOnly = true;
            this.TextBoxHeatChange.Size = new System.Drawing.Size(165, 20);
            this.TextBoxHeatChange.TabIndex = 14;
            // 
            // CheckBoxHeatChange
            // 
            this.CheckBoxHeatChange.AutoSize = true;
            this.CheckBoxHeatChange.Location = new System.Drawing.Point(7, 155);
            this.CheckBoxHeatChange.Name = "CheckBoxHeatChange";
            this.CheckBoxHeatChange.Size = new System.Drawing.Size(109, 17);
            this.CheckBoxHeatChange.TabIndex = 13;
            this.CheckBoxHeatChange.Text = "On Heat Change:";
            this.CheckBoxHeatChange.UseVisualStyleBackColor = true;
            this.CheckBoxHeatChange.CheckedChanged += new System.EventHandler(this.CheckBoxHeatChange_CheckedChanged);
            // 
            // ButtonSaveAutoSwitch
            // 
            this.ButtonSaveAutoSwitch.Location = new System.Drawing.Point(310, 189);
            this.ButtonSaveAutoSwitch.Name = "ButtonSaveAutoSwitch";
            this.ButtonSaveAutoSwitch.Size = new System.Drawing.Size(92, 23);
            this.ButtonSaveAutoSwitch.TabIndex = 12;
            this.ButtonSaveAutoSwitch.Text = "Save";
            this.ButtonSaveAutoSwitch.UseVisualStyleBackColor = true;
            this.ButtonSaveAutoSwitch.Click += new System.EventHandler(this.ButtonSaveAutoSwitch_Click);
            // 
            // ButtonBrowseEventChange
            // 
            this.ButtonBrowseEventChange.Enabled = false;
            this.ButtonBrowseEventChange.Location = new System.Drawing.Point(327, 122);
            this.ButtonBrowseEventChange.Name = "ButtonBrowseEventChange";
            this.ButtonBrowseEventChange.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowseEventChange.TabIndex = 11;
            this.ButtonBrowseEventChange.Text = "Browse...";
            this.ButtonBrowseEventChange.UseVisualStyleBackColor = true;
            this.ButtonBrowseEventChange.Click += new System.EventHandler(this.ButtonBrowseEventChange_Click);
            // 
            // ButtonBrowseBlank
            // 
            this.ButtonBrowseBlank.Enabled = false;
            this.ButtonBrowseBlank.Location = new System.Drawing.Point(327, 64);
            this.ButtonBrowseBlank.Name = "ButtonBrowseBlank";
            this.ButtonBrowseBlank.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowseBlank.TabIndex = 10;
            this.ButtonBrowseBlank.Text = "Browse...";
            this.ButtonBrowseBlank.UseVisualStyleBackColor = true;
            this.ButtonBrowseBlank.Click += new System.EventHandler(this.ButtonBrowseBlank_Click);
            // 
            // ButtonBrowseReset
            // 
            this.ButtonBrowseReset.Enabled = false;
            this.ButtonBrowseReset.Location = new System.Drawing.Point(327, 35);
            this.ButtonBrowseReset.Name = "ButtonBrowseReset";
            this.ButtonBrowseReset.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowseReset.TabIndex = 9;
            this.ButtonBrowseReset.Text = "Browse...";
            this.ButtonBrowseReset.UseVisualStyleBackColor = true;
            this.ButtonBrowseReset.Click += new System.EventHandler(this.ButtonBrowseReset_Click);
            // 
            // ButtonBrowseStart
            // 
            this.ButtonBrowseStart.Enabled = false;
            this.ButtonBrowseStart.Location = new System.Drawing.Point(327, 6);
            this.ButtonBrowseStart.Name = "ButtonBrowseStart";
            this.ButtonBrowseStart.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowseStart.TabIndex = 8;
            this.ButtonBrowseStart.Text = "Browse...";
            this.ButtonBrowseStart.UseVisualStyleBackColor = true;
            this.ButtonBrowseStart.Click += new System.EventHandler(this.ButtonBrowseStart_Click);
            // 
            // TextBoxEventChange
            // 
            this.TextBoxEventChange.Location = new System.Drawing.Point(155, 124);
            this.TextBoxEventChange.Name = "TextBoxEventChange";
            this.TextBoxEventChange.ReadOnly = true;
            this.TextBoxEventChange.Size = new System.Drawing.Size(165, 20);
            this.TextBoxEventChange.TabIndex = 7;
            // 
            // TextBoxBlank
            // 
            this.TextBoxBlank.Location = new System.Drawing.Point(156, 66);
            this.TextBoxBlank.Name = "TextBoxBlank";
            this.TextBoxBlank.ReadOnly = true;
            this.TextBoxBlank.Size = new System.Drawing.Size(165, 20);
            this.TextBoxBlank.TabIndex = 6;
            // 
            // TextBoxReset
            // 
            this.TextBoxReset.Location = new System.Drawing.Point(156, 37);
            this.TextBoxReset.Name = "TextBoxReset";
            this.TextBoxReset.ReadOnly = true;
            this.TextBoxReset.Size = new System.Drawing.Size(165, 20);
            this.TextBoxReset.TabIndex = 5;
            // 
            // TextBoxStart
            // 
            this.TextBoxStart.Location = new System.Drawing.Point(156, 8);
            this.TextBoxStart.Name = "TextBoxStart";
            this.TextBoxStart.ReadOnly = true;
            this.TextBoxStart.Size = new System.Drawing.Size(165, 20);
            this.TextBoxStart.TabIndex = 4;
            // 
            // CheckBoxEventChange
            // 
            this.CheckBoxEventChange.AutoSize = true;
            this.CheckBoxEventChange.Location = new System.Drawing.Point(7, 126);
            this.CheckBoxEventChange.Name = "CheckBoxEventChange";
            this.CheckBoxEventChange.Size = new System.Drawing.Size(114, 17);
            this.CheckBoxEventChange.TabIndex = 3;
            this.CheckBoxEventChange.Text = "On Event Change:";
            this.CheckBoxEventChange.UseVisualStyleBackColor = true;
            this.CheckBoxEventChange.CheckedChanged += new System.EventHandler(this.CheckBoxEventChange_CheckedChanged);
            // 
            // CheckBoxBlank
            // 
            this.CheckBoxBlank.AutoSize = true;
            this.CheckBoxBlank.Location = new System.Drawing.Point(8, 68);
            this.CheckBoxBlank.Name = "CheckBoxBlank";
            this.CheckBoxBlank.Size = new System.Drawing.Size(70, 17);
            this.CheckBoxBlank.TabIndex = 2;
            this.CheckBoxBlank.Text = "On Blank";
            this.CheckBoxBlank.UseVisualStyleBackColor = true;
            this.CheckBoxBlank.CheckedChanged += new System.EventHandler(this.CheckBoxBlank_CheckedChanged);
            // 
            // CheckBoxReset
            // 
            this.CheckBoxReset.AutoSize = true;
            this.CheckBoxReset.Location = new System.Drawing.Point(8, 39);
            this.CheckBoxReset.Name = "CheckBoxReset";
            this.CheckBoxReset.Size = new System.Drawing.Size(74, 17);
            this.CheckBoxReset.TabIndex = 1;
            this.CheckBoxReset.Text = "On Reset:";
            this.CheckBoxReset.UseVisualStyleBackColor = true;
            this.CheckBoxReset.CheckedChanged += new System.EventHandler(this.CheckBoxReset_CheckedChanged);
            // 
            // CheckBoxStart
            // 
            this.CheckBoxStart.AutoSize = true;
            this.CheckBoxStart.Location = new System.Drawing.Point(8, 10);
            this.CheckBoxStart.Name = "CheckBoxStart";
            this.CheckBoxStart.Size = new System.Drawing.Size(68, 17);
            this.CheckBoxStart.TabIndex = 0;
            this.CheckBoxStart.Text = "On Start:";
            this.CheckBoxStart.UseVisualStyleBackColor = true;
            this.CheckBoxStart.CheckedChanged += new System.EventHandler(this.CheckBoxStart_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(217, 44);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 4;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(30, 141);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(139, 17);
            this.checkBox5.TabIndex = 3;
            this.checkBox5.Text = "On Event/Heat Change";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(30, 106);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(70, 17);
            this.checkBox6.TabIndex = 2;
            this.checkBox6.Text = "On Blank";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(30, 73);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(74, 17);
            this.checkBox7.TabIndex = 1;
            this.checkBox7.Text = "On Reset:";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(30, 40);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(68, 17);
            this.checkBox8.TabIndex = 0;
            this.checkBox8.Text = "On Start:";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(217, 44);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 20);
            this.textBox3.TabIndex = 4;
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(30, 141);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(139, 17);
            this.checkBox9.TabIndex = 3;
            this.checkBox9.Text = "On Event/Heat Change";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(30, 106);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(70, 17);
            this.checkBox10.TabIndex = 2;
            this.checkBox10.Text = "On Blank";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(30, 73);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(74, 17);
            this.checkBox11.TabIndex = 1;
            this.checkBox11.Text = "On Reset:";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(30, 40);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(68, 17);
            this.checkBox12.TabIndex = 0;
            this.checkBox12.Text = "On Start:";
            this.checkBox12.UseVisualStyleBackColor = true;
            // 
            // Form_Swimming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 666);
            this.Controls.Add(this.TabControlMain);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Swimming";
            this.Text = "Swimming";
            this.Activated += new System.EventHandler(this.Form_Swimming_Activated);
            this.Load += new System.EventHandler(this.Form_Swimming_Load);
            this.Shown += new System.EventHandler(this.Form_Swimming_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericDisplayHeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericDisplayEvent)).EndInit();
            this.GroupBoxRequest.ResumeLayout(false);
            this.GroupBoxRequest.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRequestEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRequestHeat)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRangeLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRangeFirst)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.TabControlMain.ResumeLayout(false);
            this.TabPageNameData.ResumeLayout(false);
            this.TabPageEventHeat.ResumeLayout(false);
            this.GroupTimer4.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericHeat4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericEvent4)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.GroupTimer3.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericHeat3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericEvent3)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.GroupTimer2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericHeat2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericEvent2)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.GroupTimer1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericHeat1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericEvent1)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.TabPageAutoSwitch.ResumeLayout(false);
            this.TabPageAutoSwitch.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TextBoxMeetTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button ButtonEditRecordTags;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.NumericUpDown NumericDisplayHeat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown NumericDisplayEvent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ButtonRevert;
        private System.Windows.Forms.Button ButtonSaveAndSend;
        private System.Windows.Forms.CheckBox CheckBoxAutoSave;
        private System.Windows.Forms.Button ButtonClear;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox GroupBoxRequest;
        private System.Windows.Forms.Button ButtonRequestSingleHeat;
        private System.Windows.Forms.NumericUpDown NumericRequestHeat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown NumericRequestEvent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button ButtonRequestEntireMeet;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox ComboBoxEventHeatDataSource;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox ComboBoxNameFormat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TextBoxEventTitle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TextBoxRecord4;
        private System.Windows.Forms.Label LabelRecordTag4;
        private System.Windows.Forms.TextBox TextBoxRecord3;
        private System.Windows.Forms.Label LabelRecordTag3;
        private System.Windows.Forms.TextBox TextBoxRecord2;
        private System.Windows.Forms.Label LabelRecordTag2;
        private System.Windows.Forms.TextBox TextBoxRecord1;
        private System.Windows.Forms.Label LabelRecordTag1;
        private System.Windows.Forms.ProgressBar ProgressBarManual;
        private System.Windows.Forms.Button ButtonTransfer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Team;
        private System.Windows.Forms.Button ButtonSaveOptions;
        private System.Windows.Forms.Button ButtonRevertOptions;
        private System.Windows.Forms.TabControl TabControlMain;
        private System.Windows.Forms.TabPage TabPageNameData;
        private System.Windows.Forms.TabPage TabPageEventHeat;
        private System.Windows.Forms.GroupBox GroupTimer2;
        private System.Windows.Forms.GroupBox GroupTimer3;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.NumericUpDown NumericHeat3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown NumericEvent3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.TextBox TextHeat3;
        private System.Windows.Forms.TextBox TextEvent3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.NumericUpDown NumericHeat2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown NumericEvent2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox TextHeat2;
        private System.Windows.Forms.TextBox TextEvent2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox GroupTimer1;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.NumericUpDown NumericHeat1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown NumericEvent1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox TextHeat1;
        private System.Windows.Forms.TextBox TextEvent1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox GroupTimer4;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.NumericUpDown NumericHeat4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown NumericEvent4;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.TextBox TextHeat4;
        private System.Windows.Forms.TextBox TextEvent4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TabPage TabPageAutoSwitch;
        private System.Windows.Forms.TextBox TextBoxEventChange;
        private System.Windows.Forms.TextBox TextBoxBlank;
        private System.Windows.Forms.TextBox TextBoxReset;
        private System.Windows.Forms.TextBox TextBoxStart;
        private System.Windows.Forms.CheckBox CheckBoxEventChange;
        private System.Windows.Forms.CheckBox CheckBoxBlank;
        private System.Windows.Forms.CheckBox CheckBoxReset;
        private System.Windows.Forms.CheckBox CheckBoxStart;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.Button ButtonBrowseEventChange;
        private System.Windows.Forms.Button ButtonBrowseBlank;
        private System.Windows.Forms.Button ButtonBrowseReset;
        private System.Windows.Forms.Button ButtonBrowseStart;
        private System.Windows.Forms.Button ButtonSaveAutoSwitch;
        private System.Windows.Forms.Button ButtonBrowseHeatChange;
        private System.Windows.Forms.TextBox TextBoxHeatChange;
        private System.Windows.Forms.CheckBox CheckBoxHeatChange;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label LabelRequesting;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button ButtonBrowseBlankWithTime;
        private System.Windows.Forms.TextBox TextBoxBlankWithTime;
        private System.Windows.Forms.CheckBox CheckBoxBlankWithTime;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton RadioButtonFirstLaneZero;
        private System.Windows.Forms.RadioButton RadioButtonFirstLaneOne;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button ButtonRequestRange;
        private System.Windows.Forms.NumericUpDown NumericRangeLast;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown NumericRangeFirst;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox ComboBoxNameCasing;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ComboBox ComboBoxNameDataSource;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
