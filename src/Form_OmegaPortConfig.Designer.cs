namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    partial class Form_OmegaPortConfig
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
            this.LabelBaudRate = new System.Windows.Forms.Label();
            this.ComboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.LabelDataBits = new System.Windows.Forms.Label();
            this.ComboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.LabelParity = new System.Windows.Forms.Label();
            this.ComboBoxParity = new System.Windows.Forms.ComboBox();
            this.LabelStopBits = new System.Windows.Forms.Label();
            this.ComboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.LabelInputMode = new System.Windows.Forms.Label();
            this.ComboBoxInputMode = new System.Windows.Forms.ComboBox();
            this.LabelRaceOutput = new System.Windows.Forms.Label();
            this.ComboBoxRaceOutput = new System.Windows.Forms.ComboBox();
            this.CheckBoxLoggingEnabled = new System.Windows.Forms.CheckBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelBaudRate
            // 
            this.LabelBaudRate.AutoSize = true;
            this.LabelBaudRate.Location = new System.Drawing.Point(12, 15);
            this.LabelBaudRate.Name = "LabelBaudRate";
            this.LabelBaudRate.Size = new System.Drawing.Size(58, 13);
            this.LabelBaudRate.TabIndex = 0;
            this.LabelBaudRate.Text = "Baud Rate";
            // 
            // ComboBoxBaudRate
            // 
            this.ComboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxBaudRate.FormattingEnabled = true;
            this.ComboBoxBaudRate.Items.AddRange(new object[] {
            ((object)(1200)),
            ((object)(2400)),
            ((object)(4800)),
            ((object)(9600)),
            ((object)(19200)),
            ((object)(38400)),
            ((object)(57600)),
            
            ((object)(115200))});
            this.ComboBoxBaudRate.Location = new System.Drawing.Point(110, 12);
            this.ComboBoxBaudRate.Name = "ComboBoxBaudRate";
            this.ComboBoxBaudRate.Size = new System.Drawing.Size(130, 21);
            this.ComboBoxBaudRate.TabIndex = 1;
            // 
            // LabelDataBits
            // 
            this.LabelDataBits.AutoSize = true;
            this.LabelDataBits.Location = new System.Drawing.Point(12, 42);
            this.LabelDataBits.Name = "LabelDataBits";
            this.LabelDataBits.Size = new System.Drawing.Size(50, 13);
            this.LabelDataBits.TabIndex = 2;
            this.LabelDataBits.Text = "Data Bits";
            // 
            // ComboBoxDataBits
            // 
            this.ComboBoxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDataBits.FormattingEnabled = true;
            this.ComboBoxDataBits.Items.AddRange(new object[] {
            ((object)(7)),
            ((object)(8))});
            this.ComboBoxDataBits.Location = new System.Drawing.Point(110, 39);
            this.ComboBoxDataBits.Name = "ComboBoxDataBits";
            this.ComboBoxDataBits.Size = new System.Drawing.Size(130, 21);
            this.ComboBoxDataBits.TabIndex = 3;
            // 
            // LabelParity
            // 
            this.LabelParity.AutoSize = true;
            this.LabelParity.Location = new System.Drawing.Point(12, 69);
            this.LabelParity.Name = "LabelParity";
            this.LabelParity.Size = new System.Drawing.Size(33, 13);
            this.LabelParity.TabIndex = 4;
            this.LabelParity.Text = "Parity";
            // 
            // ComboBoxParity
            // 
            this.ComboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxParity.FormattingEnabled = true;
            this.ComboBoxParity.Items.AddRange(new object[] {
            System.IO.Ports.Parity.None,
            System.IO.Ports.Parity.Odd,
            System.IO.Ports.Parity.Even,
            System.IO.Ports.Parity.Mark,
            System.IO.Ports.Parity.Space});
            this.ComboBoxParity.Location = new System.Drawing.Point(110, 66);
            this.ComboBoxParity.Name = "ComboBoxParity";
            this.ComboBoxParity.Size = new System.Drawing.Size(130, 21);
            this.ComboBoxParity.TabIndex = 5;
            // 
            // LabelStopBits
            // 
            this.LabelStopBits.AutoSize = true;
            this.LabelStopBits.Location = new System.Drawing.Point(12, 96);
            this.LabelStopBits.Name = "LabelStopBits";
            this.LabelStopBits.Size = new System.Drawing.Size(49, 13);
            this.LabelStopBits.TabIndex = 6;
            this.LabelStopBits.Text = "Stop Bits";
            // 
            // ComboBoxStopBits
            // 
            this.ComboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxStopBits.FormattingEnabled = true;
            this.ComboBoxStopBits.Items.AddRange(new object[] {
            System.IO.Ports.StopBits.One,
            System.IO.Ports.StopBits.OnePointFive,
            System.IO.Ports.StopBits.Two});
            this.ComboBoxStopBits.Location = new System.Drawing.Point(110, 93);
            this.ComboBoxStopBits.Name = "ComboBoxStopBits";
            this.ComboBoxStopBits.Size = new System.Drawing.Size(130, 21);
            this.ComboBoxStopBits.TabIndex = 7;
            // 
            // LabelInputMode
            // 
            this.LabelInputMode.AutoSize = true;
            this.LabelInputMode.Location = new System.Drawing.Point(12, 123);
            this.LabelInputMode.Name = "LabelInputMode";
            this.LabelInputMode.Size = new System.Drawing.Size(61, 13);
            this.LabelInputMode.TabIndex = 8;
            this.LabelInputMode.Text = "Input Mode";
            // 
            // ComboBoxInputMode
            // 
            this.ComboBoxInputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxInputMode.FormattingEnabled = true;
            this.ComboBoxInputMode.Items.AddRange(new object[] {
            "Lane Order",
            "Rank Order"});
            this.ComboBoxInputMode.Location = new System.Drawing.Point(110, 120);
            this.ComboBoxInputMode.Name = "ComboBoxInputMode";
            this.ComboBoxInputMode.Size = new System.Drawing.Size(130, 21);
            this.ComboBoxInputMode.TabIndex = 9;
            // 
            // LabelRaceOutput
            // 
            this.LabelRaceOutput.AutoSize = true;
            this.LabelRaceOutput.Location = new System.Drawing.Point(12, 150);
            this.LabelRaceOutput.Name = "LabelRaceOutput";
            this.LabelRaceOutput.Size = new System.Drawing.Size(68, 13);
            this.LabelRaceOutput.TabIndex = 10;
            this.LabelRaceOutput.Text = "Race Output";
            // 
            // ComboBoxRaceOutput
            // 
            this.ComboBoxRaceOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRaceOutput.FormattingEnabled = true;
            this.ComboBoxRaceOutput.Items.AddRange(new object[] {
            "Lane Order",
            "Rank Order"});
            this.ComboBoxRaceOutput.Location = new System.Drawing.Point(110, 147);
            this.ComboBoxRaceOutput.Name = "ComboBoxRaceOutput";
            this.ComboBoxRaceOutput.Size = new System.Drawing.Size(130, 21);
            this.ComboBoxRaceOutput.TabIndex = 11;
            // 
            // CheckBoxLoggingEnabled
            // 
            this.CheckBoxLoggingEnabled.AutoSize = true;
            this.CheckBoxLoggingEnabled.Location = new System.Drawing.Point(15, 178);
            this.CheckBoxLoggingEnabled.Name = "CheckBoxLoggingEnabled";
            this.CheckBoxLoggingEnabled.Size = new System.Drawing.Size(101, 17);
            this.CheckBoxLoggingEnabled.TabIndex = 12;
            this.CheckBoxLoggingEnabled.Text = "Enable Logging";
            this.CheckBoxLoggingEnabled.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(84, 208);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 13;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(165, 208);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 14;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // Form_OmegaPortConfig
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(252, 243);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.CheckBoxLoggingEnabled);
            this.Controls.Add(this.ComboBoxRaceOutput);
            this.Controls.Add(this.LabelRaceOutput);
            this.Controls.Add(this.ComboBoxInputMode);
            this.Controls.Add(this.LabelInputMode);
            this.Controls.Add(this.ComboBoxStopBits);
            this.Controls.Add(this.LabelStopBits);
            this.Controls.Add(this.ComboBoxParity);
            this.Controls.Add(this.LabelParity);
            this.Controls.Add(this.ComboBoxDataBits);
            this.Controls.Add(this.LabelDataBits);
            this.Controls.Add(this.ComboBoxBaudRate);
            this.Controls.Add(this.LabelBaudRate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_OmegaPortConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Galactica Port";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LabelBaudRate;
        internal System.Windows.Forms.ComboBox ComboBoxBaudRate;
        private System.Windows.Forms.Label LabelDataBits;
        internal System.Windows.Forms.ComboBox ComboBoxDataBits;
        private System.Windows.Forms.Label LabelParity;
        internal System.Windows.Forms.ComboBox ComboBoxParity;
        private System.Windows.Forms.Label LabelStopBits;
        internal System.Windows.Forms.ComboBox ComboBoxStopBits;
        private System.Windows.Forms.Label LabelInputMode;
        internal System.Windows.Forms.ComboBox ComboBoxInputMode;
        private System.Windows.Forms.Label LabelRaceOutput;
        internal System.Windows.Forms.ComboBox ComboBoxRaceOutput;
        internal System.Windows.Forms.CheckBox CheckBoxLoggingEnabled;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
