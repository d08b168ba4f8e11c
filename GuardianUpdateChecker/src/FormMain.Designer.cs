namespace GuardianUpdateChecker
{
    partial class FormMain
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.notifyIcon_updater = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.goToGuardianManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToGuardianUpdaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snoozeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snoozeaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snoozebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snoozecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snoozedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snoozeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metroStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon_updater
            // 
            this.notifyIcon_updater.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon_updater.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon_updater.Icon")));
            this.notifyIcon_updater.Text = "Guardian Updater";
            this.notifyIcon_updater.Visible = true;
            this.notifyIcon_updater.BalloonTipClicked += new System.EventHandler(this.BalloonClicked);
            this.notifyIcon_updater.DoubleClick += new System.EventHandler(this.RunManager);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goToGuardianManagerToolStripMenuItem,
            this.goToGuardianUpdaterToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.snoozeToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(205, 92);
            // 
            // goToGuardianManagerToolStripMenuItem
            // 
            this.goToGuardianManagerToolStripMenuItem.Name = "goToGuardianManagerToolStripMenuItem";
            this.goToGuardianManagerToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.goToGuardianManagerToolStripMenuItem.Text = "Go to Guardian Manager";
            this.goToGuardianManagerToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // goToGuardianUpdaterToolStripMenuItem
            // 
            this.goToGuardianUpdaterToolStripMenuItem.Name = "goToGuardianUpdaterToolStripMenuItem";
            this.goToGuardianUpdaterToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.goToGuardianUpdaterToolStripMenuItem.Text = "Go to Guardian Updater";
            this.goToGuardianUpdaterToolStripMenuItem.Click += new System.EventHandler(this.goToGuardianUpdaterToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // snoozeToolStripMenuItem
            // 
            this.snoozeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.snoozeaToolStripMenuItem,
            this.snoozebToolStripMenuItem,
            this.snoozecToolStripMenuItem,
            this.snoozedToolStripMenuItem,
            this.snoozeeToolStripMenuItem});
            this.snoozeToolStripMenuItem.Name = "snoozeToolStripMenuItem";
            this.snoozeToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.snoozeToolStripMenuItem.Text = "Snooze";
            // 
            // snoozeaToolStripMenuItem
            // 
            this.snoozeaToolStripMenuItem.Name = "snoozeaToolStripMenuItem";
            this.snoozeaToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.snoozeaToolStripMenuItem.Text = "30 Second";
            this.snoozeaToolStripMenuItem.Click += new System.EventHandler(this.secondToolStripMenuItem_Click);
            // 
            // snoozebToolStripMenuItem
            // 
            this.snoozebToolStripMenuItem.Name = "snoozebToolStripMenuItem";
            this.snoozebToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.snoozebToolStripMenuItem.Text = "10 Min";
            this.snoozebToolStripMenuItem.Click += new System.EventHandler(this.minToolStripMenuItem_Click);
            // 
            // snoozecToolStripMenuItem
            // 
            this.snoozecToolStripMenuItem.Name = "snoozecToolStripMenuItem";
            this.snoozecToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.snoozecToolStripMenuItem.Text = "30 Min";
            this.snoozecToolStripMenuItem.Click += new System.EventHandler(this.minToolStripMenuItem1_Click);
            // 
            // snoozedToolStripMenuItem
            // 
            this.snoozedToolStripMenuItem.Name = "snoozedToolStripMenuItem";
            this.snoozedToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.snoozedToolStripMenuItem.Text = "1 Hour";
            this.snoozedToolStripMenuItem.Click += new System.EventHandler(this.hourToolStripMenuItem_Click);
            // 
            // snoozeeToolStripMenuItem
            // 
            this.snoozeeToolStripMenuItem.Name = "snoozeeToolStripMenuItem";
            this.snoozeeToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.snoozeeToolStripMenuItem.Text = "12 Hours";
            this.snoozeeToolStripMenuItem.Click += new System.EventHandler(this.hoursToolStripMenuItem_Click);
            // 
            // metroStyleManager
            // 
            this.metroStyleManager.Owner = this;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(196, 83);
            this.Name = "FormMain";
            this.Resizable = false;
            this.Text = "Guardian Update Checker";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Shown += new System.EventHandler(this.Form_shown);
            this.Move += new System.EventHandler(this.FormMain_Move);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon_updater;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem goToGuardianManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToGuardianUpdaterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snoozeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snoozebToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snoozecToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snoozedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snoozeeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snoozeaToolStripMenuItem;
        private MetroFramework.Components.MetroStyleManager metroStyleManager;
    }
}
