/*
 * Shows a settings window with two tabs: an About tab with the version, update status, release
 * notes and legal links, and a Settings tab for the screen auto-lock. The constructor sets the
 * language first, because the release notes, the update-status text and the Save button's
 * hand-drawn caption all read languageSelected. It then checks for updates on a background thread
 * and loads the saved auto-lock values. The result of the check lands in isLatestVersion, which
 * controls whether the status label reacts to hover and to clicks that start the updater. Saving
 * writes the lock timeout and password flag to the current user's registry and to the config, then
 * turns Save off until a control changes again.
 */
using GuardianManager.Resources.Localization;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace GuardianManager
{
    public partial class frmSetting : MetroForm
    {
        /// <summary>
        /// Shared server object from GetInstance; used here only for the update check.
        /// </summary>
        GServer server = GServer.GetInstance();

        /// <summary>
        /// Exactly "KOREAN" selects the SettingsKR strings; any other value, including null, falls
        /// back to SettingsEN.
        /// </summary>
        string languageSelected;
        /// <summary>
        /// Starts true, so hovering or clicking the status label does nothing until the background
        /// check reports that an update exists.
        /// </summary>
        bool isLatestVersion = true;
        /// <summary>
        /// MediumAquamarine marks "label colour not captured yet"; UpdateLabel_Enter replaces it
        /// with the label's real colour on the first hover.
        /// </summary>
        Color foreOri = Color.MediumAquamarine;

        /// <summary>
        /// lan is passed on to SyncLanguage and, through languageSelected, to the policy dialogs.
        /// </summary>
        public frmSetting(string lan)
        {
            InitializeComponent();
            // Must run before UpdateContent and CheckUpdate, since both pick their strings from
            // languageSelected.
            SyncLanguage(lan);
            UpdateContent();
            MatchVersion();
            // Returns at once; the label text changes later, when the server answers.
            CheckUpdate();
            AdjustSettingsValue();
            mainTabCtrl.SelectedIndex = 0;
            // AdjustSettingsValue sets Checked and Value, which fire ChangeAutoLockState and
            // LockMinuteValChanged and turn Save on, so it is turned off again here to show that
            // nothing is unsaved.
            btnSaveSettings.Enabled = false;
        }

        #region Load
        /// <summary>
        /// Overwrites the designer's captions with localized ones; tab 0 is About and tab 1 is
        /// Settings, as the designer adds them in that order.
        /// </summary>
        public void SyncLanguage(string lan)
        {
            languageSelected = lan;
            if (languageSelected == "KOREAN")
            {
                mainTabCtrl.TabPages[0].Text = SettingsKR.AboutTabTitle;
                ppolicyLink.Text = SettingsKR.PPolicyText;
                personalCollectionLink.Text = SettingsKR.PDataCollectText;
                labelTitle.Text = SettingsKR.Title;
                // A placeholder until TaskCheckUpdate replaces it with the result.
                updateStatusLabel.Text = SettingsKR.VersionCheck;
                //Setting
                mainTabCtrl.TabPages[1].Text = SettingsKR.SettingTabTile;
                labelAutoLockTitle.Text = SettingsKR.AutoLockTitle;
                labelLockMin.Text = SettingsKR.SettingsAutoLockMin;
                setLockedChkBox.Text = SettingsKR.SettingsAutoLock;
                // The button's Text is later cleared by btnSave_Paint, which draws this same
                // caption itself.
                btnSaveSettings.Text = SettingsKR.SettingsSaveButton;
            }
            else //defaut:ENGLISH
            {
                mainTabCtrl.TabPages[0].Text = SettingsEN.AboutTabTitle;
                ppolicyLink.Text = SettingsEN.PPolicyText;
                personalCollectionLink.Text = SettingsEN.PDataCollectText;
                labelTitle.Text = SettingsEN.Title;
                updateStatusLabel.Text = SettingsEN.VersionCheck;
                //Setting
                mainTabCtrl.TabPages[1].Text = SettingsEN.SettingTabTile;
                labelAutoLockTitle.Text = SettingsEN.AutoLockTitle;
                labelLockMin.Text = SettingsEN.SettingsAutoLockMin;
                setLockedChkBox.Text = SettingsEN.SettingsAutoLock;
                btnSaveSettings.Text = SettingsEN.SettingsSaveButton;
            }
        }

        /// <summary>
        /// Copies the stored auto-lock values into the controls: the checkbox is ticked only when
        /// the stored state is exactly "1".
        /// </summary>
        private void AdjustSettingsValue()
        {
            setLockedChkBox.Checked = ConfigSettingUtils.AutoLockState.ToString() == "1";
            // int.Parse throws on a non-numeric stored time. The designer sets no Minimum or
            // Maximum, so the NumericUpDown defaults of 0 to 100 apply and a stored value outside
            // them throws ArgumentOutOfRangeException.
            lockMinVal.Value = int.Parse(ConfigSettingUtils.AutoLockTime.ToString());
        }

        //async, await 처리
        public void CheckUpdate()
        {
            // Moves the server call to a thread-pool thread so the form can open without waiting
            // for the network; the task is not awaited, so any result or exception stays on that
            // task.
            Task.Run(async () => { return TaskCheckUpdate(); });
        }
        /// <summary>
        /// Asks the server whether an update is available, records the answer in isLatestVersion
        /// and writes the matching localized text to the status label.
        /// </summary>
        private Task TaskCheckUpdate()
        {
            // true means a newer version is available, so this copy is not the latest.
            bool isUpdateAvailable = server.CheckUpdate();
            if (isUpdateAvailable) //최신버전 아님
            {
                isLatestVersion = false;
            }
            else isLatestVersion = true;

            // When called through CheckUpdate this runs off the UI thread, so the label has to be
            // changed through Invoke, which blocks until the UI thread has run the lambda; the
            // direct branch covers a call made on the UI thread.
            if (updateStatusLabel.InvokeRequired)
            {
                if (languageSelected == "KOREAN")
                {
                    if (isUpdateAvailable) updateStatusLabel.Invoke((Action)(() => updateStatusLabel.Text = SettingsKR.VersionUpdateAvailable));
                    else updateStatusLabel.Invoke((Action)(() => updateStatusLabel.Text = SettingsKR.VersionLatest));
                }
                else //defaut:ENGLISH
                {
                    if (isUpdateAvailable) updateStatusLabel.Invoke((Action)(() => updateStatusLabel.Text = SettingsEN.VersionUpdateAvailable));
                    else updateStatusLabel.Invoke((Action)(() => updateStatusLabel.Text = SettingsEN.VersionLatest));
                }
            }
            else
            {
                if (languageSelected == "KOREAN")
                {
                    if (isUpdateAvailable) updateStatusLabel.Text = SettingsKR.VersionUpdateAvailable;
                    else updateStatusLabel.Text = SettingsKR.VersionLatest;
                }
                else //defaut:ENGLISH
                {
                    if (isUpdateAvailable) updateStatusLabel.Text = SettingsEN.VersionUpdateAvailable;
                    else updateStatusLabel.Text = SettingsEN.VersionLatest;
                }
            }
            return null;
        }

        public void MatchVersion()
        {
            versionLabel.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public void UpdateContent()
        {
            // Each entry appends a bold version header, then its note in grey (136,150,170). Text
            // goes in at the end of the box, so the newest version comes first. From v2.0.11 on,
            // the colour is reset to the box's ForeColor before each header; the first header
            // comes before any grey note.
            if (languageSelected == "KOREAN")
            {
                // Read before any SelectionColor is set, so it holds the box's default colour,
                // which later headers switch back to.
                Color control = this.updateRichText.ForeColor;
                //RichTextBox fonts fix
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                // AppendText uses the SelectionFont and SelectionColor set at the end of the box,
                // so each font or colour must be set before the text it applies to.
                updateRichText.AppendText(SettingsKR.UpdateTitle);
                updateRichText.AppendText("\n\n");

                // The Korean and English branches differ only in the resource class, so a new
                // version entry must be added to both.
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.12\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsKR.UpdateNote2012);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.11\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsKR.UpdateNote2011);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.10\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsKR.UpdateNote2010);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.9\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsKR.UpdateNote209);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.8\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsKR.UpdateNote208);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.7\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsKR.UpdateNote207);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.6\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsKR.UpdateNote206);
                updateRichText.AppendText("\n\n");
            }
            else //defaut:ENGLISH
            {
                Color control = this.updateRichText.ForeColor;
                //RichTextBox fonts fix
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.AppendText(SettingsEN.UpdateTitle);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.12\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsEN.UpdateNote2012);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.11\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsEN.UpdateNote2011);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.10\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsEN.UpdateNote2010);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.9\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsEN.UpdateNote209);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.8\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsEN.UpdateNote208);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.7\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsEN.UpdateNote207);
                updateRichText.AppendText("\n\n");

                updateRichText.SelectionColor = control;
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Bold);
                updateRichText.AppendText("v2.0.6\n");
                updateRichText.SelectionFont
                    = new Font(updateRichText.Font, FontStyle.Regular);
                updateRichText.SelectionColor
                    = Color.FromArgb(136, 150, 170);
                updateRichText.AppendText(SettingsEN.UpdateNote206);
                updateRichText.AppendText("\n\n");
            }
        }
        #endregion
        #region Event Handler

        /// <summary>
        /// Opens the policy window modally in "PPOLICY" mode, in the current language; the settings
        /// window waits until it is closed.
        /// </summary>
        private void ppolicyLink_Click(object sender, EventArgs e)
        {
            frmPPolicy frm = new frmPPolicy("PPOLICY", languageSelected);
            frm.ShowDialog();
        }

        /// <summary>
        /// Handles clicks on personalCollectionLink and opens the same window in "PDATACOLLECTION"
        /// mode.
        /// </summary>
        private void legalLink_Click(object sender, EventArgs e)
        {
            frmPPolicy frm = new frmPPolicy("PDATACOLLECTION", languageSelected);
            frm.ShowDialog();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Greys the label on hover only while an update is available, so the hover acts like a
        /// link just when a click would do something.
        /// </summary>
        private void UpdateLabel_Enter(object sender, EventArgs e)
        {
            if (!isLatestVersion)
            {
                MetroLabel tLabel = (MetroLabel)sender;
                // Captures the label's own colour on the first hover only, so later hovers do not
                // save the grey as the colour to go back to.
                if(foreOri == Color.MediumAquamarine)
                {
                    foreOri = tLabel.ForeColor;
                }
                tLabel.ForeColor = Color.FromArgb(136, 150, 170);
            }
        }
        /// <summary>
        /// Restores the colour saved on the first hover.
        /// </summary>
        private void UpdateLabel_Leave(object sender, EventArgs e)
        {
            if (!isLatestVersion)
            {
                MetroLabel tLabel = (MetroLabel)sender;
                tLabel.ForeColor = foreOri;
            }
        }

        //download and update
        private void updateStatusLabel_Click(object sender, EventArgs e)
        {
            // Starts GuardianUpdater.exe from the folder of the running assembly; if the file is
            // not there, Process.Start throws Win32Exception.
            if (!isLatestVersion)
            {
                string currentDirPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                Process.Start(currentDirPath + @"\GuardianUpdater.exe");
            }
        }

        #endregion
        #region Setting Event Handler
        /// <summary>
        /// The minutes box is usable only while auto lock is ticked; any change marks the settings
        /// as unsaved.
        /// </summary>
        private void ChangeAutoLockState(object sender, EventArgs e)
        {
            lockMinVal.Enabled = setLockedChkBox.Checked;
            btnSaveSettings.Enabled = true;
        }
        /// <summary>
        /// Saves both auto-lock settings to the registry and to the config, then turns Save off
        /// again.
        /// </summary>
        private void btnApplyAutoLock_Click(object sender, EventArgs e)
        {
            // The registry value is in seconds while the config keeps minutes; for example, 10
            // minutes gives 600, written as "600".
            decimal TimeOutSecond = lockMinVal.Value * 60;
            //Set AutoTimeLockOut
            RegistryUtils.SetRegValue(RegistryType.CurrentUser, @"Control Panel\Desktop", "ScreenSaveTimeOut", TimeOutSecond.ToString());
            // Stores minutes, the unit AdjustSettingsValue parses back into lockMinVal.
            ConfigSettingUtils.AutoLockTime = lockMinVal.Value.ToString();

            //Set AutoLockState
            RegistryUtils.SetRegValue(RegistryType.CurrentUser, @"Control Panel\Desktop", "ScreenSaverIsSecure", setLockedChkBox.Checked ? "1" : "0");
            ConfigSettingUtils.AutoLockState = setLockedChkBox.Checked ? "1" : "0";

            //Apply to Registry
            RegistryUtils.FlushOrApply();
            // Runs after the registry flush, so both stores have been written by the time the
            // config settings are applied.
            ConfigSettingUtils.ApplyCurrentSettings();

            btnSaveSettings.Enabled = false;
        }

        /// <summary>
        /// Any change to the minutes, including the one made while loading, turns Save on.
        /// </summary>
        private void LockMinuteValChanged(object sender, EventArgs e)
        {
            btnSaveSettings.Enabled = true;
        }
        /// <summary>
        /// Runs on each EnabledChanged: blue background when enabled, dark grey when disabled. The
        /// text stays white in both, since btnSave_Paint draws with ForeColor.
        /// </summary>
        private void ChangeEnable(object sender, EventArgs e)
        {
            if (btnSaveSettings.Enabled == true)
            {
                btnSaveSettings.ForeColor = Color.FromArgb(255, 255, 255);
                btnSaveSettings.BackColor = Color.FromArgb(3, 88, 205);
            }
            else
            {
                btnSaveSettings.ForeColor = Color.FromArgb(255, 255, 255);
                btnSaveSettings.BackColor = Color.FromArgb(62, 73, 95);
            }
        }
        /// <summary>
        /// Draws the localized caption by hand, centred, in the button's ForeColor.
        /// </summary>
        private void btnSave_Paint(object sender, PaintEventArgs e)
        {
            Button Save = (Button)sender;
            var foreBrush = new SolidBrush(Save.ForeColor);
            var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            // Clears the button's own Text so the base paint draws nothing under the hand-drawn
            // caption.
            btnSaveSettings.Text = string.Empty;
            e.Graphics.DrawString((languageSelected == "KOREAN") ? SettingsKR.SettingsSaveButton : SettingsEN.SettingsSaveButton, Save.Font, foreBrush, e.ClipRectangle, sf);
            // A new brush and StringFormat are created on each paint, so both are disposed here.
            foreBrush.Dispose();
            sf.Dispose();
        }

        #endregion
    }
}
