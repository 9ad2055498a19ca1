using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    partial class Form_Polo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, so managed objects must
            // not be touched; components stays null unless the designer creates a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the base form still releases its window handle.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Polo));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TextBoxBlue1 = new System.Windows.Forms.TextBox();
            this.TextBoxWhite1 = new System.Windows.Forms.TextBox();
            this.ButtonSaveAndSend = new System.Windows.Forms.Button();
            this.GroupTeamsTimer1 = new System.Windows.Forms.GroupBox();
            this.ButtonClear1 = new System.Windows.Forms.Button();
            this.GroupTeamsTimer2 = new System.Windows.Forms.GroupBox();
            this.ButtonClear2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TextBoxWhite2 = new System.Windows.Forms.TextBox();
            this.TextBoxBlue2 = new System.Windows.Forms.TextBox();
            this.GroupTeamsTimer3 = new System.Windows.Forms.GroupBox();
            this.ButtonClear3 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TextBoxWhite3 = new System.Windows.Forms.TextBox();
            this.TextBoxBlue3 = new System.Windows.Forms.TextBox();
            this.GroupTeamsTimer4 = new System.Windows.Forms.GroupBox();
            this.ButtonClear4 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TextBoxWhite4 = new System.Windows.Forms.TextBox();
            this.TextBoxBlue4 = new System.Windows.Forms.TextBox();
            this.ButtonClearAll = new System.Windows.Forms.Button();
            this.GroupTeamsTimer1.SuspendLayout();
            this.GroupTeamsTimer2.SuspendLayout();
            this.GroupTeamsTimer3.SuspendLayout();
            this.GroupTeamsTimer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Blue Team Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "White Team Name:";
            // 
            // TextBoxBlue1
            // 
            this.TextBoxBlue1.Location = new System.Drawing.Point(128, 19);
            this.TextBoxBlue1.Name = "TextBoxBlue1";
            this.TextBoxBlue1.Size = new System.Drawing.Size(139, 20);
            this.TextBoxBlue1.TabIndex = 2;
            // 
            // TextBoxWhite1
            // 
            this.TextBoxWhite1.Location = new System.Drawing.Point(128, 49);
            this.TextBoxWhite1.Name = "TextBoxWhite1";
            this.TextBoxWhite1.Size = new System.Drawing.Size(139, 20);
            this.TextBoxWhite1.TabIndex = 3;
            // 
            // ButtonSaveAndSend
            // 
            this.ButtonSaveAndSend.Location = new System.Drawing.Point(470, 238);
            this.ButtonSaveAndSend.Name = "ButtonSaveAndSend";
            this.ButtonSaveAndSend.Size = new System.Drawing.Size(91, 23);
            this.ButtonSaveAndSend.TabIndex = 4;
            this.ButtonSaveAndSend.Text = "Save and Send";
            this.ButtonSaveAndSend.UseVisualStyleBackColor = true;
            this.ButtonSaveAndSend.Click += new System.EventHandler(this.ButtonSaveAndSend_Click);
            // 
            // GroupTeamsTimer1
            // 
            this.GroupTeamsTimer1.Controls.Add(this.ButtonClear1);
            this.GroupTeamsTimer1.Controls.Add(this.label1);
            this.GroupTeamsTimer1.Controls.Add(this.label2);
            this.GroupTeamsTimer1.Controls.Add(this.TextBoxWhite1);
            this.GroupTeamsTimer1.Controls.Add(this.TextBoxBlue1);
            this.GroupTeamsTimer1.Location = new System.Drawing.Point(7, 12);
            this.GroupTeamsTimer1.Name = "GroupTeamsTimer1";
            this.GroupTeamsTimer1.Size = new System.Drawing.Size(274, 107);
            this.GroupTeamsTimer1.TabIndex = 5;
            this.GroupTeamsTimer1.TabStop = false;
            this.GroupTeamsTimer1.Text = "WELVANIX Timer #1";
            // 
            // ButtonClear1
            // 
            this.ButtonClear1.Location = new System.Drawing.Point(193, 75);
            this.ButtonClear1.Name = "ButtonClear1";
            this.ButtonClear1.Size = new System.Drawing.Size(75, 23);
            this.ButtonClear1.TabIndex = 4;
            this.ButtonClear1.Text = "Clear";
            this.ButtonClear1.UseVisualStyleBackColor = true;
            this.ButtonClear1.Click += new System.EventHandler(this.ButtonClear1_Click);
            // 
            // GroupTeamsTimer2
            // 
            this.GroupTeamsTimer2.Controls.Add(this.ButtonClear2);
            this.GroupTeamsTimer2.Controls.Add(this.label3);
            this.GroupTeamsTimer2.Controls.Add(this.label4);
            this.GroupTeamsTimer2.Controls.Add(this.TextBoxWhite2);
            this.GroupTeamsTimer2.Controls.Add(this.TextBoxBlue2);
            this.GroupTeamsTimer2.Location = new System.Drawing.Point(287, 12);
            this.GroupTeamsTimer2.Name = "GroupTeamsTimer2";
            this.GroupTeamsTimer2.Size = new System.Drawing.Size(274, 107);
            this.GroupTeamsTimer2.TabIndex = 6;
            this.GroupTeamsTimer2.TabStop = false;
            this.GroupTeamsTimer2.Text = "WELVANIX Timer #2";
            // 
            // ButtonClear2
            // 
            this.ButtonClear2.Location = new System.Drawing.Point(193, 75);
            this.ButtonClear2.Name = "ButtonClear2";
            this.ButtonClear2.Size = new System.Drawing.Size(75, 23);
            this.ButtonClear2.TabIndex = 5;
            this.ButtonClear2.Text = "Clear";
            this.ButtonClear2.UseVisualStyleBackColor = true;
            this.ButtonClear2.Click += new System.EventHandler(this.ButtonClear2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Blue Team Name:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "White Team Name:";
            // 
            // TextBoxWhite2
            // 
            this.TextBoxWhite2.Location = new System.Drawing.Point(128, 49);
            this.TextBoxWhite2.Name = "TextBoxWhite2";
            this.TextBoxWhite2.Size = new System.Drawing.Size(139, 20);
            this.TextBoxWhite2.TabIndex = 3;
            // 
            // TextBoxBlue2
            // 
            this.TextBoxBlue2.Location = new System.Drawing.Point(128, 19);
            this.TextBoxBlue2.Name = "TextBoxBlue2";
            this.TextBoxBlue2.Size = new System.Drawing.Size(139, 20);
            this.TextBoxBlue2.TabIndex = 2;
            // 
            // GroupTeamsTimer3
            // 
            this.GroupTeamsTimer3.Controls.Add(this.ButtonClear3);
            this.GroupTeamsTimer3.Controls.Add(this.label5);
            this.GroupTeamsTimer3.Controls.Add(this.label6);
            this.GroupTeamsTimer3.Controls.Add(this.TextBoxWhite3);
            this.GroupTeamsTimer3.Controls.Add(this.TextBoxBlue3);
            this.GroupTeamsTimer3.Location = new System.Drawing.Point(7, 125);
            this.GroupTeamsTimer3.Name = "GroupTeamsTimer3";
            this.GroupTeamsTimer3.Size = new System.Drawing.Size(274, 107);
            this.GroupTeamsTimer3.TabIndex = 7;
            this.GroupTeamsTimer3.TabStop = false;
            this.GroupTeamsTimer3.Text = "WELVANIX Timer #3";
            // 
            // ButtonClear3
            // 
            this.ButtonClear3.Location = new System.Drawing.Point(193, 75);
            this.ButtonClear3.Name = "ButtonClear3";
            this.ButtonClear3.Size = new System.Drawing.Size(75, 23);
            this.ButtonClear3.TabIndex = 5;
            this.ButtonClear3.Text = "Clear";
            this.ButtonClear3.UseVisualStyleBackColor = true;
            this.ButtonClear3.Click += new System.EventHandler(this.ButtonClear3_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Blue Team Name:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "White Team Name:";
            // 
            // TextBoxWhite3
            // 
            this.TextBoxWhite3.Location = new System.Drawing.Point(128, 49);
            this.TextBoxWhite3.Name = "TextBoxWhite3";
            this.TextBoxWhite3.Size = new System.Drawing.Size(139, 20);
            this.TextBoxWhite3.TabIndex = 3;
            // 
            // TextBoxBlue3
            // 
            this.TextBoxBlue3.Location = new System.Drawing.Point(128, 19);
            this.TextBoxBlue3.Name = "TextBoxBlue3";
            this.TextBoxBlue3.Size = new System.Drawing.Size(139, 20);
            this.TextBoxBlue3.TabIndex = 2;
            // 
            // GroupTeamsTimer4
            // 
            this.GroupTeamsTimer4.Controls.Add(this.ButtonClear4);
            this.GroupTeamsTimer4.Controls.Add(this.label7);
            this.GroupTeamsTimer4.Controls.Add(this.label8);
            this.GroupTeamsTimer4.Controls.Add(this.TextBoxWhite4);
            this.GroupTeamsTimer4.Controls.Add(this.TextBoxBlue4);
            this.GroupTeamsTimer4.Location = new System.Drawing.Point(287, 125);
            this.GroupTeamsTimer4.Name = "GroupTeamsTimer4";
            this.GroupTeamsTimer4.Size = new System.Drawing.Size(274, 107);
            this.GroupTeamsTimer4.TabIndex = 8;
            this.GroupTeamsTimer4.TabStop = false;
            this.GroupTeamsTimer4.Text = "WELVANIX Timer #4";
            // 
            // ButtonClear4
            // 
            this.ButtonClear4.Location = new System.Drawing.Point(192, 75);
            this.ButtonClear4.Name = "ButtonClear4";
            this.ButtonClear4.Size = new System.Drawing.Size(75, 23);
            this.ButtonClear4.TabIndex = 6;
            this.ButtonClear4.Text = "Clear";
            this.ButtonClear4.UseVisualStyleBackColor = true;
            this.ButtonClear4.Click += new System.EventHandler(this.ButtonClear4_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Blue Team Name:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "White Team Name:";
            // 
            // TextBoxWhite4
            // 
            this.TextBoxWhite4.Location = new System.Drawing.Point(128, 49);
            this.TextBoxWhite4.Name = "TextBoxWhite4";
            this.TextBoxWhite4.Size = new System.Drawing.Size(139, 20);
            this.TextBoxWhite4.TabIndex = 3;
            // 
            // TextBoxBlue4
            // 
            this.TextBoxBlue4.Location = new System.Drawing.Point(128, 19);
            this.TextBoxBlue4.Name = "TextBoxBlue4";
            this.TextBoxBlue4.Size = new System.Drawing.Size(139, 20);
            this.TextBoxBlue4.TabIndex = 2;
            // 
            // ButtonClearAll
            // 
            this.ButtonClearAll.Location = new System.Drawing.Point(389, 238);
            this.ButtonClearAll.Name = "ButtonClearAll";
            this.ButtonClearAll.Size = new System.Drawing.Size(75, 23);
            this.ButtonClearAll.TabIndex = 9;
            this.ButtonClearAll.Text = "Clear All";
            this.ButtonClearAll.UseVisualStyleBackColor = true;
            this.ButtonClearAll.Click += new System.EventHandler(this.ButtonClearAll_Click);
            // 
            // Form_Polo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 401);
            this.Controls.Add(this.ButtonClearAll);
            this.Controls.Add(this.GroupTeamsTimer4);
            this.Controls.Add(this.GroupTeamsTimer3);
            this.Controls.Add(this.GroupTeamsTimer2);
            this.Controls.Add(this.GroupTeamsTimer1);
            this.Controls.Add(this.ButtonSaveAndSend);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Polo";
            this.Text = "Water Polo";
            this.Load += new System.EventHandler(this.Form_Polo_Load);
            this.GroupTeamsTimer1.ResumeLayout(false);
            this.GroupTeamsTimer1.PerformLayout();
            this.GroupTeamsTimer2.ResumeLayout(false);
            this.GroupTeamsTimer2.PerformLayout();
            this.GroupTeamsTimer3.ResumeLayout(false);
            this.GroupTeamsTimer3.PerformLayout();
            this.GroupTeamsTimer4.ResumeLayout(false);
            this.GroupTeamsTimer4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label label1;
        private Label label2;
        /// <summary>
        /// The digit N maps to PoloData.Teams[N-1] and scoreboardInputs[N-1]; Blue is index 0 and
        /// White is index 1.
        /// </summary>
        private TextBox TextBoxBlue1;
        private TextBox TextBoxWhite1;
        private Button ButtonSaveAndSend;
        private GroupBox GroupTeamsTimer1;
        private GroupBox GroupTeamsTimer2;
        private Label label3;
        private Label label4;
        private TextBox TextBoxWhite2;
        private TextBox TextBoxBlue2;
        private GroupBox GroupTeamsTimer3;
        private Label label5;
        private Label label6;
        private TextBox TextBoxWhite3;
        private TextBox TextBoxBlue3;
        private GroupBox GroupTeamsTimer4;
        private Label label7;
        private Label label8;
        private TextBox TextBoxWhite4;
        private TextBox TextBoxBlue4;
        private Button ButtonClear1;
        private Button ButtonClear2;
        private Button ButtonClear3;
        private Button ButtonClear4;
        private Button ButtonClearAll;
    }
}
