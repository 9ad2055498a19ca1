namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    partial class OptionPanel_General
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ButtonConfig5 = new System.Windows.Forms.Button();
            this.ButtonConfig4 = new System.Windows.Forms.Button();
            this.ButtonConfig3 = new System.Windows.Forms.Button();
            this.ButtonConfig2 = new System.Windows.Forms.Button();
            this.ButtonConfig1 = new System.Windows.Forms.Button();
            this.ComboBoxProtocol5 = new System.Windows.Forms.ComboBox();
            this.ComboBoxProtocol4 = new System.Windows.Forms.ComboBox();
            this.ComboBoxProtocol3 = new System.Windows.Forms.ComboBox();
            this.ComboBoxProtocol2 = new System.Windows.Forms.ComboBox();
            this.ComboBoxProtocol1 = new System.Windows.Forms.ComboBox();
            this.ComboMeetMan = new System.Windows.Forms.ComboBox();
            this.LabelMeetMan = new System.Windows.Forms.Label();
            this.CheckboxMeetMan = new System.Windows.Forms.CheckBox();
            this.ComboTimer5 = new System.Windows.Forms.ComboBox();
            this.LabelTimer5 = new System.Windows.Forms.Label();
            this.CheckboxTimer5 = new System.Windows.Forms.CheckBox();
            this.ComboTimer4 = new System.Windows.Forms.ComboBox();
            this.LabelTimer4 = new System.Windows.Forms.Label();
            this.CheckboxTimer4 = new System.Windows.Forms.CheckBox();
            this.ComboTimer3 = new System.Windows.Forms.ComboBox();
            this.LabelTimer3 = new System.Windows.Forms.Label();
            this.CheckboxTimer3 = new System.Windows.Forms.CheckBox();
            this.ComboTimer2 = new System.Windows.Forms.ComboBox();
            this.LabelTimer2 = new System.Windows.Forms.Label();
            this.CheckboxTimer2 = new System.Windows.Forms.CheckBox();
            this.ComboTimer1 = new System.Windows.Forms.ComboBox();
            this.LabelTimer1 = new System.Windows.Forms.Label();
            this.CheckboxTimer1 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ButtonConfig5);
            this.groupBox1.Controls.Add(this.ButtonConfig4);
            this.groupBox1.Controls.Add(this.ButtonConfig3);
            this.groupBox1.Controls.Add(this.ButtonConfig2);
            this.groupBox1.Controls.Add(this.ButtonConfig1);
            this.groupBox1.Controls.Add(this.ComboBoxProtocol5);
            this.groupBox1.Controls.Add(this.ComboBoxProtocol4);
            this.groupBox1.Controls.Add(this.ComboBoxProtocol3);
            this.groupBox1.Controls.Add(this.ComboBoxProtocol2);
            this.groupBox1.Controls.Add(this.ComboBoxProtocol1);
            this.groupBox1.Controls.Add(this.ComboMeetMan);
            this.groupBox1.Controls.Add(this.LabelMeetMan);
            this.groupBox1.Controls.Add(this.CheckboxMeetMan);
            this.groupBox1.Controls.Add(this.ComboTimer5);
            this.groupBox1.Controls.Add(this.LabelTimer5);
            this.groupBox1.Controls.Add(this.CheckboxTimer5);
            this.groupBox1.Controls.Add(this.ComboTimer4);
            this.groupBox1.Controls.Add(this.LabelTimer4);
            this.groupBox1.Controls.Add(this.CheckboxTimer4);
            this.groupBox1.Controls.Add(this.ComboTimer3);
            this.groupBox1.Controls.Add(this.LabelTimer3);
            this.groupBox1.Controls.Add(this.CheckboxTimer3);
            this.groupBox1.Controls.Add(this.ComboTimer2);
            this.groupBox1.Controls.Add(this.LabelTimer2);
            this.groupBox1.Controls.Add(this.CheckboxTimer2);
            this.groupBox1.Controls.Add(this.ComboTimer1);
            this.groupBox1.Controls.Add(this.LabelTimer1);
            this.groupBox1.Controls.Add(this.CheckboxTimer1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(508, 200);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "4";
            this.groupBox1.Text = "Communication Ports";
            // 
            // ButtonConfig5
            // 
            this.ButtonConfig5.Enabled = false;
            this.ButtonConfig5.Location = new System.Drawing.Point(415, 127);
            this.ButtonConfig5.Name = "ButtonConfig5";
            this.ButtonConfig5.Size = new System.Drawing.Size(82, 23);
            this.ButtonConfig5.TabIndex = 39;
            this.ButtonConfig5.Tag = "5";
            this.ButtonConfig5.Text = "Configure Port";
            this.ButtonConfig5.UseVisualStyleBackColor = true;
            this.ButtonConfig5.Click += new System.EventHandler(this.ButtonConfig_Click);
            // 
            // ButtonConfig4
            // 
            this.ButtonConfig4.Enabled = false;
            this.ButtonConfig4.Location = new System.Drawing.Point(415, 100);
            this.ButtonConfig4.Name = "ButtonConfig4";
            this.ButtonConfig4.Size = new System.Drawing.Size(82, 23);
            this.ButtonConfig4.TabIndex = 38;
            this.ButtonConfig4.Tag = "4";
            this.ButtonConfig4.Text = "Configure Port";
            this.ButtonConfig4.UseVisualStyleBackColor = true;
            this.ButtonConfig4.Click += new System.EventHandler(this.ButtonConfig_Click);
            // 
            // ButtonConfig3
            // 
            this.ButtonConfig3.Enabled = false;
            this.ButtonConfig3.Location = new System.Drawing.Point(415, 73);
            this.ButtonConfig3.Name = "ButtonConfig3";
            this.ButtonConfig3.Size = new System.Drawing.Size(82, 23);
            this.ButtonConfig3.TabIndex = 37;
            this.ButtonConfig3.Tag = "3";
            this.ButtonConfig3.Text = "Configure Port";
            this.ButtonConfig3.UseVisualStyleBackColor = true;
            this.ButtonConfig3.Click += new System.EventHandler(this.ButtonConfig_Click);
            // 
            // ButtonConfig2
            // 
            this.ButtonConfig2.Enabled = false;
            this.ButtonConfig2.Location = new System.Drawing.Point(415, 46);
            this.ButtonConfig2.Name = "ButtonConfig2";
            this.ButtonConfig2.Size = new System.Drawing.Size(82, 23);
            this.ButtonConfig2.TabIndex = 36;
            this.ButtonConfig2.Tag = "2";
            this.ButtonConfig2.Text = "Configure Port";
            this.ButtonConfig2.UseVisualStyleBackColor = true;
            this.ButtonConfig2.Click += new System.EventHandler(this.ButtonConfig_Click);
            // 
            // ButtonConfig1
            // 
            this.ButtonConfig1.Enabled = false;
            this.ButtonConfig1.Location = new System.Drawing.Point(415, 19);
            this.ButtonConfig1.Name = "ButtonConfig1";
            this.ButtonConfig1.Size = new System.Drawing.Size(82, 23);
            this.ButtonConfig1.TabIndex = 35;
            this.ButtonConfig1.Tag = "1";
            this.ButtonConfig1.Text = "Configure Port";
            this.ButtonConfig1.UseVisualStyleBackColor = true;
            this.ButtonConfig1.Click += new System.EventHandler(this.ButtonConfig_Click);
            // 
            // ComboBoxProtocol5
            // 
            this.ComboBoxProtocol5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProtocol5.FormattingEnabled = true;
            this.ComboBoxProtocol5.Location = new System.Drawing.Point(331, 129);
            this.ComboBoxProtocol5.Name = "ComboBoxProtocol5";
            this.ComboBoxProtocol5.Size = new System.Drawing.Size(78, 21);
            this.ComboBoxProtocol5.TabIndex = 34;
            this.ComboBoxProtocol5.Tag = "5";
            this.ComboBoxProtocol5.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProtocol_SelectedIndexChanged);
            // 
            // ComboBoxProtocol4
            // 
            this.ComboBoxProtocol4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProtocol4.FormattingEnabled = true;
            this.ComboBoxProtocol4.Location = new System.Drawing.Point(331, 102);
            this.ComboBoxProtocol4.Name = "ComboBoxProtocol4";
            this.ComboBoxProtocol4.Size = new System.Drawing.Size(78, 21);
            this.ComboBoxProtocol4.TabIndex = 34;
            this.ComboBoxProtocol4.Tag = "4";
            this.ComboBoxProtocol4.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProtocol_SelectedIndexChanged);
            // 
            // ComboBoxProtocol3
            // 
            this.ComboBoxProtocol3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProtocol3.FormattingEnabled = true;
            this.ComboBoxProtocol3.Location = new System.Drawing.Point(331, 75);
            this.ComboBoxProtocol3.Name = "ComboBoxProtocol3";
            this.ComboBoxProtocol3.Size = new System.Drawing.Size(78, 21);
            this.ComboBoxProtocol3.TabIndex = 33;
            this.ComboBoxProtocol3.Tag = "3";
            this.ComboBoxProtocol3.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProtocol_SelectedIndexChanged);
            // 
            // ComboBoxProtocol2
            // 
            this.ComboBoxProtocol2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProtocol2.FormattingEnabled = true;
            this.ComboBoxProtocol2.Location = new System.Drawing.Point(331, 48);
            this.ComboBoxProtocol2.Name = "ComboBoxProtocol2";
            this.ComboBoxProtocol2.Size = new System.Drawing.Size(78, 21);
            this.ComboBoxProtocol2.TabIndex = 32;
            this.ComboBoxProtocol2.Tag = "2";
            this.ComboBoxProtocol2.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProtocol_SelectedIndexChanged);
            // 
            // ComboBoxProtocol1
            // 
            this.ComboBoxProtocol1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProtocol1.FormattingEnabled = true;
            this.ComboBoxProtocol1.Location = new System.Drawing.Point(331, 21);
            this.ComboBoxProtocol1.Name = "ComboBoxProtocol1";
            this.ComboBoxProtocol1.Size = new System.Drawing.Size(78, 21);
            this.ComboBoxProtocol1.TabIndex = 31;
            this.ComboBoxProtocol1.Tag = "1";
            this.ComboBoxProtocol1.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProtocol_SelectedIndexChanged);
            // 
            // ComboMeetMan
            // 
            this.ComboMeetMan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboMeetMan.Enabled = false;
            this.ComboMeetMan.FormattingEnabled = true;
            this.ComboMeetMan.Location = new System.Drawing.Point(223, 170);
            this.ComboMeetMan.Name = "ComboMeetMan";
            this.ComboMeetMan.Size = new System.Drawing.Size(102, 21);
            this.ComboMeetMan.TabIndex = 30;
            this.ComboMeetMan.DropDown += new System.EventHandler(this.ComboPort_DropDown);
            this.ComboMeetMan.SelectedIndexChanged += new System.EventHandler(this.ComboPort_SelectedIndexChanged);
            // 
            // LabelMeetMan
            // 
            this.LabelMeetMan.AutoSize = true;
            this.LabelMeetMan.Enabled = false;
            this.LabelMeetMan.Location = new System.Drawing.Point(111, 173);
            this.LabelMeetMan.Name = "LabelMeetMan";
            this.LabelMeetMan.Size = new System.Drawing.Size(96, 13);
            this.LabelMeetMan.TabIndex = 29;
            this.LabelMeetMan.Text = "Meet Management";
            // 
            // CheckboxMeetMan
            // 
            this.CheckboxMeetMan.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckboxMeetMan.Location = new System.Drawing.Point(6, 168);
            this.CheckboxMeetMan.Name = "CheckboxMeetMan";
            this.CheckboxMeetMan.Size = new System.Drawing.Size(96, 23);
            this.CheckboxMeetMan.TabIndex = 28;
            this.CheckboxMeetMan.Text = "Click To Enable";
            this.CheckboxMeetMan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckboxMeetMan.UseVisualStyleBackColor = true;
            this.CheckboxMeetMan.CheckedChanged += new System.EventHandler(this.CheckboxMeetMan_CheckedChanged);
            // 
            // ComboTimer5
            // 
            this.ComboTimer5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboTimer5.Enabled = false;
            this.ComboTimer5.FormattingEnabled = true;
            this.ComboTimer5.Location = new System.Drawing.Point(223, 129);
            this.ComboTimer5.Name = "ComboTimer5";
            this.ComboTimer5.Size = new System.Drawing.Size(102, 21);
            this.ComboTimer5.TabIndex = 27;
            this.ComboTimer5.Tag = "5";
            this.ComboTimer5.DropDown += new System.EventHandler(this.ComboPort_DropDown);
            this.ComboTimer5.SelectedIndexChanged += new System.EventHandler(this.ComboPort_SelectedIndexChanged);
            // 
            // ComboTimer4
            // 
            this.ComboTimer4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboTimer4.Enabled = false;
            this.ComboTimer4.FormattingEnabled = true;
            this.ComboTimer4.Location = new System.Drawing.Point(223, 102);
            this.ComboTimer4.Name = "ComboTimer4";
            this.ComboTimer4.Size = new System.Drawing.Size(102, 21);
            this.ComboTimer4.TabIndex = 27;
            this.ComboTimer4.Tag = "4";
            this.ComboTimer4.DropDown += new System.EventHandler(this.ComboPort_DropDown);
            this.ComboTimer4.SelectedIndexChanged += new System.EventHandler(this.ComboPort_SelectedIndexChanged);
            // 
            // LabelTimer5
            // 
            this.LabelTimer5.AutoSize = true;
            this.LabelTimer5.Enabled = false;
            this.LabelTimer5.Location = new System.Drawing.Point(111, 132);
            this.LabelTimer5.Name = "LabelTimer5";
            this.LabelTimer5.Size = new System.Drawing.Size(73, 13);
            this.LabelTimer5.TabIndex = 26;
            this.LabelTimer5.Text = "WELVANIX Timer #5";
            // 
            // CheckboxTimer5
            // 
            this.CheckboxTimer5.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckboxTimer5.Location = new System.Drawing.Point(6, 127);
            this.CheckboxTimer5.Name = "CheckboxTimer5";
            this.CheckboxTimer5.Size = new System.Drawing.Size(96, 23);
            this.CheckboxTimer5.TabIndex = 25;
            this.CheckboxTimer5.Text = "Click To Enable";
            this.CheckboxTimer5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckboxTimer5.UseVisualStyleBackColor = true;
            this.CheckboxTimer5.CheckedChanged += new System.EventHandler(this.CheckboxTimer5_CheckedChanged);
            // 
            // LabelTimer4
            // 
            this.LabelTimer4.AutoSize = true;
            this.LabelTimer4.Enabled = false;
            this.LabelTimer4.Location = new System.Drawing.Point(111, 105);
            this.LabelTimer4.Name = "LabelTimer4";
            this.LabelTimer4.Size = new System.Drawing.Size(73, 13);
            this.LabelTimer4.TabIndex = 26;
            this.LabelTimer4.Text = "WELVANIX Timer #4";
            // 
            // CheckboxTimer4
            // 
            this.CheckboxTimer4.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckboxTimer4.Location = new System.Drawing.Point(6, 100);
            this.CheckboxTimer4.Name = "CheckboxTimer4";
            this.CheckboxTimer4.Size = new System.Drawing.Size(96, 23);
            this.CheckboxTimer4.TabIndex = 25;
            this.CheckboxTimer4.Text = "Click To Enable";
            this.CheckboxTimer4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckboxTimer4.UseVisualStyleBackColor = true;
            this.CheckboxTimer4.CheckedChanged += new System.EventHandler(this.CheckboxTimer4_CheckedChanged);
            // 
            // ComboTimer3
            // 
            this.ComboTimer3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboTimer3.Enabled = false;
            this.ComboTimer3.FormattingEnabled = true;
            this.ComboTimer3.Location = new System.Drawing.Point(223, 75);
            this.ComboTimer3.Name = "ComboTimer3";
            this.ComboTimer3.Size = new System.Drawing.Size(102, 21);
            this.ComboTimer3.TabIndex = 24;
            this.ComboTimer3.Tag = "3";
            this.ComboTimer3.DropDown += new System.EventHandler(this.ComboPort_DropDown);
            this.ComboTimer3.SelectedIndexChanged += new System.EventHandler(this.ComboPort_SelectedIndexChanged);
            // 
            // LabelTimer3
            // 
            this.LabelTimer3.AutoSize = true;
            this.LabelTimer3.Enabled = false;
            this.LabelTimer3.Location = new System.Drawing.Point(111, 78);
            this.LabelTimer3.Name = "LabelTimer3";
            this.LabelTimer3.Size = new System.Drawing.Size(73, 13);
            this.LabelTimer3.TabIndex = 23;
            this.LabelTimer3.Text = "WELVANIX Timer #3";
            // 
            // CheckboxTimer3
            // 
            this.CheckboxTimer3.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckboxTimer3.Location = new System.Drawing.Point(6, 73);
            this.CheckboxTimer3.Name = "CheckboxTimer3";
            this.CheckboxTimer3.Size = new System.Drawing.Size(96, 23);
            this.CheckboxTimer3.TabIndex = 22;
            this.CheckboxTimer3.Text = "Click To Enable";
            this.CheckboxTimer3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckboxTimer3.UseVisualStyleBackColor = true;
            this.CheckboxTimer3.CheckedChanged += new System.EventHandler(this.CheckboxTimer3_CheckedChanged);
            // 
            // ComboTimer2
            // 
            this.ComboTimer2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboTimer2.Enabled = false;
            this.ComboTimer2.FormattingEnabled = true;
            this.ComboTimer2.Location = new System.Drawing.Point(223, 48);
            this.ComboTimer2.Name = "ComboTimer2";
            this.ComboTimer2.Size = new System.Drawing.Size(102, 21);
            this.ComboTimer2.TabIndex = 21;
            this.ComboTimer2.Tag = "2";
            this.ComboTimer2.DropDown += new System.EventHandler(this.ComboPort_DropDown);
            this.ComboTimer2.SelectedIndexChanged += new System.EventHandler(this.ComboPort_SelectedIndexChanged);
            // 
            // LabelTimer2
            // 
            this.LabelTimer2.AutoSize = true;
            this.LabelTimer2.Enabled = false;
            this.LabelTimer2.Location = new System.Drawing.Point(111, 51);
            this.LabelTimer2.Name = "LabelTimer2";
            this.LabelTimer2.Size = new System.Drawing.Size(73, 13);
            this.LabelTimer2.TabIndex = 20;
            this.LabelTimer2.Text = "WELVANIX Timer #2";
            // 
            // CheckboxTimer2
            // 
            this.CheckboxTimer2.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckboxTimer2.Location = new System.Drawing.Point(6, 46);
            this.CheckboxTimer2.Name = "CheckboxTimer2";
            this.CheckboxTimer2.Size = new System.Drawing.Size(96, 23);
            this.CheckboxTimer2.TabIndex = 19;
            this.CheckboxTimer2.Text = "Click To Enable";
            this.CheckboxTimer2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckboxTimer2.UseVisualStyleBackColor = true;
            this.CheckboxTimer2.CheckedChanged += new System.EventHandler(this.CheckboxTimer2_CheckedChanged);
            // 
            // ComboTimer1
            // 
            this.ComboTimer1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboTimer1.Enabled = false;
            this.ComboTimer1.FormattingEnabled = true;
            this.ComboTimer1.Location = new System.Drawing.Point(223, 21);
            this.ComboTimer1.Name = "ComboTimer1";
            this.ComboTimer1.Size = new System.Drawing.Size(102, 21);
            this.ComboTimer1.TabIndex = 18;
            this.ComboTimer1.Tag = "1";
            this.ComboTimer1.DropDown += new System.EventHandler(this.ComboPort_DropDown);
            this.ComboTimer1.SelectedIndexChanged += new System.EventHandler(this.ComboPort_SelectedIndexChanged);
            // 
            // LabelTimer1
            // 
            this.LabelTimer1.AutoSize = true;
            this.LabelTimer1.Enabled = false;
            this.LabelTimer1.Location = new System.Drawing.Point(111, 24);
            this.LabelTimer1.Name = "LabelTimer1";
            this.LabelTimer1.Size = new System.Drawing.Size(73, 13);
            this.LabelTimer1.TabIndex = 17;
            this.LabelTimer1.Text = "WELVANIX Timer #1";
            // 
            // CheckboxTimer1
            // 
            this.CheckboxTimer1.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckboxTimer1.Location = new System.Drawing.Point(6, 19);
            this.CheckboxTimer1.Name = "CheckboxTimer1";
            this.CheckboxTimer1.Size = new System.Drawing.Size(96, 23);
            this.CheckboxTimer1.TabIndex = 16;
            this.CheckboxTimer1.Text = "Click To Enable";
            this.CheckboxTimer1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckboxTimer1.UseVisualStyleBackColor = true;
            this.CheckboxTimer1.CheckedChanged += new System.EventHandler(this.CheckboxTimer1_CheckedChanged);
            // 
            // OptionPanel_General
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "OptionPanel_General";
            this.Size = new System.Drawing.Size(560, 325);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox ComboMeetMan;
        private System.Windows.Forms.Label LabelMeetMan;
        private System.Windows.Forms.CheckBox CheckboxMeetMan;
        private System.Windows.Forms.ComboBox ComboTimer5;
        private System.Windows.Forms.Label LabelTimer5;
        private System.Windows.Forms.CheckBox CheckboxTimer5;
        private System.Windows.Forms.ComboBox ComboTimer4;
        private System.Windows.Forms.Label LabelTimer4;
        private System.Windows.Forms.CheckBox CheckboxTimer4;
        private System.Windows.Forms.ComboBox ComboTimer3;
        private System.Windows.Forms.Label LabelTimer3;
        private System.Windows.Forms.CheckBox CheckboxTimer3;
        private System.Windows.Forms.ComboBox ComboTimer2;
        private System.Windows.Forms.Label LabelTimer2;
        private System.Windows.Forms.CheckBox CheckboxTimer2;
        private System.Windows.Forms.ComboBox ComboTimer1;
        private System.Windows.Forms.Label LabelTimer1;
        private System.Windows.Forms.CheckBox CheckboxTimer1;
        private System.Windows.Forms.ComboBox ComboBoxProtocol5;
        private System.Windows.Forms.ComboBox ComboBoxProtocol4;
        private System.Windows.Forms.ComboBox ComboBoxProtocol3;
        private System.Windows.Forms.ComboBox ComboBoxProtocol2;
        private System.Windows.Forms.ComboBox ComboBoxProtocol1;
        private System.Windows.Forms.Button ButtonConfig5;
        private System.Windows.Forms.Button ButtonConfig4;
        private System.Windows.Forms.Button ButtonConfig3;
        private System.Windows.Forms.Button ButtonConfig2;
        private System.Windows.Forms.Button ButtonConfig1;

    }
}
