namespace BackUpAnyWhere
{
    partial class BackUpForm
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackUpForm));
            this.StartBackUpButton = new System.Windows.Forms.Button();
            this.changeDirButton = new System.Windows.Forms.Button();
            this.DriveComboBox = new System.Windows.Forms.ComboBox();
            this.userMessageGroupBox = new System.Windows.Forms.GroupBox();
            this.userMessageLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.WhiteLine = new System.Windows.Forms.Label();
            this.GreyLine = new System.Windows.Forms.Label();
            this.autoSyncCheckBox = new System.Windows.Forms.CheckBox();
            this.createDirButton = new System.Windows.Forms.Button();
            this.TrayBarIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusBarFirstLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBarTimer = new System.Windows.Forms.Timer(this.components);
            this.CopyProgressBar = new System.Windows.Forms.ProgressBar();
            this.DirectoryTreeView = new BackUpAnyWhere.FolderTreeView();
            this.userMessageGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartBackUpButton
            // 
            this.StartBackUpButton.Enabled = false;
            this.StartBackUpButton.Location = new System.Drawing.Point(264, 87);
            this.StartBackUpButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.StartBackUpButton.Name = "StartBackUpButton";
            this.StartBackUpButton.Size = new System.Drawing.Size(98, 30);
            this.StartBackUpButton.TabIndex = 0;
            this.StartBackUpButton.Text = "Start &Backup";
            this.StartBackUpButton.UseVisualStyleBackColor = true;
            this.StartBackUpButton.Click += new System.EventHandler(this.StartBackUpButton_Click);
            // 
            // changeDirButton
            // 
            this.changeDirButton.Location = new System.Drawing.Point(264, 123);
            this.changeDirButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.changeDirButton.Name = "changeDirButton";
            this.changeDirButton.Size = new System.Drawing.Size(98, 30);
            this.changeDirButton.TabIndex = 1;
            this.changeDirButton.Text = "Change Directory";
            this.changeDirButton.UseVisualStyleBackColor = true;
            this.changeDirButton.Click += new System.EventHandler(this.ChangeDirButton_Click);
            // 
            // DriveComboBox
            // 
            this.DriveComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DriveComboBox.DropDownHeight = 89;
            this.DriveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DriveComboBox.FormattingEnabled = true;
            this.DriveComboBox.IntegralHeight = false;
            this.DriveComboBox.Location = new System.Drawing.Point(264, 204);
            this.DriveComboBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.DriveComboBox.Name = "DriveComboBox";
            this.DriveComboBox.Size = new System.Drawing.Size(97, 19);
            this.DriveComboBox.TabIndex = 0;
            this.DriveComboBox.Visible = false;
            this.DriveComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DriveComboBox_DrawItem);
            this.DriveComboBox.SelectedIndexChanged += new System.EventHandler(this.DriveComboBox_SelectedIndexChanged);
            // 
            // userMessageGroupBox
            // 
            this.userMessageGroupBox.Controls.Add(this.userMessageLabel);
            this.userMessageGroupBox.Location = new System.Drawing.Point(12, 77);
            this.userMessageGroupBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.userMessageGroupBox.Name = "userMessageGroupBox";
            this.userMessageGroupBox.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.userMessageGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.userMessageGroupBox.Size = new System.Drawing.Size(244, 103);
            this.userMessageGroupBox.TabIndex = 4;
            this.userMessageGroupBox.TabStop = false;
            this.userMessageGroupBox.Text = "User Message ";
            // 
            // userMessageLabel
            // 
            this.userMessageLabel.AutoSize = true;
            this.userMessageLabel.Location = new System.Drawing.Point(6, 16);
            this.userMessageLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.userMessageLabel.Name = "userMessageLabel";
            this.userMessageLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.userMessageLabel.Size = new System.Drawing.Size(35, 13);
            this.userMessageLabel.TabIndex = 0;
            this.userMessageLabel.Text = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BackUpAnyWhere.Properties.Resources.NewBackUpAnyWhereLogo;
            this.pictureBox1.Location = new System.Drawing.Point(-4, -1);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(378, 68);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // WhiteLine
            // 
            this.WhiteLine.AutoSize = true;
            this.WhiteLine.BackColor = System.Drawing.Color.Transparent;
            this.WhiteLine.ForeColor = System.Drawing.Color.White;
            this.WhiteLine.Location = new System.Drawing.Point(-7, 178);
            this.WhiteLine.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.WhiteLine.Name = "WhiteLine";
            this.WhiteLine.Size = new System.Drawing.Size(403, 13);
            this.WhiteLine.TabIndex = 6;
            this.WhiteLine.Text = "__________________________________________________________________";
            this.WhiteLine.Visible = false;
            // 
            // GreyLine
            // 
            this.GreyLine.AutoSize = true;
            this.GreyLine.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.GreyLine.Location = new System.Drawing.Point(-2, 178);
            this.GreyLine.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.GreyLine.Name = "GreyLine";
            this.GreyLine.Size = new System.Drawing.Size(403, 13);
            this.GreyLine.TabIndex = 7;
            this.GreyLine.Text = "__________________________________________________________________";
            this.GreyLine.Visible = false;
            // 
            // autoSyncCheckBox
            // 
            this.autoSyncCheckBox.AutoSize = true;
            this.autoSyncCheckBox.Location = new System.Drawing.Point(264, 162);
            this.autoSyncCheckBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.autoSyncCheckBox.Name = "autoSyncCheckBox";
            this.autoSyncCheckBox.Size = new System.Drawing.Size(107, 17);
            this.autoSyncCheckBox.TabIndex = 8;
            this.autoSyncCheckBox.Text = "Automated Mode";
            this.autoSyncCheckBox.UseVisualStyleBackColor = true;
            this.autoSyncCheckBox.Visible = false;
            this.autoSyncCheckBox.CheckedChanged += new System.EventHandler(this.autoSyncCheckBox_CheckedChanged);
            // 
            // createDirButton
            // 
            this.createDirButton.Location = new System.Drawing.Point(264, 231);
            this.createDirButton.Name = "createDirButton";
            this.createDirButton.Size = new System.Drawing.Size(98, 26);
            this.createDirButton.TabIndex = 9;
            this.createDirButton.Text = "&Create Directory";
            this.createDirButton.UseVisualStyleBackColor = true;
            this.createDirButton.Visible = false;
            this.createDirButton.Click += new System.EventHandler(this.createDirButton_Click);
            // 
            // TrayBarIcon
            // 
            this.TrayBarIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayBarIcon.Icon")));
            this.TrayBarIcon.Text = "BackUpAnyWhere is running";
            // 
            // statusStrip1
            // 
            this.statusStrip1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.statusStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusBarFirstLabel});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 186);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(373, 18);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusBarFirstLabel
            // 
            this.StatusBarFirstLabel.Name = "StatusBarFirstLabel";
            this.StatusBarFirstLabel.Size = new System.Drawing.Size(223, 13);
            this.StatusBarFirstLabel.Text = "                                                                        ";
            // 
            // ProgressBarTimer
            // 
            this.ProgressBarTimer.Tick += new System.EventHandler(this.ProgressBarTimer_Tick);
            // 
            // CopyProgressBar
            // 
            this.CopyProgressBar.Location = new System.Drawing.Point(192, 187);
            this.CopyProgressBar.Name = "CopyProgressBar";
            this.CopyProgressBar.Size = new System.Drawing.Size(186, 18);
            this.CopyProgressBar.TabIndex = 11;
            // 
            // DirectoryTreeView
            // 
            this.DirectoryTreeView.Location = new System.Drawing.Point(12, 204);
            this.DirectoryTreeView.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.DirectoryTreeView.Name = "DirectoryTreeView";
            this.DirectoryTreeView.Size = new System.Drawing.Size(244, 91);
            this.DirectoryTreeView.TabIndex = 3;
            this.DirectoryTreeView.Visible = false;
            this.DirectoryTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DirectoryTreeView_AfterSelect);
            // 
            // BackUpForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(373, 204);
            this.Controls.Add(this.CopyProgressBar);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.createDirButton);
            this.Controls.Add(this.autoSyncCheckBox);
            this.Controls.Add(this.changeDirButton);
            this.Controls.Add(this.StartBackUpButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.DirectoryTreeView);
            this.Controls.Add(this.DriveComboBox);
            this.Controls.Add(this.userMessageGroupBox);
            this.Controls.Add(this.GreyLine);
            this.Controls.Add(this.WhiteLine);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.Name = "BackUpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BackUp AnyWhere©";
            this.Load += new System.EventHandler(this.BackUpForm_Load);
            this.userMessageGroupBox.ResumeLayout(false);
            this.userMessageGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button StartBackUpButton;
        private System.Windows.Forms.Button changeDirButton;
        private System.Windows.Forms.ComboBox DriveComboBox;
        private System.Windows.Forms.GroupBox userMessageGroupBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label WhiteLine;
        private System.Windows.Forms.Label GreyLine;
        private System.Windows.Forms.Label userMessageLabel;
        private System.Windows.Forms.CheckBox autoSyncCheckBox;
        private FolderTreeView DirectoryTreeView;
        private System.Windows.Forms.Button createDirButton;
        private System.Windows.Forms.NotifyIcon TrayBarIcon;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusBarFirstLabel;
        private System.Windows.Forms.Timer ProgressBarTimer;
        private System.Windows.Forms.ProgressBar CopyProgressBar;
    }
}
