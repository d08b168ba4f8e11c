/*
 * Shows a QR code login window. The constructor either encodes a given string or, with PROVIDER,
 * asks GServer for a QR URL and id and draws the code. It then runs a countdown label on one task
 * and a blocking authentication call on another. The returned code decides between closing quietly
 * and showing an error through the shared MessageBoxForm. The flow and the button and closing
 * handlers share qrId, cToken and AuthResData. The flags alreadyPerformDelete and
 * MustPerformDelete decide whether closing still sends delDirectQR for the current qrId; that call
 * is skipped after success or once it was sent.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using Svg;
using NLog;

namespace MFAUtils
{
    public partial class QRCodeForm : MetroFramework.Forms.MetroForm
    {
        private GServer m_server = GServer.GetInstance();
        /// <summary>
        /// One dialog instance reused by TriggerForm, which also marshals calls through its Invoke.
        /// </summary>
        private MessageBoxForm frm = new MessageBoxForm();
        /// <summary>
        /// Set only by the provider flow; in the other modes the handlers pass it to delDirectQR
        /// while still null.
        /// </summary>
        private string qrId;
        private JObject AuthResData;
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The invoking countdown branch counts from this value down to 0 (60 updates); the other
        /// branch stops at 1.
        /// </summary>
        private readonly int QRCodeTimeOutInS = 59;
        private string LanguageSelected;
        /// <summary>
        /// Set once delDirectQR has been sent, or by the error path, so the closing handlers skip
        /// the call.
        /// </summary>
        private bool alreadyPerformDelete;
        /// <summary>
        /// Cleared only after authentication returns 0, so a successful login closes without
        /// deleting the request.
        /// </summary>
        private bool MustPerformDelete;
        private CancellationTokenSource cToken;

        /// <summary>
        /// Matches TriggerForm so it can be re-entered through Invoke.
        /// </summary>
        private delegate void SafeDelegateFormWithParam(List<string> args);

        public QRCodeForm(string[] args)
        {
            InitializeComponent();
            // Must run before the provider flow, which picks every message by LanguageSelected.
            DetectAndSetLang();
            // Needs the control positions that InitializeComponent set.
            MakeBgTransparent(FormTitle);
            MakeBgTransparent(TimeoutLabel);
            CancelQR.FlatStyle = FlatStyle.Flat;
            CancelQR.FlatAppearance.BorderSize = 0;
            alreadyPerformDelete = false;
            MustPerformDelete = true;
            this.Activate();
            this.Focus();

            if (args.Length != 0)
            {
                if (args[0].ToUpper() == "PROVIDER")
                {
                    // Not awaited: the internet check, QRRequestCode and drawing the code run
                    // inside the constructor up to the first await. An exception rethrown by its
                    // catch is stored in the returned Task, which nothing observes.
                    StartAuthProviderAsync();
                } else
                {
                    // Any other first argument is used as the QR content itself.
                    CreateQRCode(args[0]);
                }
                
            }
            else
            {
                CreateQRCode("");
            }
        }

        private void DetectAndSetLang()
        {
            System.Globalization.CultureInfo currentLanguage = System.Globalization.CultureInfo.CurrentUICulture;
            // The culture name, such as "ko-KR", contains "KR" for Korean; every other culture
            // gets English.
            if (currentLanguage.ToString().Contains("KR"))
            {
                LanguageSelected = "KOREAN";
                FormTitle.Text = Resources.KR.FormTitle;
                CancelQR.Text = Resources.KR.BtnClose;
            }
            else
            {
                LanguageSelected = "ENGLISH";
                FormTitle.Text = Resources.EN.FormTitle;
                CancelQR.Text = Resources.EN.BtnClose;
            }
        }

        private async Task StartAuthProviderAsync()
        {
            
            try
            {
                if (!m_server.CheckInternet())
                {
                    // Sends this case to the catch below, which shows the no-internet message.
                    throw new NullReferenceException("No internet connection");
                }

                JObject result = m_server.QRRequestCode();

                // Expects data.qrUrl and data.qrId in the reply; a missing key throws and also
                // lands in the catch.
                string qrUrl = result["data"]["qrUrl"].ToString();

                CreateQRCode(qrUrl);
                qrId = result["data"]["qrId"].ToString();
                
                cToken = new CancellationTokenSource();
                // The countdown chooses its branch by TimeoutLabel.InvokeRequired on whichever
                // thread runs it.
                Task t = Task.Run(async () => await countDownTask(cToken.Token), cToken.Token);
                
                // Task.Run keeps the blocking server wait off the UI thread while the label keeps
                // counting.
                Task<int> task = Task<int>.Run(() => DoQRAuth(result["data"]["qrId"].ToString()));
                int ecod = await task;
                // Stops the countdown; it checks the token after each label update, so at most one
                // more update appears.
                cToken.Cancel();
                if (ecod == 0)
                {
                    this.MustPerformDelete = false;
                    this.Close();
                } else
                {
                    string msg;
                    string notif;
                    
                    // 261 is the code DoQRAuth returns when the reply has no rtCode.
                    if (ecod == 261)
                    {
                        if (LanguageSelected == "KOREAN")
                        {
                            msg = Resources.KR.ErrorTimeout;
                            notif = Resources.KR.ErrorFailed;
                        }
                        else
                        {
                            msg = Resources.EN.ErrorTimeout;
                            notif = Resources.EN.ErrorFailed;
                        }
                        this.cToken.Cancel();
                        this.TopMost = false;
                        var argList = new List<string>();
                        argList.Add(notif);
                        argList.Add(msg);
                        TriggerForm(argList);
                        this.Close();

                    } else
                    {
                        // A non-empty result text selects the plain failure message; the other
                        // branch puts rtCode into the {%ecod} placeholder.
                        if (AuthResData.ToString() != "")
                        {
                            if (LanguageSelected == "KOREAN")
                            {
                                msg = Resources.KR.DefaultFailed;
                                notif = Resources.KR.ErrorFailed;
                            }
                            else
                            {
                                msg = Resources.EN.DefaultFailed;
                                notif = Resources.EN.ErrorFailed;
                            }
                        }
                        else
                        {
                            if (LanguageSelected == "KOREAN")
                            {
                                msg = Resources.KR.DefaultFailedWithMessage;
                                msg = msg.Replace("{%ecod}", AuthResData["data"]["rtCode"].ToString());
                                notif = Resources.KR.ErrorFailed;
                            }
                            else
                            {
                                msg = Resources.EN.DefaultFailedWithMessage;
                                msg = msg.Replace("{%ecod}", AuthResData["data"]["rtCode"].ToString());
                                notif = Resources.EN.ErrorFailed;
                            }
                        }
                        this.cToken.Cancel();
                        this.TopMost = false;
                        var argList = new List<string>();
                        argList.Add(notif);
                        argList.Add(msg);
                        TriggerForm(argList);
                        this.Close();
                    }
                    
                    
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                log.Error(ex.Message);
                log.Error(ex.StackTrace);
                // Title first, then two message lines, in the order the dialog receives them.
                string notif; string msg; string msg1;
                if (LanguageSelected == "KOREAN")
                {
                    msg = Resources.KR.ErrorNoInternet;
                    msg1 = Resources.KR.ErrorNoInternet1;
                    notif = Resources.KR.ErrorFailed;
                }
                else
                {
                    msg = Resources.EN.ErrorNoInternet;
                    msg1 = Resources.EN.ErrorNoInternet1;
                    notif = Resources.EN.ErrorFailed;
                }
                this.TopMost = false;
                var argList = new List<string>();
                argList.Add(notif);
                argList.Add(msg);
                argList.Add(msg1);
                TriggerForm(argList);
                // Marked as done so the closing handlers do not call delDirectQR.
                this.alreadyPerformDelete = true;
                this.Close();
                throw;
            }

            
        }

        /// <summary>
        /// Called off the UI thread, it re-enters itself through frm.Invoke. ShowDialog blocks, so
        /// the Close after each call runs only once the dialog is dismissed.
        /// </summary>
        private void TriggerForm(List<string> args)
        {
            if (this.InvokeRequired)
            {
                var c = new SafeDelegateFormWithParam(TriggerForm);
                this.frm.Invoke(c, new object[] { args });
            }
            else
            {
                frm.setVal(args);
                frm.ShowDialog();
            }
        }

        private async Task countDownTask(CancellationToken ct)
        {
            
            if (this.TimeoutLabel.InvokeRequired)
            {
                // With the default of 59, the label shows 59 first and 0 last. Invoke waits until
                // the UI thread has set each text.
                for (int i = this.QRCodeTimeOutInS; i >= 0; i--)
                {
                    if (LanguageSelected == "KOREAN")
                    {
                        string second = Resources.KR.TimeoutSec.Replace("{%time}", i.ToString());
                        second = second.Trim();
                        TimeoutLabel.Invoke(new Action(() => this.TimeoutLabel.Text = second));
                    }
                    else
                    {
                        string second = Resources.EN.TimeoutSec.Replace("{%time}", i.ToString());
                        second = second.Trim();
                        TimeoutLabel.Invoke(new Action(() => this.TimeoutLabel.Text = second));
                    }
                    // A cancelled token throws OperationCanceledException here and ends the task,
                    // which is never awaited.
                    ct.ThrowIfCancellationRequested();
                    await Task.Delay(1000);
                }
            } else
            {
                for (int i = this.QRCodeTimeOutInS; i > 0; i--)
                {
                    if (LanguageSelected == "KOREAN")
                    {
                        string second = String.Format("{0} 초 남았습니다.", i);
                        second = second.Trim();
                        this.TimeoutLabel.Text = second;
                    }
                    else
                    {
                        string second = String.Format("{0} S remaining.", i);
                        second = second.Trim();
                        this.TimeoutLabel.Text = second;
                    }
                    ct.ThrowIfCancellationRequested();
                    await Task.Delay(1000);
                }
            }
        }

              
        /// <summary>
        /// An empty input encodes a fixed fallback address. The code is rendered at the picture box
        /// size, and the high error correction level lets readers recover the modules the centre
        /// logo covers.
        /// </summary>
        private void CreateQRCode(string input_value)
        {
            string QRValue;

            if (input_value == "")
            {
                QRValue = "https://www.google.com";
            } else
            {
                QRValue = input_value;
            }

            var writer = new BarcodeWriter();
            var op = new EncodingOptions() { Width = this.QRCodeBoxOuter.Width, Height = this.QRCodeBoxOuter.Height };
            op.Hints.Add(EncodeHintType.ERROR_CORRECTION, ZXing.QrCode.Internal.ErrorCorrectionLevel.H); //H = 30% damage
            writer.Renderer = new ZXing.Rendering.BitmapRenderer();
            writer.Options = op;
            writer.Format = BarcodeFormat.QR_CODE;
            Bitmap bitmap = writer.Write(QRValue);

            // Read from the startup folder on every call; a missing file throws.
            SvgDocument sd = SvgDocument.Open(Application.StartupPath + @"/qr_logo_1.svg");

            Bitmap bmp = new Bitmap(sd.Draw());

            Graphics g = Graphics.FromImage(bitmap);
            // The logo keeps its drawn SVG size. A 200×200 code with a 50×50 logo places it at
            // (75, 75).
            g.DrawImage(bmp, new Point((bitmap.Width - bmp.Width) / 2, (bitmap.Height - bmp.Height) / 2));
            g.Dispose();
            bmp.Dispose();

            // The renderer's bitmap is 24 bpp, which Mono's PictureBox draws blank; a copy is 32 bpp.
            this.QRCodeBoxOuter.Image = new Bitmap(bitmap);
            bitmap.Dispose();

        }

        /// <summary>
        /// Sends the delete first, then stops the countdown and marks the delete as sent, so
        /// FormClosing does not repeat it. Both rcod outcomes close the form.
        /// </summary>
        private void CancelQR_Click(object sender, EventArgs e)
        {
            
            // In case, perform delete and close QR code form.
            JObject result = m_server.delDirectQR(this.qrId);

            // cToken is only created by the provider flow; a form opened with a direct URL or with
            // no argument has no task to cancel.
            this.cToken?.Cancel(); // always cancel the unfinished async task.

            this.alreadyPerformDelete = true;

            int rcode = result.Value<int>("rcod");
            if (rcode == 0)
            {
                this.Close();
            } else
            {
                cToken?.Cancel();
                this.Close();
            }
            
        }

        private int DoQRAuth(string qrId)
        {
            // QRAuthStomp blocks until the server answers; the whole reply is kept in AuthResData
            // for the failure message.
            JObject result = m_server.QRAuthStomp(qrId);
            this.AuthResData = result;

            // A result without rtCode, when nobody scanned before the wait ran out, is the timeout.
            return result.Value<int?>("rtCode") ?? 261;

        }

        private void FormClosingSendDelete(object sender, FormClosingEventArgs e)
        {
            // FormClosing and FormClosed run the same guarded delete. Whichever sends it sets the
            // flag, so the other skips it.
            if (!alreadyPerformDelete && MustPerformDelete)
            {
                m_server.delDirectQR(this.qrId);
                alreadyPerformDelete = true;
            }
        }

        private void FormCloseSendDelete(object sender, FormClosedEventArgs e)
        {
            if (!alreadyPerformDelete && MustPerformDelete)
            {
                m_server.delDirectQR(this.qrId);
                alreadyPerformDelete = true;
            }

        }

        private void QuitBtn_Click(object sender, EventArgs e)
        {
            // Does not set alreadyPerformDelete, so FormClosing, raised by Close below, checks the
            // same flags again.
            if (!alreadyPerformDelete && MustPerformDelete)
            {
                m_server.delDirectQR(this.qrId);
            }
            this.Close();
        }

        private void MakeBgTransparent(Control C)
        {
            // Hides the control and pumps messages so the form repaints without it before the
            // capture.
            C.Visible = false;
            C.Refresh();
            Application.DoEvents();

            //Calculating Area of Label form the Screen Position    
            Rectangle bounds = this.RectangleToScreen(this.ClientRectangle);
            // Window and client origins differ by the title bar and border. With the window at
            // y=100 and the client at y=130, titleHeight is 30, so a label at (34, 35) is cut from
            // y=65.
            int titleHeight = bounds.Top - this.Top;//this will give the height of Title bar    
            int borderWidth = bounds.Left - this.Left;//this will give the width of border bar    

            Bitmap Bt = new Bitmap(this.Width, this.Height);
            this.DrawToBitmap(Bt, new Rectangle(0, 0, this.Width, this.Height));
            Bitmap img = new Bitmap(Bt);
            Bt.Dispose();
            // The crop holds the pixels under the control, so as its background it looks like the
            // form behind it.
            Bt = img.Clone(new Rectangle(C.Location.X + borderWidth, C.Location.Y + titleHeight, C.Width, C.Height), img.PixelFormat);//this line will clone the part of Image form ur Backgroung and set it as its Background    
            img.Dispose();
            C.BackgroundImage = Bt; //assigning the cloned image as the Background Image of the label  
            C.ForeColor = Color.White;
            C.Visible = true; //reshowing label    
        }
    }
}
