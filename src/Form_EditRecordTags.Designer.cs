namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    partial class Form_EditRecordTags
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
            this.LabelRecord1 = new System.Windows.Forms.Label();
            this.TextBoxRecord1 = new System.Windows.Forms.TextBox();
            this.LabelRecord2 = new System.Windows.Forms.Label();
            this.TextBoxRecord2 = new System.Windows.Forms.TextBox();
            this.LabelRecord3 = new System.Windows.Forms.Label();
            this.TextBoxRecord3 = new System.Windows.Forms.TextBox();
            this.LabelRecord4 = new System.Windows.Forms.Label();
            this.TextBoxRecord4 = new System.Windows.Forms.TextBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelRecord1
            // 
            this.LabelRecord1.AutoSize = true;
            this.LabelRecord1.Location = new System.Drawing.Point(12, 15);
            this.LabelRecord1.Name = "LabelRecord1";
            this.LabelRecord1.Size = new System.Drawing.Size(51, 13);
            this.LabelRecord1.TabIndex = 0;
            this.LabelRecord1.Text = "Record 1";
            // 
            // TextBoxRecord1
            // 
            this.TextBoxRecord1.Location = new System.Drawing.Point(80, 12);
            this.TextBoxRecord1.Name = "TextBoxRecord1";
            this.TextBoxRecord1.Size = new System.Drawing.Size(160, 20);
            this.TextBoxRecord1.TabIndex = 1;
            // 
            // LabelRecord2
            // 
            this.LabelRecord2.AutoSize = true;
            this.LabelRecord2.Location = new System.Drawing.Point(12, 42);
            this.LabelRecord2.Name = "LabelRecord2";
            this.LabelRecord2.Size = new System.Drawing.Size(51, 13);
            this.LabelRecord2.TabIndex = 2;
            this.LabelRecord2.Text = "Record 2";
            // 
            // TextBoxRecord2
            // 
            this.TextBoxRecord2.Location = new System.Drawing.Point(80, 39);
            this.TextBoxRecord2.Name = "TextBoxRecord2";
            this.TextBoxRecord2.Size = new System.Drawing.Size(160, 20);
            this.TextBoxRecord2.TabIndex = 3;
            // 
            // LabelRecord3
            // 
            this.LabelRecord3.AutoSize = true;
            this.LabelRecord3.Location = new System.Drawing.Point(12, 69);
            this.LabelRecord3.Name = "LabelRecord3";
            this.LabelRecord3.Size = new System.Drawing.Size(51, 13);
            this.LabelRecord3.TabIndex = 4;
            this.LabelRecord3.Text = "Record 3";
            // 
            // TextBoxRecord3
            // 
            this.TextBoxRecord3.Location = new System.Drawing.Point(80, 66);
            this.TextBoxRecord3.Name = "TextBoxRecord3";
            this.TextBoxRecord3.Size = new System.Drawing.Size(160, 20);
            this.TextBoxRecord3.TabIndex = 5;
            // 
            // LabelRecord4
            // 
            this.LabelRecord4.AutoSize = true;
            this.LabelRecord4.Location = new System.Drawing.Point(12, 96);
            this.LabelRecord4.Name = "LabelRecord4";
            this.LabelRecord4.Size = new System.Drawing.Size(51, 13);
            this.LabelRecord4.TabIndex = 6;
            this.LabelRecord4.Text = "Record 4";
            // 
            // TextBoxRecord4
            // 
            this.TextBoxRecord4.Location = new System.Drawing.Point(80, 93);
            this.TextBoxRecord4.Name = "TextBoxRecord4";
            this.TextBoxRecord4.Size = new System.Drawing.Size(160, 20);
            this.TextBoxRecord4.TabIndex = 7;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(84, 123);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 8;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(165, 123);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 9;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // Form_EditRecordTags
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(252, 158);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.TextBoxRecord4);
            this.Controls.Add(this.LabelRecord4);
            this.Controls.Add(this.TextBoxRecord3);
            this.Controls.Add(this.LabelRecord3);
            this.Controls.Add(this.TextBoxRecord2);
            this.Controls.Add(this.LabelRecord2);
            this.Controls.Add(this.TextBoxRecord1);
            this.Controls.Add(this.LabelRecord1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_EditRecordTags";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Record Tags";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LabelRecord1;
        internal System.Windows.Forms.TextBox TextBoxRecord1;
        private System.Windows.Forms.Label LabelRecord2;
        internal System.Windows.Forms.TextBox TextBoxRecord2;
        private System.Windows.Forms.Label LabelRecord3;
        internal System.Windows.Forms.TextBox TextBoxRecord3;
        private System.Windows.Forms.Label LabelRecord4;
        internal System.Windows.Forms.TextBox TextBoxRecord4;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
