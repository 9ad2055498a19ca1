namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    internal partial class Form_Results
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
            this.LabelTitleCaption = new System.Windows.Forms.Label();
            this.LabelTitle = new System.Windows.Forms.Label();
            this.LabelOfficialCaption = new System.Windows.Forms.Label();
            this.LabelOfficialTag = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonRefresh = new System.Windows.Forms.Button();
            this.ButtonDisplayOptions = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelTitleCaption
            // 
            this.LabelTitleCaption.AutoSize = true;
            this.LabelTitleCaption.Location = new System.Drawing.Point(12, 15);
            this.LabelTitleCaption.Name = "LabelTitleCaption";
            this.LabelTitleCaption.Size = new System.Drawing.Size(30, 13);
            this.LabelTitleCaption.TabIndex = 0;
            this.LabelTitleCaption.Text = "Title:";
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.Location = new System.Drawing.Point(70, 15);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(0, 13);
            this.LabelTitle.TabIndex = 1;
            // 
            // LabelOfficialCaption
            // 
            this.LabelOfficialCaption.AutoSize = true;
            this.LabelOfficialCaption.Location = new System.Drawing.Point(12, 35);
            this.LabelOfficialCaption.Name = "LabelOfficialCaption";
            this.LabelOfficialCaption.Size = new System.Drawing.Size(45, 13);
            this.LabelOfficialCaption.TabIndex = 2;
            this.LabelOfficialCaption.Text = "Official:";
            // 
            // LabelOfficialTag
            // 
            this.LabelOfficialTag.AutoSize = true;
            this.LabelOfficialTag.Location = new System.Drawing.Point(70, 35);
            this.LabelOfficialTag.Name = "LabelOfficialTag";
            this.LabelOfficialTag.Size = new System.Drawing.Size(0, 13);
            this.LabelOfficialTag.TabIndex = 3;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRank,
            this.ColumnName,
            this.ColumnAge,
            this.ColumnTeam,
            this.ColumnTime});
            this.dataGridView1.Location = new System.Drawing.Point(12, 58);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(560, 360);
            this.dataGridView1.TabIndex = 4;
            // 
            // ColumnRank
            // 
            this.ColumnRank.HeaderText = "Rank";
            this.ColumnRank.Name = "ColumnRank";
            this.ColumnRank.ReadOnly = true;
            this.ColumnRank.Width = 50;
            // 
            // ColumnName
            // 
            this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnAge
            // 
            this.ColumnAge.HeaderText = "Age";
            this.ColumnAge.Name = "ColumnAge";
            this.ColumnAge.ReadOnly = true;
            this.ColumnAge.Width = 45;
            // 
            // ColumnTeam
            // 
            this.ColumnTeam.HeaderText = "Team";
            this.ColumnTeam.Name = "ColumnTeam";
            this.ColumnTeam.ReadOnly = true;
            this.ColumnTeam.Width = 90;
            // 
            // ColumnTime
            // 
            this.ColumnTime.HeaderText = "Time";
            this.ColumnTime.Name = "ColumnTime";
            this.ColumnTime.ReadOnly = true;
            this.ColumnTime.Width = 80;
            // 
            // ButtonRefresh
            // 
            this.ButtonRefresh.Location = new System.Drawing.Point(12, 426);
            this.ButtonRefresh.Name = "ButtonRefresh";
            this.ButtonRefresh.Size = new System.Drawing.Size(75, 23);
            this.ButtonRefresh.TabIndex = 5;
            this.ButtonRefresh.Text = "Refresh";
            this.ButtonRefresh.UseVisualStyleBackColor = true;
            this.ButtonRefresh.Click += new System.EventHandler(this.ButtonRefresh_Click);
            // 
            // ButtonDisplayOptions
            // 
            this.ButtonDisplayOptions.Location = new System.Drawing.Point(442, 426);
            this.ButtonDisplayOptions.Name = "ButtonDisplayOptions";
            this.ButtonDisplayOptions.Size = new System.Drawing.Size(130, 23);
            this.ButtonDisplayOptions.TabIndex = 6;
            this.ButtonDisplayOptions.Text = "Display Options...";
            this.ButtonDisplayOptions.UseVisualStyleBackColor = true;
            this.ButtonDisplayOptions.Click += new System.EventHandler(this.ButtonDisplayOptions_Click);
            // 
            // Form_Results
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.ButtonDisplayOptions);
            this.Controls.Add(this.ButtonRefresh);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.LabelOfficialTag);
            this.Controls.Add(this.LabelOfficialCaption);
            this.Controls.Add(this.LabelTitle);
            this.Controls.Add(this.LabelTitleCaption);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HideOnClose = true;
            this.Name = "Form_Results";
            this.Text = "Results";
            this.Activated += new System.EventHandler(this.Form_Results_Activated);
            this.Load += new System.EventHandler(this.Form_Results_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LabelTitleCaption;
        private System.Windows.Forms.Label LabelTitle;
        private System.Windows.Forms.Label LabelOfficialCaption;
        private System.Windows.Forms.Label LabelOfficialTag;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAge;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTeam;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTime;
        private System.Windows.Forms.Button ButtonRefresh;
        private System.Windows.Forms.Button ButtonDisplayOptions;
    }
}
