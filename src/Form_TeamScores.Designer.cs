namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    internal partial class Form_TeamScores
    {
        private System.ComponentModel.IContainer components = null;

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
            this.LabelEditSet = new System.Windows.Forms.Label();
            this.ComboBoxEditSet = new System.Windows.Forms.ComboBox();
            this.LabelScoreThru = new System.Windows.Forms.Label();
            this.NumericScoreThru = new System.Windows.Forms.NumericUpDown();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAbbreviation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonSaveAndSend = new System.Windows.Forms.Button();
            this.ButtonRevert = new System.Windows.Forms.Button();
            this.ButtonClearList = new System.Windows.Forms.Button();
            this.GroupBoxDisplay = new System.Windows.Forms.GroupBox();
            this.RadioButtonSingle = new System.Windows.Forms.RadioButton();
            this.ComboBoxSingleSet = new System.Windows.Forms.ComboBox();
            this.RadioButtonRotate = new System.Windows.Forms.RadioButton();
            this.NumericSecondsToRotate = new System.Windows.Forms.NumericUpDown();
            this.LabelSeconds = new System.Windows.Forms.Label();
            this.CheckBoxRotateCombined = new System.Windows.Forms.CheckBox();
            this.CheckBoxRotateWomen = new System.Windows.Forms.CheckBox();
            this.CheckBoxRotateMen = new System.Windows.Forms.CheckBox();
            this.RadioButtonLastReceived = new System.Windows.Forms.RadioButton();
            this.ButtonDisplayOptions = new System.Windows.Forms.Button();
            this.GroupBoxRequest = new System.Windows.Forms.GroupBox();
            this.LabelRequestType = new System.Windows.Forms.Label();
            this.ComboBoxRequestType = new System.Windows.Forms.ComboBox();
            this.LabelRequestThru = new System.Windows.Forms.Label();
            this.NumericRequestThru = new System.Windows.Forms.NumericUpDown();
            this.ButtonRequest = new System.Windows.Forms.Button();
            this.CheckBoxAutoRefresh = new System.Windows.Forms.CheckBox();
            this.NumericAutoRefreshInterval = new System.Windows.Forms.NumericUpDown();
            this.LabelAutoRefreshSeconds = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NumericScoreThru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericSecondsToRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRequestThru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericAutoRefreshInterval)).BeginInit();
            this.GroupBoxDisplay.SuspendLayout();
            this.GroupBoxRequest.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelEditSet
            // 
            this.LabelEditSet.AutoSize = true;
            this.LabelEditSet.Location = new System.Drawing.Point(12, 15);
            this.LabelEditSet.Name = "LabelEditSet";
            this.LabelEditSet.Size = new System.Drawing.Size(82, 13);
            this.LabelEditSet.TabIndex = 0;
            this.LabelEditSet.Text = "Team Score Set";
            // 
            // ComboBoxEditSet
            // 
            this.ComboBoxEditSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxEditSet.FormattingEnabled = true;
            this.ComboBoxEditSet.Items.AddRange(new object[] {
            "Combined",
            "Women's",
            "Men's"});
            this.ComboBoxEditSet.Location = new System.Drawing.Point(100, 12);
            this.ComboBoxEditSet.Name = "ComboBoxEditSet";
            this.ComboBoxEditSet.Size = new System.Drawing.Size(120, 21);
            this.ComboBoxEditSet.TabIndex = 1;
            this.ComboBoxEditSet.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEditSet_SelectedIndexChanged);
            // 
            // LabelScoreThru
            // 
            this.LabelScoreThru.AutoSize = true;
            this.LabelScoreThru.Location = new System.Drawing.Point(240, 15);
            this.LabelScoreThru.Name = "LabelScoreThru";
            this.LabelScoreThru.Size = new System.Drawing.Size(93, 13);
            this.LabelScoreThru.TabIndex = 2;
            this.LabelScoreThru.Text = "Scores Thru Event";
            // 
            // NumericScoreThru
            // 
            this.NumericScoreThru.Location = new System.Drawing.Point(340, 13);
            this.NumericScoreThru.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NumericScoreThru.Name = "NumericScoreThru";
            this.NumericScoreThru.Size = new System.Drawing.Size(60, 20);
            this.NumericScoreThru.TabIndex = 3;
            this.NumericScoreThru.ValueChanged += new System.EventHandler(this.NumericScoreThru_ValueChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRank,
            this.ColumnName,
            this.ColumnAbbreviation,
            this.ColumnScore});
            this.dataGridView1.Location = new System.Drawing.Point(12, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(440, 380);
            this.dataGridView1.TabIndex = 4;
            // 
            // ColumnRank
            // 
            this.ColumnRank.DataPropertyName = "Rank";
            this.ColumnRank.HeaderText = "Rank";
            this.ColumnRank.Name = "ColumnRank";
            this.ColumnRank.Width = 50;
            // 
            // ColumnName
            // 
            this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnName.DataPropertyName = "Name";
            this.ColumnName.HeaderText = "Team Name";
            this.ColumnName.Name = "ColumnName";
            // 
            // ColumnAbbreviation
            // 
            this.ColumnAbbreviation.DataPropertyName = "Abbreviation";
            this.ColumnAbbreviation.HeaderText = "Abbrev.";
            this.ColumnAbbreviation.Name = "ColumnAbbreviation";
            this.ColumnAbbreviation.Width = 70;
            // 
            // ColumnScore
            // 
            this.ColumnScore.DataPropertyName = "Score";
            this.ColumnScore.HeaderText = "Score";
            this.ColumnScore.Name = "ColumnScore";
            this.ColumnScore.Width = 70;
            // 
            // ButtonSaveAndSend
            // 
            this.ButtonSaveAndSend.Enabled = false;
            this.ButtonSaveAndSend.Location = new System.Drawing.Point(12, 428);
            this.ButtonSaveAndSend.Name = "ButtonSaveAndSend";
            this.ButtonSaveAndSend.Size = new System.Drawing.Size(100, 23);
            this.ButtonSaveAndSend.TabIndex = 5;
            this.ButtonSaveAndSend.Text = "Save and Send";
            this.ButtonSaveAndSend.UseVisualStyleBackColor = true;
            this.ButtonSaveAndSend.Click += new System.EventHandler(this.ButtonSaveAndSend_Click);
            // 
            // ButtonRevert
            // 
            this.ButtonRevert.Enabled = false;
            this.ButtonRevert.Location = new System.Drawing.Point(118, 428);
            this.ButtonRevert.Name = "ButtonRevert";
            this.ButtonRevert.Size = new System.Drawing.Size(75, 23);
            this.ButtonRevert.TabIndex = 6;
            this.ButtonRevert.Text = "Revert";
            this.ButtonRevert.UseVisualStyleBackColor = true;
            this.ButtonRevert.Click += new System.EventHandler(this.ButtonRevert_Click);
            // 
            // ButtonClearList
            // 
            this.ButtonClearList.Location = new System.Drawing.Point(377, 428);
            this.ButtonClearList.Name = "ButtonClearList";
            this.ButtonClearList.Size = new System.Drawing.Size(75, 23);
            this.ButtonClearList.TabIndex = 7;
            this.ButtonClearList.Text = "Clear List";
            this.ButtonClearList.UseVisualStyleBackColor = true;
            this.ButtonClearList.Click += new System.EventHandler(this.ButtonClearList_Click);
            // 
            // GroupBoxDisplay
            // 
            this.GroupBoxDisplay.Controls.Add(this.RadioButtonSingle);
            this.GroupBoxDisplay.Controls.Add(this.ComboBoxSingleSet);
            this.GroupBoxDisplay.Controls.Add(this.RadioButtonRotate);
            this.GroupBoxDisplay.Controls.Add(this.NumericSecondsToRotate);
            this.GroupBoxDisplay.Controls.Add(this.LabelSeconds);
            this.GroupBoxDisplay.Controls.Add(this.CheckBoxRotateCombined);
            this.GroupBoxDisplay.Controls.Add(this.CheckBoxRotateWomen);
            this.GroupBoxDisplay.Controls.Add(this.CheckBoxRotateMen);
            this.GroupBoxDisplay.Controls.Add(this.RadioButtonLastReceived);
            this.GroupBoxDisplay.Controls.Add(this.ButtonDisplayOptions);
            this.GroupBoxDisplay.Location = new System.Drawing.Point(470, 12);
            this.GroupBoxDisplay.Name = "GroupBoxDisplay";
            this.GroupBoxDisplay.Size = new System.Drawing.Size(290, 185);
            this.GroupBoxDisplay.TabIndex = 8;
            this.GroupBoxDisplay.TabStop = false;
            this.GroupBoxDisplay.Text = "Display";
            // 
            // RadioButtonSingle
            // 
            this.RadioButtonSingle.AutoSize = true;
            this.RadioButtonSingle.Location = new System.Drawing.Point(12, 22);
            this.RadioButtonSingle.Name = "RadioButtonSingle";
            this.RadioButtonSingle.Size = new System.Drawing.Size(72, 17);
            this.RadioButtonSingle.TabIndex = 0;
            this.RadioButtonSingle.Text = "Single set";
            this.RadioButtonSingle.UseVisualStyleBackColor = true;
            this.RadioButtonSingle.CheckedChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // ComboBoxSingleSet
            // 
            this.ComboBoxSingleSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSingleSet.FormattingEnabled = true;
            this.ComboBoxSingleSet.Items.AddRange(new object[] {
            "Combined",
            "Women's",
            "Men's"});
            this.ComboBoxSingleSet.Location = new System.Drawing.Point(120, 21);
            this.ComboBoxSingleSet.Name = "ComboBoxSingleSet";
            this.ComboBoxSingleSet.Size = new System.Drawing.Size(150, 21);
            this.ComboBoxSingleSet.TabIndex = 1;
            this.ComboBoxSingleSet.SelectedIndexChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // RadioButtonRotate
            // 
            this.RadioButtonRotate.AutoSize = true;
            this.RadioButtonRotate.Location = new System.Drawing.Point(12, 52);
            this.RadioButtonRotate.Name = "RadioButtonRotate";
            this.RadioButtonRotate.Size = new System.Drawing.Size(84, 17);
            this.RadioButtonRotate.TabIndex = 2;
            this.RadioButtonRotate.Text = "Rotate every";
            this.RadioButtonRotate.UseVisualStyleBackColor = true;
            this.RadioButtonRotate.CheckedChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // NumericSecondsToRotate
            // 
            this.NumericSecondsToRotate.Location = new System.Drawing.Point(120, 51);
            this.NumericSecondsToRotate.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.NumericSecondsToRotate.Name = "NumericSecondsToRotate";
            this.NumericSecondsToRotate.Size = new System.Drawing.Size(50, 20);
            this.NumericSecondsToRotate.TabIndex = 3;
            this.NumericSecondsToRotate.ValueChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // LabelSeconds
            // 
            this.LabelSeconds.AutoSize = true;
            this.LabelSeconds.Location = new System.Drawing.Point(176, 54);
            this.LabelSeconds.Name = "LabelSeconds";
            this.LabelSeconds.Size = new System.Drawing.Size(45, 13);
            this.LabelSeconds.TabIndex = 4;
            this.LabelSeconds.Text = "seconds";
            // 
            // CheckBoxRotateCombined
            // 
            this.CheckBoxRotateCombined.AutoSize = true;
            this.CheckBoxRotateCombined.Location = new System.Drawing.Point(30, 78);
            this.CheckBoxRotateCombined.Name = "CheckBoxRotateCombined";
            this.CheckBoxRotateCombined.Size = new System.Drawing.Size(68, 17);
            this.CheckBoxRotateCombined.TabIndex = 5;
            this.CheckBoxRotateCombined.Text = "Combined";
            this.CheckBoxRotateCombined.UseVisualStyleBackColor = true;
            this.CheckBoxRotateCombined.CheckedChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // CheckBoxRotateWomen
            // 
            this.CheckBoxRotateWomen.AutoSize = true;
            this.CheckBoxRotateWomen.Location = new System.Drawing.Point(115, 78);
            this.CheckBoxRotateWomen.Name = "CheckBoxRotateWomen";
            this.CheckBoxRotateWomen.Size = new System.Drawing.Size(64, 17);
            this.CheckBoxRotateWomen.TabIndex = 6;
            this.CheckBoxRotateWomen.Text = "Women's";
            this.CheckBoxRotateWomen.UseVisualStyleBackColor = true;
            this.CheckBoxRotateWomen.CheckedChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // CheckBoxRotateMen
            // 
            this.CheckBoxRotateMen.AutoSize = true;
            this.CheckBoxRotateMen.Location = new System.Drawing.Point(200, 78);
            this.CheckBoxRotateMen.Name = "CheckBoxRotateMen";
            this.CheckBoxRotateMen.Size = new System.Drawing.Size(52, 17);
            this.CheckBoxRotateMen.TabIndex = 7;
            this.CheckBoxRotateMen.Text = "Men's";
            this.CheckBoxRotateMen.UseVisualStyleBackColor = true;
            this.CheckBoxRotateMen.CheckedChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // RadioButtonLastReceived
            // 
            this.RadioButtonLastReceived.AutoSize = true;
            this.RadioButtonLastReceived.Location = new System.Drawing.Point(12, 106);
            this.RadioButtonLastReceived.Name = "RadioButtonLastReceived";
            this.RadioButtonLastReceived.Size = new System.Drawing.Size(104, 17);
            this.RadioButtonLastReceived.TabIndex = 8;
            this.RadioButtonLastReceived.Text = "Last set received";
            this.RadioButtonLastReceived.UseVisualStyleBackColor = true;
            this.RadioButtonLastReceived.CheckedChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // ButtonDisplayOptions
            // 
            this.ButtonDisplayOptions.Location = new System.Drawing.Point(12, 145);
            this.ButtonDisplayOptions.Name = "ButtonDisplayOptions";
            this.ButtonDisplayOptions.Size = new System.Drawing.Size(130, 23);
            this.ButtonDisplayOptions.TabIndex = 9;
            this.ButtonDisplayOptions.Text = "Display Options...";
            this.ButtonDisplayOptions.UseVisualStyleBackColor = true;
            this.ButtonDisplayOptions.Click += new System.EventHandler(this.ButtonDisplayOptions_Click);
            // 
            // GroupBoxRequest
            // 
            this.GroupBoxRequest.Controls.Add(this.LabelRequestType);
            this.GroupBoxRequest.Controls.Add(this.ComboBoxRequestType);
            this.GroupBoxRequest.Controls.Add(this.LabelRequestThru);
            this.GroupBoxRequest.Controls.Add(this.NumericRequestThru);
            this.GroupBoxRequest.Controls.Add(this.ButtonRequest);
            this.GroupBoxRequest.Controls.Add(this.CheckBoxAutoRefresh);
            this.GroupBoxRequest.Controls.Add(this.NumericAutoRefreshInterval);
            this.GroupBoxRequest.Controls.Add(this.LabelAutoRefreshSeconds);
            this.GroupBoxRequest.Location = new System.Drawing.Point(470, 205);
            this.GroupBoxRequest.Name = "GroupBoxRequest";
            this.GroupBoxRequest.Size = new System.Drawing.Size(290, 150);
            this.GroupBoxRequest.TabIndex = 9;
            this.GroupBoxRequest.TabStop = false;
            this.GroupBoxRequest.Text = "Meet Management PC";
            // 
            // LabelRequestType
            // 
            this.LabelRequestType.AutoSize = true;
            this.LabelRequestType.Location = new System.Drawing.Point(12, 25);
            this.LabelRequestType.Name = "LabelRequestType";
            this.LabelRequestType.Size = new System.Drawing.Size(64, 13);
            this.LabelRequestType.TabIndex = 0;
            this.LabelRequestType.Text = "Team scores";
            // 
            // ComboBoxRequestType
            // 
            this.ComboBoxRequestType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRequestType.FormattingEnabled = true;
            this.ComboBoxRequestType.Items.AddRange(new object[] {
            "Combined",
            "Women's",
            "Men's",
            "All"});
            this.ComboBoxRequestType.Location = new System.Drawing.Point(120, 22);
            this.ComboBoxRequestType.Name = "ComboBoxRequestType";
            this.ComboBoxRequestType.Size = new System.Drawing.Size(150, 21);
            this.ComboBoxRequestType.TabIndex = 1;
            this.ComboBoxRequestType.SelectedIndexChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // LabelRequestThru
            // 
            this.LabelRequestThru.AutoSize = true;
            this.LabelRequestThru.Location = new System.Drawing.Point(12, 53);
            this.LabelRequestThru.Name = "LabelRequestThru";
            this.LabelRequestThru.Size = new System.Drawing.Size(111, 13);
            this.LabelRequestThru.TabIndex = 2;
            this.LabelRequestThru.Text = "Thru event (999 = all)";
            // 
            // NumericRequestThru
            // 
            this.NumericRequestThru.Location = new System.Drawing.Point(160, 51);
            this.NumericRequestThru.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NumericRequestThru.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericRequestThru.Name = "NumericRequestThru";
            this.NumericRequestThru.Size = new System.Drawing.Size(60, 20);
            this.NumericRequestThru.TabIndex = 3;
            this.NumericRequestThru.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            // 
            // ButtonRequest
            // 
            this.ButtonRequest.Location = new System.Drawing.Point(12, 80);
            this.ButtonRequest.Name = "ButtonRequest";
            this.ButtonRequest.Size = new System.Drawing.Size(150, 23);
            this.ButtonRequest.TabIndex = 4;
            this.ButtonRequest.Text = "Request Team Scores";
            this.ButtonRequest.UseVisualStyleBackColor = true;
            this.ButtonRequest.Click += new System.EventHandler(this.ButtonRequest_Click);
            // 
            // CheckBoxAutoRefresh
            // 
            this.CheckBoxAutoRefresh.AutoSize = true;
            this.CheckBoxAutoRefresh.Location = new System.Drawing.Point(12, 116);
            this.CheckBoxAutoRefresh.Name = "CheckBoxAutoRefresh";
            this.CheckBoxAutoRefresh.Size = new System.Drawing.Size(112, 17);
            this.CheckBoxAutoRefresh.TabIndex = 5;
            this.CheckBoxAutoRefresh.Text = "Auto refresh every";
            this.CheckBoxAutoRefresh.UseVisualStyleBackColor = true;
            this.CheckBoxAutoRefresh.CheckedChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // NumericAutoRefreshInterval
            // 
            this.NumericAutoRefreshInterval.Location = new System.Drawing.Point(140, 115);
            this.NumericAutoRefreshInterval.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.NumericAutoRefreshInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericAutoRefreshInterval.Name = "NumericAutoRefreshInterval";
            this.NumericAutoRefreshInterval.Size = new System.Drawing.Size(50, 20);
            this.NumericAutoRefreshInterval.TabIndex = 6;
            this.NumericAutoRefreshInterval.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NumericAutoRefreshInterval.ValueChanged += new System.EventHandler(this.DisplaySettings_Changed);
            // 
            // LabelAutoRefreshSeconds
            // 
            this.LabelAutoRefreshSeconds.AutoSize = true;
            this.LabelAutoRefreshSeconds.Location = new System.Drawing.Point(196, 118);
            this.LabelAutoRefreshSeconds.Name = "LabelAutoRefreshSeconds";
            this.LabelAutoRefreshSeconds.Size = new System.Drawing.Size(45, 13);
            this.LabelAutoRefreshSeconds.TabIndex = 7;
            this.LabelAutoRefreshSeconds.Text = "seconds";
            // 
            // Form_TeamScores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 463);
            this.Controls.Add(this.GroupBoxRequest);
            this.Controls.Add(this.GroupBoxDisplay);
            this.Controls.Add(this.ButtonClearList);
            this.Controls.Add(this.ButtonRevert);
            this.Controls.Add(this.ButtonSaveAndSend);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.NumericScoreThru);
            this.Controls.Add(this.LabelScoreThru);
            this.Controls.Add(this.ComboBoxEditSet);
            this.Controls.Add(this.LabelEditSet);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HideOnClose = true;
            this.Name = "Form_TeamScores";
            this.Text = "Team Scores";
            this.Activated += new System.EventHandler(this.Form_TeamScores_Activated);
            this.Load += new System.EventHandler(this.Form_TeamScores_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumericScoreThru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericSecondsToRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericRequestThru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericAutoRefreshInterval)).EndInit();
            this.GroupBoxDisplay.ResumeLayout(false);
            this.GroupBoxDisplay.PerformLayout();
            this.GroupBoxRequest.ResumeLayout(false);
            this.GroupBoxRequest.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LabelEditSet;
        private System.Windows.Forms.ComboBox ComboBoxEditSet;
        private System.Windows.Forms.Label LabelScoreThru;
        private System.Windows.Forms.NumericUpDown NumericScoreThru;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAbbreviation;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnScore;
        private System.Windows.Forms.Button ButtonSaveAndSend;
        private System.Windows.Forms.Button ButtonRevert;
        private System.Windows.Forms.Button ButtonClearList;
        private System.Windows.Forms.GroupBox GroupBoxDisplay;
        private System.Windows.Forms.RadioButton RadioButtonSingle;
        private System.Windows.Forms.ComboBox ComboBoxSingleSet;
        private System.Windows.Forms.RadioButton RadioButtonRotate;
        private System.Windows.Forms.NumericUpDown NumericSecondsToRotate;
        private System.Windows.Forms.Label LabelSeconds;
        private System.Windows.Forms.CheckBox CheckBoxRotateCombined;
        private System.Windows.Forms.CheckBox CheckBoxRotateWomen;
        private System.Windows.Forms.CheckBox CheckBoxRotateMen;
        private System.Windows.Forms.RadioButton RadioButtonLastReceived;
        private System.Windows.Forms.Button ButtonDisplayOptions;
        private System.Windows.Forms.GroupBox GroupBoxRequest;
        private System.Windows.Forms.Label LabelRequestType;
        private System.Windows.Forms.ComboBox ComboBoxRequestType;
        private System.Windows.Forms.Label LabelRequestThru;
        private System.Windows.Forms.NumericUpDown NumericRequestThru;
        private System.Windows.Forms.Button ButtonRequest;
        private System.Windows.Forms.CheckBox CheckBoxAutoRefresh;
        private System.Windows.Forms.NumericUpDown NumericAutoRefreshInterval;
        private System.Windows.Forms.Label LabelAutoRefreshSeconds;
    }
}
