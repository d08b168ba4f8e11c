/*
 * Update prompt shown after a newer version is found. It shows the published and local versions
 * side by side and, on confirmation, hands the whole download, stop, extract and relaunch sequence
 * to the shared GServerIIS instance. Declining or closing the form exits the application.
 */
using System;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using NLog;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using Microsoft.Win32.TaskScheduler;
using GuardianUpdater.Resources;
using System.Globalization;
using MetroFramework;

namespace GuardianUpdater
{
    public partial class FrmUpdate : MetroForm
    {
        #region Private Attributes
        private GServerIIS m_iisServer = GServerIIS.GetInstance();
        private MetroLabel metroLabel2;
        private MetroButton btnYes;
        private MetroButton BtnNo;
        private string LanguageUsed;
        private MetroLabel LatestVersion;
        private MetroLabel LocalVersionVal;
        private MetroLabel LatestVersionVal;
        private MetroLabel LocalVersion;
        #endregion

        #region Constructor
        public FrmUpdate()
        {
            InitializeComponent();
            CultureInfo ci = CultureInfo.CurrentUICulture;
            syncLanguage(ci.Name);
            // tempNewVersion is only filled by CheckForUpdate, so this form must be created after
            // that call to show the published version.
            LatestVersionVal.Text = m_iisServer.tempNewVersion;
            // Reads the same assembly version that CheckForUpdate compared against, so the two
            // labels show exactly the pair that triggered the prompt.
            LocalVersionVal.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void syncLanguage(string lang)
        {
            if (lang.ToUpper().Contains("KR"))
            {
                LanguageUsed = "KOREAN";
                metroLabel2.Text = KR.UpdaterNotification;
                btnYes.Text = KR.UpdaterYes;
                BtnNo.Text = KR.UpdaterNo;
                LocalVersion.Text = KR.VersionLocal;
                LatestVersion.Text = KR.VersionLatest;
            }
            else
            {
                LanguageUsed = "ENGLISH";
                metroLabel2.Text = EN.UpdaterNotification;
                btnYes.Text = EN.UpdaterYes;
                BtnNo.Text = EN.UpdaterNo;
                LocalVersion.Text = EN.VersionLocal;
                LatestVersion.Text = EN.VersionLatest;
            }
        }
        #endregion

        #region Button Events
        private void btnYes_Click(object sender, EventArgs e)
        {
            // On success this call never returns, because ExtractAndMove ends the process after
            // launching the extracted updater; a download or extraction error propagates out of
            // this handler.
            m_iisServer.ScratchUpdateOOP();

        }

        private void BtnNo_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

    private void appExit(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
