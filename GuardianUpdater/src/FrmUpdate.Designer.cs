namespace GuardianUpdater
{
    partial class FrmUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.btnYes = new MetroFramework.Controls.MetroButton();
            this.BtnNo = new MetroFramework.Controls.MetroButton();
            this.LatestVersion = new MetroFramework.Controls.MetroLabel();
            this.LocalVersionVal = new MetroFramework.Controls.MetroLabel();
            this.LatestVersionVal = new MetroFramework.Controls.MetroLabel();
            this.LocalVersion = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // metroLabel2
            // 
            this.metroLabel2.Location = new System.Drawing.Point(80, 73);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(240, 29);
            this.metroLabel2.TabIndex = 5;
            this.metroLabel2.Text = "--- A New Update is Available ---";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnYes
            // 
            this.btnYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnYes.Location = new System.Drawing.Point(80, 166);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(92, 30);
            this.btnYes.TabIndex = 6;
            this.btnYes.Text = "Yes";
            this.btnYes.UseSelectable = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // BtnNo
            // 
            this.BtnNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.BtnNo.Location = new System.Drawing.Point(228, 166);
            this.BtnNo.Name = "BtnNo";
            this.BtnNo.Size = new System.Drawing.Size(92, 30);
            this.BtnNo.TabIndex = 7;
            this.BtnNo.Text = "No";
            this.BtnNo.UseSelectable = true;
            this.BtnNo.Click += new System.EventHandler(this.BtnNo_Click);
            // 
            // LatestVersion
            // 
            this.LatestVersion.FontSize = MetroFramework.MetroLabelSize.Small;
            this.LatestVersion.Location = new System.Drawing.Point(80, 109);
            this.LatestVersion.Name = "LatestVersion";
            this.LatestVersion.Size = new System.Drawing.Size(129, 19);
            this.LatestVersion.TabIndex = 9;
            this.LatestVersion.Text = "현제 버전 :";
            this.LatestVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LocalVersionVal
            // 
            this.LocalVersionVal.FontSize = MetroFramework.MetroLabelSize.Small;
            this.LocalVersionVal.Location = new System.Drawing.Point(215, 131);
            this.LocalVersionVal.Name = "LocalVersionVal";
            this.LocalVersionVal.Size = new System.Drawing.Size(105, 19);
            this.LocalVersionVal.TabIndex = 10;
            this.LocalVersionVal.Text = "2.0.9.0";
            this.LocalVersionVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LatestVersionVal
            // 
            this.LatestVersionVal.FontSize = MetroFramework.MetroLabelSize.Small;
            this.LatestVersionVal.Location = new System.Drawing.Point(215, 109);
            this.LatestVersionVal.Name = "LatestVersionVal";
            this.LatestVersionVal.Size = new System.Drawing.Size(105, 19);
            this.LatestVersionVal.TabIndex = 11;
            this.LatestVersionVal.Text = "2.0.10.100";
            this.LatestVersionVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LocalVersion
            // 
            this.LocalVersion.FontSize = MetroFramework.MetroLabelSize.Small;
            this.LocalVersion.Location = new System.Drawing.Point(80, 131);
            this.LocalVersion.Name = "LocalVersion";
            this.LocalVersion.Size = new System.Drawing.Size(129, 19);
            this.LocalVersion.TabIndex = 12;
            this.LocalVersion.Text = "Local Version :";
            this.LocalVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 216);
            this.Controls.Add(this.LocalVersion);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.LatestVersionVal);
            this.Controls.Add(this.LocalVersionVal);
            this.Controls.Add(this.LatestVersion);
            this.Controls.Add(this.BtnNo);
            this.Controls.Add(this.btnYes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdate";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.DropShadow;
            this.Text = "Guardian Updater";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.appExit);
            this.ResumeLayout(false);
        }
    }
}
