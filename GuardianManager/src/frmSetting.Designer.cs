namespace GuardianManager
{
    partial class frmSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainTabCtrl = new MetroFramework.Controls.MetroTabControl();
            this.AboutPage = new MetroFramework.Controls.MetroTabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.personalCollectionLink = new MetroFramework.Controls.MetroLink();
            this.ppolicyLink = new MetroFramework.Controls.MetroLink();
            this.updateRichText = new System.Windows.Forms.RichTextBox();
            this.updateStatusLabel = new MetroFramework.Controls.MetroLabel();
            this.versionLabel = new MetroFramework.Controls.MetroLabel();
            this.guardianLogo = new System.Windows.Forms.PictureBox();
            this.LowerLine = new System.Windows.Forms.PictureBox();
            this.SettingsPage = new MetroFramework.Controls.MetroTabPage();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.labelAutoLockTitle = new System.Windows.Forms.Label();
            this.setLockedChkBox = new System.Windows.Forms.CheckBox();
            this.lockMinVal = new System.Windows.Forms.NumericUpDown();
            this.labelLockMin = new System.Windows.Forms.Label();
            this.mainBorderLine = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.mainTabCtrl.SuspendLayout();
            this.AboutPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guardianLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerLine)).BeginInit();
            this.SettingsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockMinVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainBorderLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTabCtrl
            // 
            this.mainTabCtrl.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.mainTabCtrl.BottomSeparatorLineSize = 1;
            this.mainTabCtrl.Controls.Add(this.AboutPage);
            this.mainTabCtrl.Controls.Add(this.SettingsPage);
            this.mainTabCtrl.ItemDeSelectedForeColor = System.Drawing.Color.FromArgb(87, 100, 119);
            this.mainTabCtrl.ItemSelectedForeColor = System.Drawing.Color.FromArgb(3, 88, 205);
            this.mainTabCtrl.ItemSize = new System.Drawing.Size(50, 80);
            this.mainTabCtrl.Location = new System.Drawing.Point(12, 81);
            this.mainTabCtrl.Multiline = true;
            this.mainTabCtrl.Name = "mainTabCtrl";
            this.mainTabCtrl.SelectedIndex = 0;
            this.mainTabCtrl.Size = new System.Drawing.Size(579, 346);
            this.mainTabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.mainTabCtrl.TabIndex = 0;
            this.mainTabCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mainTabCtrl.UseCustomForeColor = true;
            this.mainTabCtrl.UseSelectable = true;
            // 
            // AboutPage
            // 
            this.AboutPage.Controls.Add(this.pictureBox2);
            this.AboutPage.Controls.Add(this.personalCollectionLink);
            this.AboutPage.Controls.Add(this.ppolicyLink);
            this.AboutPage.Controls.Add(this.updateRichText);
            this.AboutPage.Controls.Add(this.updateStatusLabel);
            this.AboutPage.Controls.Add(this.versionLabel);
            this.AboutPage.Controls.Add(this.guardianLogo);
            this.AboutPage.Controls.Add(this.LowerLine);
            this.AboutPage.HorizontalScrollbarBarColor = true;
            this.AboutPage.HorizontalScrollbarHighlightOnWheel = false;
            this.AboutPage.HorizontalScrollbarSize = 10;
            this.AboutPage.Location = new System.Drawing.Point(84, 4);
            this.AboutPage.Name = "AboutPage";
            this.AboutPage.Size = new System.Drawing.Size(491, 338);
            this.AboutPage.TabIndex = 0;
            this.AboutPage.Text = "About";
            this.AboutPage.VerticalScrollbarBarColor = true;
            this.AboutPage.VerticalScrollbarHighlightOnWheel = false;
            this.AboutPage.VerticalScrollbarSize = 10;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(230, 234, 244);
            this.pictureBox2.Location = new System.Drawing.Point(187, 37);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(2, 35);
            this.pictureBox2.TabIndex = 42;
            this.pictureBox2.TabStop = false;
            // 
            // personalCollectionLink
            // 
            this.personalCollectionLink.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.personalCollectionLink.Location = new System.Drawing.Point(192, 36);
            this.personalCollectionLink.Name = "personalCollectionLink";
            this.personalCollectionLink.Size = new System.Drawing.Size(108, 35);
            this.personalCollectionLink.TabIndex = 45;
            this.personalCollectionLink.Text = "개인정보 수집";
            this.personalCollectionLink.UseSelectable = true;
            this.personalCollectionLink.Click += new System.EventHandler(this.legalLink_Click);
            // 
            // ppolicyLink
            // 
            this.ppolicyLink.Location = new System.Drawing.Point(76, 36);
            this.ppolicyLink.Name = "ppolicyLink";
            this.ppolicyLink.Size = new System.Drawing.Size(108, 35);
            this.ppolicyLink.TabIndex = 44;
            this.ppolicyLink.Text = "Privacy Policy";
            this.ppolicyLink.UseSelectable = true;
            this.ppolicyLink.Click += new System.EventHandler(this.ppolicyLink_Click);
            // 
            // updateRichText
            // 
            this.updateRichText.BackColor = System.Drawing.SystemColors.HighlightText;
            this.updateRichText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.updateRichText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.updateRichText.Location = new System.Drawing.Point(14, 86);
            this.updateRichText.Name = "updateRichText";
            this.updateRichText.ReadOnly = true;
            this.updateRichText.Size = new System.Drawing.Size(473, 249);
            this.updateRichText.TabIndex = 42;
            this.updateRichText.Text = "";
            // 
            // updateStatusLabel
            // 
            this.updateStatusLabel.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.updateStatusLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.updateStatusLabel.Location = new System.Drawing.Point(234, 15);
            this.updateStatusLabel.Name = "updateStatusLabel";
            this.updateStatusLabel.Size = new System.Drawing.Size(253, 19);
            this.updateStatusLabel.TabIndex = 40;
            this.updateStatusLabel.Text = "Checking . . . .";
            this.updateStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.updateStatusLabel.UseCustomForeColor = true;
            this.updateStatusLabel.Click += new System.EventHandler(this.updateStatusLabel_Click);
            this.updateStatusLabel.MouseEnter += new System.EventHandler(this.UpdateLabel_Enter);
            this.updateStatusLabel.MouseLeave += new System.EventHandler(this.UpdateLabel_Leave);
            // 
            // versionLabel
            // 
            this.versionLabel.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.versionLabel.ForeColor = System.Drawing.Color.Gray;
            this.versionLabel.Location = new System.Drawing.Point(79, 14);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(110, 19);
            this.versionLabel.TabIndex = 39;
            this.versionLabel.Text = "ver 2.0.10.9";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // guardianLogo
            // 
            this.guardianLogo.Image = global::GuardianManager.Properties.Resources.GCCS_icon_square;
            this.guardianLogo.Location = new System.Drawing.Point(15, 9);
            this.guardianLogo.Name = "guardianLogo";
            this.guardianLogo.Size = new System.Drawing.Size(58, 56);
            this.guardianLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.guardianLogo.TabIndex = 38;
            this.guardianLogo.TabStop = false;
            // 
            // LowerLine
            // 
            this.LowerLine.BackColor = System.Drawing.Color.FromArgb(230, 234, 244);
            this.LowerLine.Location = new System.Drawing.Point(-1, 74);
            this.LowerLine.Name = "LowerLine";
            this.LowerLine.Size = new System.Drawing.Size(500, 2);
            this.LowerLine.TabIndex = 37;
            this.LowerLine.TabStop = false;
            // 
            // SettingsPage
            // 
            this.SettingsPage.Controls.Add(this.btnSaveSettings);
            this.SettingsPage.Controls.Add(this.labelAutoLockTitle);
            this.SettingsPage.Controls.Add(this.setLockedChkBox);
            this.SettingsPage.Controls.Add(this.lockMinVal);
            this.SettingsPage.Controls.Add(this.labelLockMin);
            this.SettingsPage.HorizontalScrollbarBarColor = true;
            this.SettingsPage.HorizontalScrollbarHighlightOnWheel = false;
            this.SettingsPage.HorizontalScrollbarSize = 10;
            this.SettingsPage.Location = new System.Drawing.Point(84, 4);
            this.SettingsPage.Name = "SettingsPage";
            this.SettingsPage.Size = new System.Drawing.Size(491, 338);
            this.SettingsPage.TabIndex = 1;
            this.SettingsPage.Text = "Settings";
            this.SettingsPage.VerticalScrollbarBarColor = true;
            this.SettingsPage.VerticalScrollbarHighlightOnWheel = false;
            this.SettingsPage.VerticalScrollbarSize = 10;
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.BackColor = System.Drawing.Color.FromArgb(3, 88, 205);
            this.btnSaveSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSaveSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnSaveSettings.Location = new System.Drawing.Point(371, 306);
            this.btnSaveSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(120, 32);
            this.btnSaveSettings.TabIndex = 24;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.UseVisualStyleBackColor = false;
            this.btnSaveSettings.EnabledChanged += new System.EventHandler(this.ChangeEnable);
            this.btnSaveSettings.Click += new System.EventHandler(this.btnApplyAutoLock_Click);
            this.btnSaveSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.btnSave_Paint);
            // 
            // labelAutoLockTitle
            // 
            this.labelAutoLockTitle.AutoSize = true;
            this.labelAutoLockTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelAutoLockTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelAutoLockTitle.Location = new System.Drawing.Point(22, 10);
            this.labelAutoLockTitle.Name = "labelAutoLockTitle";
            this.labelAutoLockTitle.Size = new System.Drawing.Size(69, 15);
            this.labelAutoLockTitle.TabIndex = 9;
            this.labelAutoLockTitle.Text = "Auto Lock";
            // 
            // setLockedChkBox
            // 
            this.setLockedChkBox.AutoSize = true;
            this.setLockedChkBox.BackColor = System.Drawing.Color.Transparent;
            this.setLockedChkBox.Checked = true;
            this.setLockedChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setLockedChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.setLockedChkBox.Location = new System.Drawing.Point(25, 28);
            this.setLockedChkBox.Name = "setLockedChkBox";
            this.setLockedChkBox.Size = new System.Drawing.Size(72, 19);
            this.setLockedChkBox.TabIndex = 7;
            this.setLockedChkBox.Text = "Enabled";
            this.setLockedChkBox.UseVisualStyleBackColor = false;
            this.setLockedChkBox.CheckedChanged += new System.EventHandler(this.ChangeAutoLockState);
            // 
            // lockMinVal
            // 
            this.lockMinVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lockMinVal.Location = new System.Drawing.Point(121, 26);
            this.lockMinVal.Name = "lockMinVal";
            this.lockMinVal.Size = new System.Drawing.Size(75, 21);
            this.lockMinVal.TabIndex = 6;
            this.lockMinVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lockMinVal.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.lockMinVal.ValueChanged += new System.EventHandler(this.LockMinuteValChanged);
            // 
            // labelLockMin
            // 
            this.labelLockMin.AutoSize = true;
            this.labelLockMin.BackColor = System.Drawing.Color.Transparent;
            this.labelLockMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelLockMin.Location = new System.Drawing.Point(202, 29);
            this.labelLockMin.Name = "labelLockMin";
            this.labelLockMin.Size = new System.Drawing.Size(51, 15);
            this.labelLockMin.TabIndex = 2;
            this.labelLockMin.Text = "Minutes";
            // 
            // mainBorderLine
            // 
            this.mainBorderLine.BackColor = System.Drawing.Color.FromArgb(230, 234, 244);
            this.mainBorderLine.Location = new System.Drawing.Point(0, 61);
            this.mainBorderLine.Name = "mainBorderLine";
            this.mainBorderLine.Size = new System.Drawing.Size(600, 2);
            this.mainBorderLine.TabIndex = 38;
            this.mainBorderLine.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.pictureBox1.Location = new System.Drawing.Point(0, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 60);
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(3, 88, 205);
            this.labelTitle.Location = new System.Drawing.Point(30, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(100, 29);
            this.labelTitle.TabIndex = 40;
            this.labelTitle.Text = "Settings";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnExit.BackgroundImage = global::GuardianManager.Properties.Resources.exit_logo1;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.ForeColor = System.Drawing.Color.Transparent;
            this.btnExit.Location = new System.Drawing.Point(564, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(31, 23);
            this.btnExit.TabIndex = 41;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.mainBorderLine);
            this.Controls.Add(this.mainTabCtrl);
            this.MaximizeBox = false;
            this.Name = "frmSetting";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.DropShadow;
            this.Text = "Settings";
            this.mainTabCtrl.ResumeLayout(false);
            this.AboutPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guardianLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerLine)).EndInit();
            this.SettingsPage.ResumeLayout(false);
            this.SettingsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockMinVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainBorderLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroTabControl mainTabCtrl;
        private MetroFramework.Controls.MetroTabPage AboutPage;
        private System.Windows.Forms.PictureBox LowerLine;
        private System.Windows.Forms.PictureBox guardianLogo;
        private MetroFramework.Controls.MetroLabel versionLabel;
        private MetroFramework.Controls.MetroLabel updateStatusLabel;
        private System.Windows.Forms.RichTextBox updateRichText;
        private MetroFramework.Controls.MetroLink ppolicyLink;
        private MetroFramework.Controls.MetroLink personalCollectionLink;
        private System.Windows.Forms.PictureBox mainBorderLine;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.PictureBox pictureBox2;
        private MetroFramework.Controls.MetroTabPage SettingsPage;
        private System.Windows.Forms.CheckBox setLockedChkBox;
        private System.Windows.Forms.NumericUpDown lockMinVal;
        private System.Windows.Forms.Label labelLockMin;
        private System.Windows.Forms.Label labelAutoLockTitle;
        private System.Windows.Forms.Button btnSaveSettings;
    }
}
