/*
 * Up-to-date notice that shows the running product version with localized text. It ends the whole
 * application as soon as it starts closing, whether through its button or the window frame.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using GuardianUpdater.Resources;
using System.Globalization;

namespace GuardianUpdater
{
    public partial class FrmNoUpdate : MetroForm
    {
        public FrmNoUpdate()
        {
            InitializeComponent();
            adjustVersion();
            CultureInfo ci = CultureInfo.CurrentUICulture;
            syncLanguage(ci.Name);
        }

        private void syncLanguage(string lang)
        {
            // Same culture test as the other forms: a name that contains "KR" once uppercased
            // selects the Korean strings.
            if (lang.ToUpper().Contains("KR"))
            {
                metroLabel2.Text = KR.UpdaterUpToDate;
                btnClose.Text = KR.UpdaterClose;
            }
            else
            {
                metroLabel2.Text = EN.UpdaterUpToDate;
                btnClose.Text = EN.UpdaterClose;
            }
        }

        private void adjustVersion()
        {
            labelVersion.Text = "Ver." + Application.ProductVersion;
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void closeApp(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }
    }
}
