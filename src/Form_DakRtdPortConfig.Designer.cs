namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    partial class Form_DakRtdPortConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelOmniSport = new System.Windows.Forms.Label();
            this.ComboBoxOmniSport = new System.Windows.Forms.ComboBox();
            this.LabelNameSource = new System.Windows.Forms.Label();
            this.ComboBoxNameSource = new System.Windows.Forms.ComboBox();
            this.LabelRecordSource = new System.Windows.Forms.Label();
            this.ComboBoxRecordSource = new System.Windows.Forms.ComboBox();
            this.CheckBoxRunningTimeInLanes = new System.Windows.Forms.CheckBox();
            this.CheckBoxLoggingEnabled = new System.Windows.Forms.CheckBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelOmniSport
            // 
            this.LabelOmniSport.AutoSize = true;
            this.LabelOmniSport.Location = new System.Drawing.Point(12, 15);
            this.LabelOmniSport.Name = "LabelOmniSport";
            this.LabelOmniSport.Size = new System.Drawing.Size(56, 13);
            this.LabelOmniSport.TabIndex = 0;
            this.LabelOmniSport.Text = "OmniSport";
            // 
            // ComboBoxOmniSport
            // 
            this.ComboBoxOmniSport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxOmniSport.FormattingEnabled = true;
            this.ComboBoxOmniSport.Items.AddRange(new object[] {
            "2000",
            "6000"});
            this.ComboBoxOmniSport.Location = new System.Drawing.Point(110, 12);
            this.ComboBoxOmniSport.Name = "ComboBoxOmniSport";
            this.ComboBoxOmniSport.Size = new System.Drawing.Size(130, 21);
            this.ComboBoxOmniSport.TabIndex = 1;
            // 
            // LabelNameSource
            // 
            this.LabelNameSource.AutoSize = true;
            this.LabelNameSource.Location = new System.Drawing.Point(12, 42);
            this.LabelNameSource.Name = "LabelNameSource";
            this.LabelNameSource.Size = new System.Drawing.Size(72, 13);
            this.LabelNameSource.TabIndex = 2;
            this.LabelNameSource.Text = "Name Source";
            // 
            // ComboBoxNameSource
            // 
            this.ComboBoxNameSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxNameSource.FormattingEnabled = true;
            this.ComboBoxNameSource.Items.AddRange(new object[] {
            "OmniSport",
            "DisplayLink"});
            this.ComboBoxNameSource.Location = new System.Drawing.Point(110, 39);
            this.ComboBoxNameSource.Name = "ComboBoxNameSource";
            this.ComboBoxNameSource.Size = new System.Drawing.Size(130, 21);
            this.ComboBoxNameSource.TabIndex = 3;
            // 
            // LabelRecordSource
            // 
            this.LabelRecordSource.AutoSize = true;
            this.LabelRecordSource.Location = new System.Drawing.Point(12, 69);
            this.LabelRecordSource.Name = "LabelRecordSource";
            this.LabelRecordSource.Size = new System.Drawing.Size(79, 13);
            this.LabelRecordSource.TabIndex = 4;
            this.LabelRecordSource.Text = "Record Source";
            // 
            // ComboBoxRecordSource
            // 
            this.ComboBoxRecordSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRecordSource.FormattingEnabled = true;
            this.ComboBoxRecordSource.Items.AddRange(new object[] {
            "OmniSport",
            "DisplayLink"});
            this.ComboBoxRecordSource.Location = new System.Drawing.Point(110, 66);
            this.ComboBoxRecordSource.Name = "ComboBoxRecordSource";
            this.ComboBoxRecordSource.Size = new System.Drawing.Size(130, 21);
            this.ComboBoxRecordSource.TabIndex = 5;
            // 
            // CheckBoxRunningTimeInLanes
            // 
            this.CheckBoxRunningTimeInLanes.AutoSize = true;
            this.CheckBoxRunningTimeInLanes.Location = new System.Drawing.Point(15, 97);
            this.CheckBoxRunningTimeInLanes.Name = "CheckBoxRunningTimeInLanes";
            this.CheckBoxRunningTimeInLanes.Size = new System.Drawing.Size(175, 17);
            this.CheckBoxRunningTimeInLanes.TabIndex = 6;
            this.CheckBoxRunningTimeInLanes.Text = "Show Running Time in Lanes";
            this.CheckBoxRunningTimeInLanes.UseVisualStyleBackColor = true;
            // 
            // CheckBoxLoggingEnabled
            // 
            this.CheckBoxLoggingEnabled.AutoSize = true;
            this.CheckBoxLoggingEnabled.Location = new System.Drawing.Point(15, 120);
            this.CheckBoxLoggingEnabled.Name = "CheckBoxLoggingEnabled";
            this.CheckBoxLoggingEnabled.Size = new System.Drawing.Size(101, 17);
            this.CheckBoxLoggingEnabled.TabIndex = 7;
            this.CheckBoxLoggingEnabled.Text = "Enable Logging";
            this.CheckBoxLoggingEnabled.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(84, 150);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 8;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(165, 150);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 9;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // Form_DakRtdPortConfig
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(252, 185);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.CheckBoxLoggingEnabled);
            this.Controls.Add(this.CheckBoxRunningTimeInLanes);
            this.Controls.Add(this.ComboBoxRecordSource);
            this.Controls.Add(this.LabelRecordSource);
            this.Controls.Add(this.ComboBoxNameSource);
            this.Controls.Add(this.LabelNameSource);
            this.Controls.Add(this.ComboBoxOmniSport);
            this.Controls.Add(this.LabelOmniSport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_DakRtdPortConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DAK RTD Port";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LabelOmniSport;
        internal System.Windows.Forms.ComboBox ComboBoxOmniSport;
        private System.Windows.Forms.Label LabelNameSource;
        internal System.Windows.Forms.ComboBox ComboBoxNameSource;
        private System.Windows.Forms.Label LabelRecordSource;
        internal System.Windows.Forms.ComboBox ComboBoxRecordSource;
        internal System.Windows.Forms.CheckBox CheckBoxRunningTimeInLanes;
        internal System.Windows.Forms.CheckBox CheckBoxLoggingEnabled;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
