namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    internal partial class Form_ScoresResultOptions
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
            this.LabelDisplayTime = new System.Windows.Forms.Label();
            this.NumericDisplayTime = new System.Windows.Forms.NumericUpDown();
            this.LabelDisplayMode = new System.Windows.Forms.Label();
            this.ComboBoxDisplayMode = new System.Windows.Forms.ComboBox();
            this.LabelCutOff = new System.Windows.Forms.Label();
            this.NumericCutOff = new System.Windows.Forms.NumericUpDown();
            this.LabelItemCount = new System.Windows.Forms.Label();
            this.NumericItemCount = new System.Windows.Forms.NumericUpDown();
            this.LabelNameFormat = new System.Windows.Forms.Label();
            this.ComboBoxNameFormat = new System.Windows.Forms.ComboBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NumericDisplayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericCutOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericItemCount)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelDisplayTime
            // 
            this.LabelDisplayTime.AutoSize = true;
            this.LabelDisplayTime.Location = new System.Drawing.Point(12, 15);
            this.LabelDisplayTime.Name = "LabelDisplayTime";
            this.LabelDisplayTime.Size = new System.Drawing.Size(120, 13);
            this.LabelDisplayTime.TabIndex = 0;
            this.LabelDisplayTime.Text = "Display Time (seconds)";
            // 
            // NumericDisplayTime
            // 
            this.NumericDisplayTime.DecimalPlaces = 1;
            this.NumericDisplayTime.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NumericDisplayTime.Location = new System.Drawing.Point(150, 13);
            this.NumericDisplayTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.NumericDisplayTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NumericDisplayTime.Name = "NumericDisplayTime";
            this.NumericDisplayTime.Size = new System.Drawing.Size(60, 20);
            this.NumericDisplayTime.TabIndex = 1;
            this.NumericDisplayTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // LabelDisplayMode
            // 
            this.LabelDisplayMode.AutoSize = true;
            this.LabelDisplayMode.Location = new System.Drawing.Point(12, 42);
            this.LabelDisplayMode.Name = "LabelDisplayMode";
            this.LabelDisplayMode.Size = new System.Drawing.Size(71, 13);
            this.LabelDisplayMode.TabIndex = 2;
            this.LabelDisplayMode.Text = "Display Mode";
            // 
            // ComboBoxDisplayMode
            // 
            this.ComboBoxDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDisplayMode.FormattingEnabled = true;
            this.ComboBoxDisplayMode.Items.AddRange(new object[] {
            "Scroll",
            "Page"});
            this.ComboBoxDisplayMode.Location = new System.Drawing.Point(150, 39);
            this.ComboBoxDisplayMode.Name = "ComboBoxDisplayMode";
            this.ComboBoxDisplayMode.Size = new System.Drawing.Size(120, 21);
            this.ComboBoxDisplayMode.TabIndex = 3;
            // 
            // LabelCutOff
            // 
            this.LabelCutOff.AutoSize = true;
            this.LabelCutOff.Location = new System.Drawing.Point(12, 69);
            this.LabelCutOff.Name = "LabelCutOff";
            this.LabelCutOff.Size = new System.Drawing.Size(107, 13);
            this.LabelCutOff.TabIndex = 4;
            this.LabelCutOff.Text = "Cut Off (0 = show all)";
            // 
            // NumericCutOff
            // 
            this.NumericCutOff.Location = new System.Drawing.Point(150, 67);
            this.NumericCutOff.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NumericCutOff.Name = "NumericCutOff";
            this.NumericCutOff.Size = new System.Drawing.Size(60, 20);
            this.NumericCutOff.TabIndex = 5;
            // 
            // LabelItemCount
            // 
            this.LabelItemCount.AutoSize = true;
            this.LabelItemCount.Location = new System.Drawing.Point(12, 95);
            this.LabelItemCount.Name = "LabelItemCount";
            this.LabelItemCount.Size = new System.Drawing.Size(87, 13);
            this.LabelItemCount.TabIndex = 6;
            this.LabelItemCount.Text = "Items Per Frame";
            // 
            // NumericItemCount
            // 
            this.NumericItemCount.Location = new System.Drawing.Point(150, 93);
            this.NumericItemCount.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NumericItemCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericItemCount.Name = "NumericItemCount";
            this.NumericItemCount.Size = new System.Drawing.Size(60, 20);
            this.NumericItemCount.TabIndex = 7;
            this.NumericItemCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelNameFormat
            // 
            this.LabelNameFormat.AutoSize = true;
            this.LabelNameFormat.Location = new System.Drawing.Point(12, 122);
            this.LabelNameFormat.Name = "LabelNameFormat";
            this.LabelNameFormat.Size = new System.Drawing.Size(70, 13);
            this.LabelNameFormat.TabIndex = 8;
            this.LabelNameFormat.Text = "Name Format";
            // 
            // ComboBoxNameFormat
            // 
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
            this.ComboBoxNameFormat.Location = new System.Drawing.Point(150, 119);
            this.ComboBoxNameFormat.Name = "ComboBoxNameFormat";
            this.ComboBoxNameFormat.Size = new System.Drawing.Size(213, 21);
            this.ComboBoxNameFormat.TabIndex = 9;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(207, 156);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 10;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(288, 156);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 11;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // Form_ScoresResultOptions
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(377, 191);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ComboBoxNameFormat);
            this.Controls.Add(this.LabelNameFormat);
            this.Controls.Add(this.NumericItemCount);
            this.Controls.Add(this.LabelItemCount);
            this.Controls.Add(this.NumericCutOff);
            this.Controls.Add(this.LabelCutOff);
            this.Controls.Add(this.ComboBoxDisplayMode);
            this.Controls.Add(this.LabelDisplayMode);
            this.Controls.Add(this.NumericDisplayTime);
            this.Controls.Add(this.LabelDisplayTime);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ScoresResultOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Display Options";
            ((System.ComponentModel.ISupportInitialize)(this.NumericDisplayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericCutOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericItemCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LabelDisplayTime;
        internal System.Windows.Forms.NumericUpDown NumericDisplayTime;
        private System.Windows.Forms.Label LabelDisplayMode;
        internal System.Windows.Forms.ComboBox ComboBoxDisplayMode;
        private System.Windows.Forms.Label LabelCutOff;
        internal System.Windows.Forms.NumericUpDown NumericCutOff;
        private System.Windows.Forms.Label LabelItemCount;
        internal System.Windows.Forms.NumericUpDown NumericItemCount;
        private System.Windows.Forms.Label LabelNameFormat;
        internal System.Windows.Forms.ComboBox ComboBoxNameFormat;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
