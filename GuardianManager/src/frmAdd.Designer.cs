namespace GuardianManager
{
    partial class frmAdd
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
            this.DomainLabel = new MetroFramework.Controls.MetroLabel();
            this.UserLabel = new MetroFramework.Controls.MetroLabel();
            this.PasswordLabel = new MetroFramework.Controls.MetroLabel();
            this.cbDomain = new MetroFramework.Controls.MetroComboBox();
            this.tbUser = new MetroFramework.Controls.MetroTextBox();
            this.tbPassword = new MetroFramework.Controls.MetroTextBox();
            this.psLoading = new MetroFramework.Controls.MetroProgressSpinner();
            this.tbPin = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.FormTitle = new System.Windows.Forms.Label();
            this.top_bg = new System.Windows.Forms.PictureBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnAdd_new = new System.Windows.Forms.Button();
            this.cbUserName = new MetroFramework.Controls.MetroComboBox();
            this.GuardianStyleMgr = new MetroFramework.Components.MetroStyleManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.top_bg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuardianStyleMgr)).BeginInit();
            this.SuspendLayout();
            // 
            // DomainLabel
            // 
            this.DomainLabel.Location = new System.Drawing.Point(26, 86);
            this.DomainLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DomainLabel.Name = "DomainLabel";
            this.DomainLabel.Size = new System.Drawing.Size(298, 18);
            this.DomainLabel.TabIndex = 1;
            this.DomainLabel.Text = "Domain";
            this.DomainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserLabel
            // 
            this.UserLabel.Location = new System.Drawing.Point(30, 163);
            this.UserLabel.Name = "UserLabel";
            this.UserLabel.Size = new System.Drawing.Size(298, 18);
            this.UserLabel.TabIndex = 2;
            this.UserLabel.Text = "User";
            this.UserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(30, 240);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(298, 18);
            this.PasswordLabel.TabIndex = 3;
            this.PasswordLabel.Text = "Password";
            this.PasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDomain
            // 
            this.cbDomain.FormattingEnabled = true;
            this.cbDomain.ItemHeight = 23;
            this.cbDomain.Location = new System.Drawing.Point(30, 110);
            this.cbDomain.Name = "cbDomain";
            this.cbDomain.Size = new System.Drawing.Size(300, 29);
            this.cbDomain.TabIndex = 0;
            this.cbDomain.UseSelectable = true;
            // 
            // tbUser
            // 
            this.tbUser.CustomButton.Image = null;
            this.tbUser.CustomButton.Location = new System.Drawing.Point(266, 1);
            this.tbUser.CustomButton.Name = "";
            this.tbUser.CustomButton.Size = new System.Drawing.Size(27, 27);
            this.tbUser.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tbUser.CustomButton.TabIndex = 1;
            this.tbUser.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tbUser.CustomButton.UseSelectable = true;
            this.tbUser.CustomButton.Visible = false;
            this.tbUser.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.tbUser.Lines = new string[0];
            this.tbUser.Location = new System.Drawing.Point(30, 187);
            this.tbUser.MaxLength = 32767;
            this.tbUser.Name = "tbUser";
            this.tbUser.PasswordChar = '\0';
            this.tbUser.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbUser.SelectedText = "";
            this.tbUser.SelectionLength = 0;
            this.tbUser.SelectionStart = 0;
            this.tbUser.ShortcutsEnabled = true;
            this.tbUser.ShowClearButton = true;
            this.tbUser.Size = new System.Drawing.Size(294, 29);
            this.tbUser.TabIndex = 2;
            this.tbUser.UseSelectable = true;
            this.tbUser.Visible = false;
            this.tbUser.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tbUser.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // tbPassword
            // 
            this.tbPassword.CustomButton.Image = null;
            this.tbPassword.CustomButton.Location = new System.Drawing.Point(264, 2);
            this.tbPassword.CustomButton.Name = "";
            this.tbPassword.CustomButton.Size = new System.Drawing.Size(33, 33);
            this.tbPassword.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tbPassword.CustomButton.TabIndex = 1;
            this.tbPassword.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tbPassword.CustomButton.UseSelectable = true;
            this.tbPassword.CustomButton.Visible = false;
            this.tbPassword.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.tbPassword.Lines = new string[0];
            this.tbPassword.Location = new System.Drawing.Point(30, 267);
            this.tbPassword.MaxLength = 32767;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '●';
            this.tbPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbPassword.SelectedText = "";
            this.tbPassword.SelectionLength = 0;
            this.tbPassword.SelectionStart = 0;
            this.tbPassword.ShortcutsEnabled = true;
            this.tbPassword.ShowClearButton = true;
            this.tbPassword.Size = new System.Drawing.Size(300, 38);
            this.tbPassword.TabIndex = 3;
            this.tbPassword.UseSelectable = true;
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tbPassword.WaterMarkFont = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // psLoading
            // 
            this.psLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.psLoading.Location = new System.Drawing.Point(255, 322);
            this.psLoading.Maximum = 100;
            this.psLoading.Name = "psLoading";
            this.psLoading.Size = new System.Drawing.Size(30, 28);
            this.psLoading.TabIndex = 8;
            this.psLoading.UseSelectable = true;
            this.psLoading.Visible = false;
            // 
            // tbPin
            // 
            this.tbPin.CustomButton.Image = null;
            this.tbPin.CustomButton.Location = new System.Drawing.Point(64, 1);
            this.tbPin.CustomButton.Name = "";
            this.tbPin.CustomButton.Size = new System.Drawing.Size(27, 27);
            this.tbPin.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tbPin.CustomButton.TabIndex = 1;
            this.tbPin.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tbPin.CustomButton.UseSelectable = true;
            this.tbPin.CustomButton.Visible = false;
            this.tbPin.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.tbPin.Lines = new string[0];
            this.tbPin.Location = new System.Drawing.Point(115, 323);
            this.tbPin.MaxLength = 32767;
            this.tbPin.Name = "tbPin";
            this.tbPin.PasswordChar = '●';
            this.tbPin.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbPin.SelectedText = "";
            this.tbPin.SelectionLength = 0;
            this.tbPin.SelectionStart = 0;
            this.tbPin.ShortcutsEnabled = true;
            this.tbPin.ShowClearButton = true;
            this.tbPin.Size = new System.Drawing.Size(92, 29);
            this.tbPin.TabIndex = 9;
            this.tbPin.UseSelectable = true;
            this.tbPin.UseSystemPasswordChar = true;
            this.tbPin.Visible = false;
            this.tbPin.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tbPin.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel4
            // 
            this.metroLabel4.Location = new System.Drawing.Point(25, 322);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(84, 29);
            this.metroLabel4.TabIndex = 10;
            this.metroLabel4.Text = "PIN ";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.Visible = false;
            // 
            // FormTitle
            // 
            this.FormTitle.AutoSize = true;
            this.FormTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(88)))), ((int)(((byte)(205)))));
            this.FormTitle.Location = new System.Drawing.Point(30, 16);
            this.FormTitle.Name = "FormTitle";
            this.FormTitle.Size = new System.Drawing.Size(51, 26);
            this.FormTitle.TabIndex = 11;
            this.FormTitle.Text = "Add";
            // 
            // top_bg
            // 
            this.top_bg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.top_bg.Location = new System.Drawing.Point(0, 0);
            this.top_bg.Name = "top_bg";
            this.top_bg.Size = new System.Drawing.Size(361, 60);
            this.top_bg.TabIndex = 12;
            this.top_bg.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.BackgroundImage = global::GuardianManager.Properties.Resources.exit_logo1;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.ForeColor = System.Drawing.Color.Transparent;
            this.btnExit.Location = new System.Drawing.Point(326, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(31, 23);
            this.btnExit.TabIndex = 27;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnAdd_new
            // 
            this.btnAdd_new.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(88)))), ((int)(((byte)(205)))));
            this.btnAdd_new.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAdd_new.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnAdd_new.Location = new System.Drawing.Point(210, 322);
            this.btnAdd_new.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd_new.Name = "btnAdd_new";
            this.btnAdd_new.Size = new System.Drawing.Size(120, 32);
            this.btnAdd_new.TabIndex = 4;
            this.btnAdd_new.Text = "Add??";
            this.btnAdd_new.UseVisualStyleBackColor = false;
            this.btnAdd_new.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd_new.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAdd_Down);
            this.btnAdd_new.MouseEnter += new System.EventHandler(this.btnAdd_Enter);
            this.btnAdd_new.MouseLeave += new System.EventHandler(this.btnAdd_Leave);
            // 
            // cbUserName
            // 
            this.cbUserName.FormattingEnabled = true;
            this.cbUserName.IntegralHeight = false;
            this.cbUserName.ItemHeight = 23;
            this.cbUserName.Location = new System.Drawing.Point(30, 187);
            this.cbUserName.Name = "cbUserName";
            this.cbUserName.Size = new System.Drawing.Size(300, 29);
            this.cbUserName.TabIndex = 1;
            this.cbUserName.UseSelectable = true;
            // 
            // GuardianStyleMgr
            // 
            this.GuardianStyleMgr.Owner = this;
            // 
            // frmAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 384);
            this.Controls.Add(this.cbUserName);
            this.Controls.Add(this.btnAdd_new);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.FormTitle);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.tbPin);
            this.Controls.Add(this.psLoading);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbUser);
            this.Controls.Add(this.cbDomain);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.UserLabel);
            this.Controls.Add(this.DomainLabel);
            this.Controls.Add(this.top_bg);
            this.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdd";
            this.Padding = new System.Windows.Forms.Padding(10, 60, 10, 10);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.top_bg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuardianStyleMgr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MetroFramework.Controls.MetroLabel DomainLabel;
        private MetroFramework.Controls.MetroLabel UserLabel;
        private MetroFramework.Controls.MetroLabel PasswordLabel;
        private MetroFramework.Controls.MetroComboBox cbDomain;
        private MetroFramework.Controls.MetroTextBox tbUser;
        private MetroFramework.Controls.MetroTextBox tbPassword;
        private MetroFramework.Controls.MetroProgressSpinner psLoading;
        private MetroFramework.Controls.MetroTextBox tbPin;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private System.Windows.Forms.Label FormTitle;
        private System.Windows.Forms.PictureBox top_bg;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnAdd_new;
        private MetroFramework.Controls.MetroComboBox cbUserName;
        private MetroFramework.Components.MetroStyleManager GuardianStyleMgr;
    }
}
