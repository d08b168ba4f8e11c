namespace GuardianManager
{
    partial class frmLogin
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
            this.components = new System.ComponentModel.Container();
            this.QRCodeInfo = new System.Windows.Forms.Label();
            this.QRCodeInfo1 = new System.Windows.Forms.Label();
            this.QRCodeInfo2 = new System.Windows.Forms.Label();
            this.QRCodeBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LanCmbBoxMetro = new MetroFramework.Controls.MetroComboBox();
            this.btnLogin_new = new System.Windows.Forms.Button();
            this.qrCode_bg = new System.Windows.Forms.PictureBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.btnCancel_new = new System.Windows.Forms.Button();
            this.cbGuardianId_new = new System.Windows.Forms.ComboBox();
            this.rmbMeChkBox = new System.Windows.Forms.CheckBox();
            this.FeasibleLabel = new System.Windows.Forms.Label();
            this.TimeoutLabel = new System.Windows.Forms.Label();
            this.metroStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.QRCodeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrCode_bg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.SuspendLayout();
            // 
            // QRCodeInfo
            // 
            this.QRCodeInfo.AutoSize = true;
            this.QRCodeInfo.Font = new System.Drawing.Font("Georgia", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.QRCodeInfo.Location = new System.Drawing.Point(574, 288);
            this.QRCodeInfo.Name = "QRCodeInfo";
            this.QRCodeInfo.Size = new System.Drawing.Size(141, 19);
            this.QRCodeInfo.TabIndex = 13;
            this.QRCodeInfo.Text = "QR CODE LOGIN";
            // 
            // QRCodeInfo1
            // 
            this.QRCodeInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.QRCodeInfo1.AutoSize = true;
            this.QRCodeInfo1.Font = new System.Drawing.Font("Georgia", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.QRCodeInfo1.Location = new System.Drawing.Point(556, 330);
            this.QRCodeInfo1.MaximumSize = new System.Drawing.Size(180, 100);
            this.QRCodeInfo1.Name = "QRCodeInfo1";
            this.QRCodeInfo1.Size = new System.Drawing.Size(139, 38);
            this.QRCodeInfo1.TabIndex = 14;
            this.QRCodeInfo1.Text = "SCAN QR CODE USING MOBILE ";
            this.QRCodeInfo1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // QRCodeInfo2
            // 
            this.QRCodeInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.QRCodeInfo2.AutoSize = true;
            this.QRCodeInfo2.Font = new System.Drawing.Font("Georgia", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.QRCodeInfo2.Location = new System.Drawing.Point(574, 411);
            this.QRCodeInfo2.Name = "QRCodeInfo2";
            this.QRCodeInfo2.Size = new System.Drawing.Size(151, 19);
            this.QRCodeInfo2.TabIndex = 15;
            this.QRCodeInfo2.Text = "PHONE TO LOGIN";
            this.QRCodeInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.QRCodeInfo2.Visible = false;
            // 
            // QRCodeBox
            // 
            this.QRCodeBox.Location = new System.Drawing.Point(551, 75);
            this.QRCodeBox.Name = "QRCodeBox";
            this.QRCodeBox.Size = new System.Drawing.Size(188, 188);
            this.QRCodeBox.TabIndex = 16;
            this.QRCodeBox.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GuardianManager.Properties.Resources.LOGIN;
            this.pictureBox1.Location = new System.Drawing.Point(60, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(134, 38);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // LanCmbBoxMetro
            // 
            this.LanCmbBoxMetro.FormattingEnabled = true;
            this.LanCmbBoxMetro.ItemHeight = 23;
            this.LanCmbBoxMetro.Location = new System.Drawing.Point(340, 29);
            this.LanCmbBoxMetro.Name = "LanCmbBoxMetro";
            this.LanCmbBoxMetro.Size = new System.Drawing.Size(121, 29);
            this.LanCmbBoxMetro.TabIndex = 19;
            this.LanCmbBoxMetro.UseSelectable = true;
            this.LanCmbBoxMetro.SelectionChangeCommitted += new System.EventHandler(this.LanCmbBoxMetro_LanguageChanged);
            this.LanCmbBoxMetro.Enter += new System.EventHandler(this.cmbBtn_Enter);
            // 
            // btnLogin_new
            // 
            this.btnLogin_new.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(88)))), ((int)(((byte)(205)))));
            this.btnLogin_new.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnLogin_new.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnLogin_new.Location = new System.Drawing.Point(60, 245);
            this.btnLogin_new.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogin_new.Name = "btnLogin_new";
            this.btnLogin_new.Size = new System.Drawing.Size(360, 56);
            this.btnLogin_new.TabIndex = 20;
            this.btnLogin_new.Text = "Login";
            this.btnLogin_new.UseVisualStyleBackColor = false;
            this.btnLogin_new.Click += new System.EventHandler(this.btnLogin_Click);
            this.btnLogin_new.MouseDown += new System.Windows.Forms.MouseEventHandler(this.basicBtn_Click);
            this.btnLogin_new.MouseEnter += new System.EventHandler(this.basicBtn_Enter);
            this.btnLogin_new.MouseLeave += new System.EventHandler(this.basicBtn_Leave);
            // 
            // qrCode_bg
            // 
            this.qrCode_bg.Image = global::GuardianManager.Properties.Resources.QR_bg;
            this.qrCode_bg.InitialImage = null;
            this.qrCode_bg.Location = new System.Drawing.Point(480, 0);
            this.qrCode_bg.Name = "qrCode_bg";
            this.qrCode_bg.Size = new System.Drawing.Size(340, 454);
            this.qrCode_bg.TabIndex = 22;
            this.qrCode_bg.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.BackgroundImage = global::GuardianManager.Properties.Resources.exit_logo;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(773, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(31, 23);
            this.btnExit.TabIndex = 23;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnMinimize
            // 
            this.btnMinimize.BackColor = System.Drawing.Color.Transparent;
            this.btnMinimize.BackgroundImage = global::GuardianManager.Properties.Resources.minimize_logo;
            this.btnMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMinimize.Location = new System.Drawing.Point(743, 9);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(31, 23);
            this.btnMinimize.TabIndex = 25;
            this.btnMinimize.UseVisualStyleBackColor = false;
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // btnCancel_new
            // 
            this.btnCancel_new.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(88)))), ((int)(((byte)(205)))));
            this.btnCancel_new.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancel_new.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnCancel_new.Location = new System.Drawing.Point(60, 245);
            this.btnCancel_new.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel_new.Name = "btnCancel_new";
            this.btnCancel_new.Size = new System.Drawing.Size(209, 56);
            this.btnCancel_new.TabIndex = 26;
            this.btnCancel_new.Text = "Cancel";
            this.btnCancel_new.UseVisualStyleBackColor = false;
            this.btnCancel_new.Visible = false;
            this.btnCancel_new.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel_new.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cancelBtn_Click);
            this.btnCancel_new.MouseEnter += new System.EventHandler(this.cancelBtn_Enter);
            this.btnCancel_new.MouseLeave += new System.EventHandler(this.cancelBtn_Leave);
            // 
            // cbGuardianId_new
            // 
            this.cbGuardianId_new.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbGuardianId_new.FormattingEnabled = true;
            this.cbGuardianId_new.Location = new System.Drawing.Point(60, 192);
            this.cbGuardianId_new.Name = "cbGuardianId_new";
            this.cbGuardianId_new.Size = new System.Drawing.Size(360, 32);
            this.cbGuardianId_new.TabIndex = 27;
            this.cbGuardianId_new.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbGuardianID_mouseDown);
            // 
            // rmbMeChkBox
            // 
            this.rmbMeChkBox.AutoSize = true;
            this.rmbMeChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rmbMeChkBox.Location = new System.Drawing.Point(60, 313);
            this.rmbMeChkBox.Name = "rmbMeChkBox";
            this.rmbMeChkBox.Size = new System.Drawing.Size(133, 24);
            this.rmbMeChkBox.TabIndex = 28;
            this.rmbMeChkBox.Text = "Remember Me";
            this.rmbMeChkBox.UseVisualStyleBackColor = true;
            // 
            // FeasibleLabel
            // 
            this.FeasibleLabel.AutoSize = true;
            this.FeasibleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FeasibleLabel.Location = new System.Drawing.Point(57, 126);
            this.FeasibleLabel.Name = "FeasibleLabel";
            this.FeasibleLabel.Size = new System.Drawing.Size(307, 20);
            this.FeasibleLabel.TabIndex = 29;
            this.FeasibleLabel.Text = "FEASUBLE NETWORK SYSTEM VALUE";
            // 
            // TimeoutLabel
            // 
            this.TimeoutLabel.AutoSize = true;
            this.TimeoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.TimeoutLabel.Location = new System.Drawing.Point(270, 264);
            this.TimeoutLabel.Name = "TimeoutLabel";
            this.TimeoutLabel.Size = new System.Drawing.Size(152, 20);
            this.TimeoutLabel.TabIndex = 30;
            this.TimeoutLabel.Text = "Remainig Time: 30 s";
            this.TimeoutLabel.Visible = false;
            // 
            // metroStyleManager
            // 
            this.metroStyleManager.Owner = this;
            // 
            // frmLogin
            // 
            this.ApplyImageInvert = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackImage = global::GuardianManager.Properties.Resources.Login_bg;
            this.BackLocation = MetroFramework.Forms.BackLocation.TopRight;
            this.BackMaxSize = 810;
            this.ClientSize = new System.Drawing.Size(810, 450);
            this.Controls.Add(this.TimeoutLabel);
            this.Controls.Add(this.FeasibleLabel);
            this.Controls.Add(this.rmbMeChkBox);
            this.Controls.Add(this.cbGuardianId_new);
            this.Controls.Add(this.btnCancel_new);
            this.Controls.Add(this.btnMinimize);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnLogin_new);
            this.Controls.Add(this.LanCmbBoxMetro);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.QRCodeBox);
            this.Controls.Add(this.QRCodeInfo2);
            this.Controls.Add(this.QRCodeInfo1);
            this.Controls.Add(this.QRCodeInfo);
            this.Controls.Add(this.qrCode_bg);
            this.Name = "frmLogin";
            this.Resizable = false;
            this.Style = MetroFramework.MetroColorStyle.Custom;
            ((System.ComponentModel.ISupportInitialize)(this.QRCodeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrCode_bg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label QRCodeInfo;
        private System.Windows.Forms.Label QRCodeInfo1;
        private System.Windows.Forms.Label QRCodeInfo2;
        private System.Windows.Forms.PictureBox QRCodeBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroComboBox LanCmbBoxMetro;
        private System.Windows.Forms.Button btnLogin_new;
        private System.Windows.Forms.PictureBox qrCode_bg;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnMinimize;
        private System.Windows.Forms.Button btnCancel_new;
        private System.Windows.Forms.ComboBox cbGuardianId_new;
        private System.Windows.Forms.CheckBox rmbMeChkBox;
        private System.Windows.Forms.Label FeasibleLabel;
        private System.Windows.Forms.Label TimeoutLabel;
        private MetroFramework.Components.MetroStyleManager metroStyleManager;
    }
}
