/*
 * Decides at startup which follow-up window to show. The constructor asks the shared GServerIIS
 * instance whether a newer version is published, hides this form, and opens either the update
 * prompt or the up-to-date notice as a modal dialog. Closing this form or either follow-up form
 * ends the application.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using GuardianUpdater.Resources;
using NLog;
using System.Globalization;

namespace GuardianUpdater
{
    public partial class FrmCheck : MetroForm
    {
        private static Logger log = LogManager.GetCurrentClassLogger();
        public GServerIIS m_server_iis = GServerIIS.GetInstance();
        private MetroLabel labelChkUpdate;
        private MetroButton btnClose;
        private string LanguageUsed;

        public FrmCheck()
        {
            InitializeComponent();
            // CallUpdate runs inside the constructor, so the modal child form is shown and
            // dismissed before the button text below is localized.
            CallUpdate();
            CultureInfo ci = CultureInfo.CurrentUICulture;
            syncLanguage(ci.Name);
        }

        private void syncLanguage(string lang)
        {
            // Matches on the uppercased culture name: "ko-KR" becomes "KO-KR" and selects Korean,
            // and every other culture falls back to English.
            if (lang.ToUpper().Contains("KR"))
            {
                LanguageUsed = "KOREAN";
                btnClose.Text = KR.UpdaterClose;
            }
            else
            {
                LanguageUsed = "ENGLISH";
                btnClose.Text = EN.UpdaterClose;
            }
        }

        public void CallUpdate()
        {
            bool isUpdateAvailable = m_server_iis.CheckForUpdate();
            if (isUpdateAvailable)
            {
                FrmUpdate frmUpdate = new FrmUpdate();
                labelChkUpdate.Visible = false;
                btnClose.Visible = true;
                Hide();
                frmUpdate.ShowDialog();
            }
            else
            {
                FrmNoUpdate fm = new FrmNoUpdate();
                labelChkUpdate.Visible = false;
                btnClose.Visible = true;
                Hide();
                fm.ShowDialog();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AppExit(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
