/*
 * Runs the login window. The constructor styles the controls, draws a QR image and fills the ID
 * box with distinct guardian IDs from the server, and the language box switches all texts between
 * the EN and LocalizedStrings resources. Pressing Login trims the typed ID and, unless it is blank
 * or the hint text, calls Login. Login swaps the button for Cancel and a 30-second countdown, runs
 * doAuthNew on a worker thread, and maps the returned code string either to success or to a
 * localized error box. LanguageSelected is shared state read by every message path, and a
 * CancellationTokenSource stops the countdown once the request ends.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;
using Svg;
using MetroFramework;
using MetroFramework.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using NLog;
using GuardianManager.Resources;

namespace GuardianManager
{
    public partial class frmLogin : MetroForm
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Holds "KOREAN" or "ENGLISH". Message boxes show Korean only for "KOREAN", while
        /// synchLanguage shows English only for "ENGLISH", so any other value would mix the two
        /// languages.
        /// </summary>
        public String LanguageSelected;
        /// <summary>
        /// Shared server object used for the ID list, both login requests and the delete calls; a
        /// successful login stores the chosen ID on it in GuardianID.
        /// </summary>
        GServer server = GServer.GetInstance();

        public frmLogin()
        {

            InitializeComponent();
            // The three QR labels are moved onto the QR background picture so that their
            // transparent back color shows that image instead of the form.
            MakeTextTransparentOverImg(QRCodeInfo, qrCode_bg);
            MakeTextTransparentOverImg(QRCodeInfo1, qrCode_bg);
            MakeTextTransparentOverImg(QRCodeInfo2, qrCode_bg);
            // MakeBgTransparent snapshots the form as it looks at this moment, so it has to run
            // after InitializeComponent and the reparenting above, or the copied background would
            // not match.
            MakeBgTransparent(pictureBox1);


            MakeBgTransparent(FeasibleLabel);
            // MakeBgTransparent always sets the text to white, so the black color must be assigned
            // after the call, not before.
            FeasibleLabel.ForeColor = Color.Black;
            MakeBgTransparent(rmbMeChkBox);
            rmbMeChkBox.ForeColor = Color.Black;

            MakeBgTransparent(TimeoutLabel);
            TimeoutLabel.Visible = false;
            TimeoutLabel.ForeColor = Color.Black;

            MakeBtnTransparentOverImg(btnExit, qrCode_bg);
            MakeBtnTransparentOverImg(btnMinimize, qrCode_bg);


            LanCmbBoxMetro.Items.Add("EN");
            LanCmbBoxMetro.Items.Add("KOR");
            // Index 1 is "KOR", so the form starts in Korean, and LanguageSelected is set to match
            // because setting SelectedIndex in code does not raise SelectionChangeCommitted.
            LanCmbBoxMetro.SelectedIndex = 1;
            LanguageSelected = "KOREAN";

            LanCmbBoxMetro.UseCustomBackColor = true;
            LanCmbBoxMetro.BackColor = Color.FromArgb(239, 238, 243);

            // Runs before the ID list is filled, so the box still has no selected item and
            // receives the hint text.
            synchLanguage();

            try
            {
                // A failure here, such as a missing logo SVG, or in loading the IDs, is logged and
                // rethrown, so the form is never constructed.
                CreateQRCode();
                JArray guardians = server.getGuardianId();
                // Used only as a set of IDs already added. For example, a reply listing "a", "b",
                // "a" adds two items, because the second "a" is skipped.
                Dictionary<string, int> gDict = new Dictionary<string, int>();
                foreach (JToken guardian in guardians)
                {
                    if (gDict.ContainsKey(guardian["GuardianID"].ToString()))
                    {
                        continue;
                    }
                    // Adds the JToken itself rather than its string, and the box displays its
                    // ToString text.
                    cbGuardianId_new.Items.Add(guardian["GuardianID"]);
                    gDict.Add(guardian["GuardianID"].ToString(), 1);
                }
                log.Info("Form Login Initialized");

            }
            catch (Exception e)
            {
                log.Error(e.Message);
                log.Error(e.StackTrace);
                throw;
            }

            this.Icon = Properties.Resources.new_icon;

            btnLogin_new.FlatStyle = FlatStyle.Flat;
            btnLogin_new.FlatAppearance.BorderSize = 0;
            btnCancel_new.FlatStyle = FlatStyle.Flat;
            btnCancel_new.FlatAppearance.BorderSize = 0;
            // Gray marks the hint text; cbGuardianID_mouseDown turns the text black when it clears
            // the hint.
            cbGuardianId_new.ForeColor = Color.FromArgb(153, 153, 153);
        }

        /// <summary>
        /// The ID is trimmed before use, so input that is only whitespace, or the placeholder hint,
        /// is treated as blank and no request is sent.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string guardianId = cbGuardianId_new.Text.Trim();
            // The text is compared with the hint in both languages, because either one may be
            // showing, depending on the language chosen last.
            if (guardianId.Length > 0 && guardianId != EN.LoginCBInfo && guardianId != LocalizedStrings.LoginCBInfo)
                Login(guardianId);
            else
            {
                if (LanguageSelected == "KOREAN")
                    MetroMessageBox.Show(this, LocalizedStrings.LoginBlankUsernameMsg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MetroMessageBox.Show(this, EN.LoginBlankUsernameMsg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// async void so that it can be called from event handlers; the UI thread stays free while
        /// the request runs, and that lets the countdown's Invoke calls go through.
        /// </summary>
        private async void Login(string guardianId)
        {
            // The Cancel button sits at the same position as Login, so hiding one and showing the
            // other swaps them in place for the duration of the request.
            btnLogin_new.Visible = false;
            cbGuardianId_new.Enabled = false;
            TimeoutLabel.Visible = true;
            btnCancel_new.Visible = true;
            log.Info("Login Start for :" + guardianId);
            CancellationTokenSource cancelTokenSrc = new CancellationTokenSource();

            // The countdown and the request are separate tasks. When the countdown reaches zero it
            // only stops updating the label; it does not end the request.
            Task countDownTask = Task.Run(() => this.countDownTask(cancelTokenSrc.Token), cancelTokenSrc.Token);

            // doAuthNew makes blocking server calls, so it runs on the thread pool, and its result
            // code comes back as a string.
            Task<string> task = Task.Run(() => doAuthNew(guardianId));
            string ecod;
            try
            {
                ecod = await task;
            }
            catch (Exception ex)
            {
                // A failed request or an unexpected reply is shown with the default error message.
                log.Error(ex.Message);
                log.Error(ex.StackTrace);
                ecod = ex.Message;
            }

            // Stops the countdown at its next ThrowIfCancellationRequested check, which comes at
            // most one second later.
            cancelTokenSrc.Cancel();

            string msg = "";
            switch (ecod)
            {
                // Both "258" and "0" count as success: the ID is stored on the server object and
                // the form closes. Every other code leaves the form open for another try.
                case "258":
                case "0":
                    server.GuardianID = guardianId;
                    this.Close();
                    break;
                case "513":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error513;
                        // Resource texts carry the literal token "%ecod}", which is replaced with
                        // the code. For example, a text with that token and code "513" shows 513
                        // in its place.
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error513;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    log.Error("Login error. [" + ecod + "] Websocket connection error");
                    // Only the "513", "257" and "2010" cases also call delLogin for the ID; the
                    // other error cases just show and log the message.
                    server.delLogin(guardianId);
                    break;
                case "257":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error257;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error257;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "] Websocket connection error");
                    server.delLogin(guardianId);
                    break;
                case "2000":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error2000;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error2000;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "]");
                    break;
                case "2001":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error2001;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error2001;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "]");
                    break;
                case "2002":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error2002;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error2002;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "]");
                    break;
                case "2004":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error2004;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error2004;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "]");
                    break;
                case "2007":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error2007;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error2007;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "]");
                    break;
                case "2008":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error2008;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error2008;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "]");
                    break;
                case "2010":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error2010;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error2010;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "]");
                    server.delLogin(guardianId);
                    break;
                case "2100":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error2100;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error2100;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "]");
                    break;
                case "3201":
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.Error3201;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.Error3201;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    log.Error("Login error. [" + ecod + "]");
                    break;
                default:
                    if (LanguageSelected == "KOREAN")
                    {
                        msg = LocalizedStrings.ErrorDefault;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        msg = EN.ErrorDefault;
                        msg = msg.Replace("%ecod}", ecod);
                        MetroMessageBox.Show(this, msg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    log.Error("Login error. [" + ecod + "]");
                    break;
            }
            // Restores the input state so that a new attempt can be made after any error.
            cbGuardianId_new.Visible = true;
            btnCancel_new.Visible = false;
            btnLogin_new.Visible = true;
            cbGuardianId_new.Enabled = true;
            TimeoutLabel.Visible = false;
        }

        /// <summary>
        /// Returns a code string for Login's switch. If reqLogin's rcod is not 0, that rcod is
        /// returned. Otherwise, if data.rtCode is not "0", rtCode is returned. Otherwise, chkLogin
        /// is called with data.data.channelKey and its rcod is returned. For example, rcod 0 with
        /// rtCode "0" and a chkLogin rcod of 0 gives "0", which is a success.
        /// </summary>
        private string doAuthNew(string guardianId)
        {

            JObject data = server.reqLogin(guardianId);
            int rcode = data.Value<int>("rcod");
            if (rcode == 0)
            {
                // Indexing through a missing "data" object throws a NullReferenceException, which
                // Login catches and shows as the default error.
                if (data["data"]["rtCode"].ToString() == "0")
                {
                    string channelKey = data["data"]["data"]["channelKey"].ToString();
                    // The Remember Me state is read at the moment the second request is sent, not
                    // when Login was pressed.
                    JObject res = server.chkLogin(guardianId, channelKey, rmbMeChkBox.Checked);
                    return res.Value<int>("rcod").ToString();
                }
                else
                    return data["data"]["rtCode"].ToString();
            }
            else
            {
                return rcode.ToString();
            }
        }

        /// <summary>
        /// Counts from 30 down to 1, writing each value to the label once per second in the
        /// selected language. It is started through Task.Run, so it usually runs off the UI thread
        /// and takes the Invoke branch.
        /// </summary>
        private async Task countDownTask(CancellationToken ct)
        {
            if (TimeoutLabel.InvokeRequired)
            {
                // After each await the loop resumes on a pool thread, so every update keeps going
                // through Invoke.
                for (int countDownSecond = 30; countDownSecond > 0; countDownSecond--)
                {
                    if (LanguageSelected == "KOREAN")
                        TimeoutLabel.Invoke(new Action(() => TimeoutLabel.Text = string.Format("{0} 초 남았습니다.", countDownSecond)));
                    else
                        TimeoutLabel.Invoke(new Action(() => TimeoutLabel.Text = string.Format("{0} S Remaining.", countDownSecond)));
                    // The check comes after the label update, so a cancellation that arrives
                    // during the delay still lets one more value be shown before the task ends.
                    ct.ThrowIfCancellationRequested();

                    await Task.Delay(1000);
                }
            }
            else
            {
                for (int countDownSecond = 30; countDownSecond > 0; countDownSecond--)
                {
                    if (LanguageSelected == "KOREAN")
                        TimeoutLabel.Text = string.Format("{0} 초 남았습니다.", countDownSecond);
                    else
                        TimeoutLabel.Text = string.Format("{0} S Remaining.", countDownSecond);

                    ct.ThrowIfCancellationRequested();

                    await Task.Delay(1000);
                }
            }

        }

        private void cbGuardianId_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string guardianId = cbGuardianId_new.Text.Trim();
                if (guardianId.Length > 0 && guardianId != EN.LoginCBInfo && guardianId != LocalizedStrings.LoginCBInfo)
                    Login(guardianId);
                else
                {
                    if (LanguageSelected == "KOREAN")
                        MetroMessageBox.Show(this, LocalizedStrings.LoginBlankUsernameMsg, LocalizedStrings.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MetroMessageBox.Show(this, EN.LoginBlankUsernameMsg, EN.AllError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            string guardianId = cbGuardianId_new.Text.Trim();
            // Sends delDirect for the trimmed ID in the box. It does not touch the cancellation
            // source, so Login keeps waiting for its request to return.
            server.delDirect(guardianId);
        }

        //picbox, label make transparent
        private void MakeBgTransparent(Control C)
        {
            // The control is hidden and the pending paint processed first, so the snapshot shows
            // what lies behind it instead of the control itself.
            C.Visible = false;
            C.Refresh();
            Application.DoEvents();
            Rectangle rec = RectangleToScreen(ClientRectangle);
            // These are the offsets of the client area inside the window bounds that DrawToBitmap
            // captures. For example, Top 100 with the client top at 130 on screen gives a
            // titleHeight of 30, so a control at Y 126 is cropped from Y 156.
            int titleHeight = rec.Top - Top;
            int borderWidth = rec.Left - Left;
            Bitmap Bmp = new Bitmap(Width, Height);
            DrawToBitmap(Bmp, new Rectangle(0, 0, Width, Height));
            Bitmap Bmp2 = new Bitmap(Bmp);
            Bmp.Dispose();
            // Copies only the control's rectangle out of the form image, and that piece becomes
            // the control's background, so it looks transparent.
            Bmp = Bmp2.Clone(new Rectangle(C.Location.X + borderWidth, C.Location.Y + titleHeight, C.Width, C.Height), Bmp2.PixelFormat);
            Bmp2.Dispose();
            C.BackgroundImage = Bmp;
            C.ForeColor = Color.White;
            C.Visible = true;
        }

        /// <summary>
        /// Converts the button's form-relative position to the parent's coordinates through screen
        /// coordinates and then reparents the button. For example, btnExit at (773, 9) over
        /// qrCode_bg at (480, 0) moves to (293, 9), so it stays in the same place on screen.
        /// </summary>
        private void MakeBtnTransparentOverImg(Button B, Control parent)
        {
            Point newPoint = PointToScreen(B.Location);
            newPoint = parent.PointToClient(newPoint);
            // The reparenting is what makes Transparent work: WinForms fills a transparent back
            // color from the parent, here the picture.
            B.Parent = parent;
            B.Location = newPoint;
            B.BackColor = Color.Transparent;
            B.ForeColor = Color.White;
            B.FlatAppearance.BorderSize = 0;
        }

        /// <summary>
        /// Same conversion and reparenting as MakeBtnTransparentOverImg, without the button border
        /// settings. For example, QRCodeInfo at (574, 288) becomes (94, 288) inside qrCode_bg.
        /// </summary>
        private void MakeTextTransparentOverImg(Control C, Control parent)
        {
            Point newPoint = PointToScreen(C.Location);
            newPoint = parent.PointToClient(newPoint);
            C.Parent = parent;
            C.Location = newPoint;
            C.BackColor = Color.Transparent;
            C.ForeColor = Color.White;
        }

        private void CreateQRCode()
        {
            string text = "https://www.google.com";
            var writer = new BarcodeWriter();
            var options = new EncodingOptions();
            // The QR bitmap is rendered at the picture box size, 188 by 188 in the designer, so it
            // is shown without scaling.
            options.Width = QRCodeBox.Width;
            options.Height = QRCodeBox.Height;
            // Error correction level H keeps the code readable even though the logo drawn below
            // covers its center.
            options.Hints.Add(EncodeHintType.ERROR_CORRECTION, ZXing.QrCode.Internal.ErrorCorrectionLevel.H);

            writer.Renderer = new BitmapRenderer();
            writer.Options = options;
            writer.Format = BarcodeFormat.QR_CODE;
            Bitmap qr = writer.Write(text);

            // The logo is read from qr_logo_1.svg in the startup directory. If the file is
            // missing, the exception reaches the constructor, which logs it and rethrows.
            var qrIconsvg = SvgDocument.Open(Application.StartupPath + "/qr_logo_1.svg");
            Bitmap qrIcon = new Bitmap(qrIconsvg.Draw());
            Graphics qrg = Graphics.FromImage(qr);
            // Centers the logo. For example, a 48-pixel icon on a 188-pixel code is drawn at (70,
            // 70).
            qrg.DrawImage(qrIcon, new Point((qr.Width - qrIcon.Width) / 2, (qr.Height - qrIcon.Height) / 2));
            qrg.Dispose();
            qrIcon.Dispose();

            // The renderer's bitmap is 24 bpp, which Mono's PictureBox draws blank; a copy is 32 bpp.
            QRCodeBox.Image = new Bitmap(qr);
            qr.Dispose();
        }

        private void LanCmbBoxMetro_LanguageChanged(object sender, EventArgs e)
        {
            // Index 0 is "EN"; any other index selects Korean.
            if (LanCmbBoxMetro.SelectedIndex == 0)
            {
                LanguageSelected = "ENGLISH";
                synchLanguage();
            }
            else
            {
                LanguageSelected = "KOREAN";
                synchLanguage();
            }

        }

        private void synchLanguage()
        {
            if (LanguageSelected == "ENGLISH")
            {
                btnLogin_new.Text = EN.LoginButton;
                btnCancel_new.Text = EN.LoginCancelButton;
                QRCodeInfo.Text = EN.LoginQRInfo;
                // The visible label shows both info parts joined, while QRCodeInfo2, hidden in the
                // designer, receives only the second part.
                QRCodeInfo1.Text = EN.LoginQRInfo1 + EN.LoginQRInfo2;
                QRCodeInfo2.Text = EN.LoginQRInfo2;
                rmbMeChkBox.Text = EN.LoginRememberMe;
                // The hint is written only while no list item is selected. Text typed by hand also
                // leaves SelectedIndex at -1, so a language switch replaces it with the hint.
                if (cbGuardianId_new.SelectedIndex < 0)
                {
                    cbGuardianId_new.Text = EN.LoginCBInfo;
                }
            }
            else
            {
                btnLogin_new.Text = LocalizedStrings.LoginButton;
                btnCancel_new.Text = LocalizedStrings.LoginCancelButton;
                QRCodeInfo.Text = LocalizedStrings.LoginQRInfo;
                QRCodeInfo1.Text = LocalizedStrings.LoginQRInfo1 + LocalizedStrings.LoginQRInfo2;
                QRCodeInfo2.Text = LocalizedStrings.LoginQRInfo2;
                rmbMeChkBox.Text = LocalizedStrings.LoginRememberMe;
                if (cbGuardianId_new.SelectedIndex < 0)
                {
                    cbGuardianId_new.Text = LocalizedStrings.LoginCBInfo;
                }

            }
        }

        /// <summary>
        /// Hover style for Login: white fill with blue text, and the standard style so that a
        /// border is drawn.
        /// </summary>
        private void basicBtn_Enter(object sender, EventArgs e)
        {
            this.btnLogin_new.BackColor = Color.FromArgb(255, 255, 255);
            this.btnLogin_new.ForeColor = Color.FromArgb(3, 88, 205);
            this.btnLogin_new.FlatStyle = FlatStyle.Standard;
        }

        /// <summary>
        /// Returns Login to its resting flat blue look with no border, the same look the
        /// constructor sets.
        /// </summary>
        private void basicBtn_Leave(object sender, EventArgs e)
        {
            this.btnLogin_new.BackColor = Color.FromArgb(3, 88, 205);
            this.btnLogin_new.ForeColor = Color.FromArgb(255, 255, 255);
            this.btnLogin_new.FlatAppearance.BorderSize = 0;
            this.btnLogin_new.FlatStyle = FlatStyle.Flat;
        }

        /// <summary>
        /// Pressed style for Login, shown on mouse down before Click fires.
        /// </summary>
        private void basicBtn_Click(object sender, MouseEventArgs e)
        {
            this.btnLogin_new.BackColor = Color.FromArgb(62, 73, 95);
            this.btnLogin_new.ForeColor = Color.FromArgb(255, 255, 255);
            this.btnLogin_new.FlatAppearance.BorderSize = 0;
            this.btnLogin_new.FlatStyle = FlatStyle.Flat;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void btnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Pressed, hover and resting styles for Cancel, mirroring those of the Login button.
        /// </summary>
        private void cancelBtn_Click(object sender, MouseEventArgs e)
        {
            this.btnCancel_new.BackColor = Color.FromArgb(62, 73, 95);
            this.btnCancel_new.ForeColor = Color.FromArgb(255, 255, 255);
            this.btnCancel_new.FlatAppearance.BorderSize = 0;
            this.btnCancel_new.FlatStyle = FlatStyle.Flat;
        }

        private void cancelBtn_Enter(object sender, EventArgs e)
        {
            this.btnCancel_new.BackColor = Color.FromArgb(255, 255, 255);
            this.btnCancel_new.ForeColor = Color.FromArgb(3, 88, 205);
            this.btnCancel_new.FlatStyle = FlatStyle.Standard;
        }

        private void cancelBtn_Leave(object sender, EventArgs e)
        {
            this.btnCancel_new.BackColor = Color.FromArgb(3, 88, 205);
            this.btnCancel_new.ForeColor = Color.FromArgb(255, 255, 255);
            this.btnCancel_new.FlatAppearance.BorderSize = 0;
            this.btnCancel_new.FlatStyle = FlatStyle.Flat;
        }

        private void btnMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void cbGuardianID_mouseDown(object sender, MouseEventArgs e)
        {
            // Clears the gray hint on the first click, but only while no item is selected, so a
            // chosen ID is never erased.
            if (cbGuardianId_new.SelectedIndex == -1)
            {
                this.cbGuardianId_new.Text = "";
                this.cbGuardianId_new.ForeColor = Color.FromArgb(0, 0, 0);
            }
        }

        private void cmbBtn_Enter(object sender, EventArgs e)
        {
        }
    }

}
