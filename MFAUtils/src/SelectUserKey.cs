/*
 * Builds one button per entry of the userKey array that GetNUserKeys returns, and a click hands
 * that key to AuthUsingGuardianID on a worker thread. The form closes once the reply's rtCode is
 * "0". Any other reply shows a two-line failure message, the timeout one when status is "TIMEOUT",
 * and then the form closes as well. Labels follow the UI culture and are Korean when its name
 * contains "KR".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using NLog;

namespace MFAUtils
{
    /// <summary>
    /// Sign-in by Guardian ID when the Windows account is linked to several: lists the IDs the
    /// local server holds for the waiting sign-in, and approves the chosen one by phone.
    /// </summary>
    public class SelectUserKey : MetroFramework.Forms.MetroForm
    {
        private GServer m_server = GServer.GetInstance();
        private MessageBoxForm frm = new MessageBoxForm();
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        private string LanguageSelected;
        private MetroLabel FormTitle;
        private FlowLayoutPanel UserKeyList;
        private MetroButton CancelBtn;

        public SelectUserKey()
        {
            InitializeComponent();
            DetectAndSetLang();

            JObject users = m_server.GetNUserKeys();
            // A reply without userKey leaves the list empty, with only Cancel to close the form.
            foreach (JToken userKey in users["userKey"] ?? new JArray())
            {
                var button = new MetroButton { Text = userKey.ToString(), Size = new Size(240, 36), UseSelectable = true };
                // The button's own Text is the key passed on, so changing the caption changes what
                // is approved.
                button.Click += async (sender, e) => await ApproveAsync(button.Text);
                UserKeyList.Controls.Add(button);
            }
        }

        private void DetectAndSetLang()
        {
            if (System.Globalization.CultureInfo.CurrentUICulture.ToString().Contains("KR"))
            {
                LanguageSelected = "KOREAN";
                FormTitle.Text = Resources.KR.FormTitle;
                CancelBtn.Text = Resources.KR.BtnClose;
            }
            else
            {
                LanguageSelected = "ENGLISH";
                FormTitle.Text = Resources.EN.FormTitle;
                CancelBtn.Text = Resources.EN.BtnClose;
            }
        }

        /// <summary>
        /// Waits off the UI thread for the phone; the result is reported to the local server by
        /// GServer. Closes on approval, else shows why.
        /// </summary>
        private async Task ApproveAsync(string userKey)
        {
            // Disabling the list stops a second key from being sent while one approval is still
            // waiting. It is never re-enabled, since the form closes either way.
            UserKeyList.Enabled = false;
            // A null result would throw at the rtCode check, because only the indexed values are
            // null-checked.
            JObject result = await Task.Run(() => m_server.AuthUsingGuardianID(userKey));
            log.Debug("Guardian ID approval of " + userKey + ": " + result);
            if (result["rtCode"]?.ToString() == "0")
            {
                this.Close();
                return;
            }

            bool timeout = result["status"]?.ToString() == "TIMEOUT";
            var argList = new List<string>();
            if (LanguageSelected == "KOREAN")
            {
                argList.Add(Resources.KR.ErrorFailed);
                argList.Add(timeout ? Resources.KR.ErrorTimeout : Resources.KR.DefaultFailed);
            }
            else
            {
                argList.Add(Resources.EN.ErrorFailed);
                argList.Add(timeout ? Resources.EN.ErrorTimeout : Resources.EN.DefaultFailed);
            }
            // TopMost is cleared first so the form, which starts topmost, does not sit above the
            // message box.
            this.TopMost = false;
            frm.setVal(argList);
            frm.ShowDialog();
            this.Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            FormTitle = new MetroLabel();
            UserKeyList = new FlowLayoutPanel();
            CancelBtn = new MetroButton();
            SuspendLayout();
            // 
            // FormTitle
            // 
            FormTitle.Location = new Point(30, 25);
            FormTitle.Name = "FormTitle";
            FormTitle.Size = new Size(260, 25);
            // 
            // UserKeyList
            // 
            UserKeyList.FlowDirection = FlowDirection.TopDown;
            UserKeyList.AutoScroll = true;
            UserKeyList.Location = new Point(40, 65);
            UserKeyList.Name = "UserKeyList";
            UserKeyList.Size = new Size(250, 200);
            // 
            // CancelBtn
            // 
            CancelBtn.Location = new Point(115, 280);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new Size(100, 30);
            CancelBtn.UseSelectable = true;
            CancelBtn.Click += CancelBtn_Click;
            // 
            // SelectUserKey
            // 
            BackImage = global::MFAUtils.Properties.Resources.main_bg;
            ClientSize = new Size(330, 330);
            Controls.Add(FormTitle);
            Controls.Add(UserKeyList);
            Controls.Add(CancelBtn);
            Name = "SelectUserKey";
            Resizable = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
