/*
 * Shows a QR code built from a startup argument, typed text or a URL returned by the server
 * object, with a logo drawn over its center, and lets the user ask that server whether a code was
 * accepted. Every drawing goes through CreateQRCode, which renders at the size of QRCodeBox and
 * replaces its image. The full flow, from a "DEBUG" start or the GetCode button, fetches a code,
 * draws it and passes its id to DoQRAuth on a worker task. DoQRAuth then goes back to the UI
 * thread to close the form or show a failure box.
 */
using System;
using Svg;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace MFAUtils
{
    public class DebugQRCodeFrm : MetroForm
    {
        /// <summary>
        /// Taken once when the form is built and used by every server call in this form.
        /// </summary>
        private GServer m_server = GServer.GetInstance();

        /// <summary>
        /// qrUrl and qrId are written by GetCode_Click and ReqQRCode to hold the most recently
        /// fetched code.
        /// </summary>
        private string qrUrl;
        private string qrId;
        /// <summary>
        /// Set only on a "DEBUG" start, from the second argument.
        /// </summary>
        private string guardianId;

        private PictureBox QRCodeBox;
        private MetroFramework.Controls.MetroButton GenerateQR;
        private MetroFramework.Controls.MetroTextBox QRValueTextBox;
        private MetroFramework.Controls.MetroButton GetCode;
        private MetroFramework.Controls.MetroButton checkGET;
        private MetroFramework.Controls.MetroButton GetCodeOnly;
        private MetroFramework.Components.MetroStyleManager metroStyleManager;
        private MetroFramework.Controls.MetroTextBox domainUserKey;
        private IContainer components = null;

        public DebugQRCodeFrm(string[] args)
        {
            // This must run before anything else, because CreateQRCode reads QRCodeBox and the
            // text box.
            InitializeComponent();
            if (args.Length > 0)
            {
                // "DEBUG" matches in any letter case and takes the second argument as guardianId.
                // Any other first argument is drawn as QR content.
                if (args[0].ToUpper() == "DEBUG")
                {
                    // With args {"debug", "X"}, guardianId becomes "X" and the text box shows "X"
                    // before the code is fetched.
                    guardianId = args[1];
                    QRValueTextBox.Text = guardianId;
                    StartAuthProvider();
                }
                else CreateQRCode(args[0]);
            }
            else CreateQRCode("");
        }

        private void StartAuthProvider()
        {
            // The response is read as data.qrUrl and data.qrId here and in the button handlers.
            JObject QRInformation = m_server.QRRequestCode();
            CreateQRCode(QRInformation["data"]["qrUrl"].ToString());
            // The server check runs on a worker task, off the UI thread.
            Task.Run(() => DoQRAuth(QRInformation["data"]["qrId"].ToString()));
        }

        /// <summary>
        /// Only qrId reaches the server. The outcomes match DoQRAuth, but this method touches the
        /// window directly, so it must be called on the UI thread.
        /// </summary>
        private void DoQRAuthWithID(string qrId, string domain, string userId, string guardianID)
        {
            JObject response = m_server.QRAuth(qrId);
            var response_result = response.Value<int>("rcod");

            if (response_result == 258)
            {
                this.Close();
            }
            else
            {
                MetroFramework.MetroMessageBox.Show(this, "Auth Failed", "QR Code Notification", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads qrUrl and qrId from the top level of the response rather than under "data", stores
        /// both and draws the URL. Any failure is passed on to the caller.
        /// </summary>
        private void ReqQRCode()
        {
            try
            {
                JObject response = m_server.QRRequestCode();

                qrUrl = response["qrUrl"].ToString();
                qrId = response["qrId"].ToString();
                CreateQRCode(response["qrUrl"].ToString());
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void CreateQRCode(string input_value)
        {
            string createQRValue;
            // Empty input, including a start with no arguments, draws a fixed URL instead.
            if (input_value == "")
            {
                createQRValue = "https://www.google.com";
            }
            else
            {
                createQRValue = input_value;
            }
            // The bitmap is sized to QRCodeBox, which is 188 by 182, so QRCodeBox must already
            // exist when this runs.
            ZXing.BarcodeWriter barcodeWriter = new ZXing.BarcodeWriter();
            var options = new ZXing.Common.EncodingOptions
            {
                Width = QRCodeBox.Width,
                Height = QRCodeBox.Height
            };
            // Level H is the highest QR error correction, so the code still decodes with the logo
            // drawn over its center.
            options.Hints.Add(ZXing.EncodeHintType.ERROR_CORRECTION, ZXing.QrCode.Internal.ErrorCorrectionLevel.H);

            barcodeWriter.Renderer = new ZXing.Rendering.BitmapRenderer();
            barcodeWriter.Options = options;
            barcodeWriter.Format = ZXing.BarcodeFormat.QR_CODE;

            // The returned bitmap takes its pixel size from the options above.
            Bitmap qr_bitmap = barcodeWriter.Write(createQRValue);
            // The logo file is read from the program folder on every call.
            SvgDocument svgDocument = SvgDocument.Open(Application.StartupPath + "/qr_logo_1.svg");
            // Copies the SVG render into a Bitmap so it can be drawn onto the code and then
            // disposed.
            Bitmap bitmap = new Bitmap(svgDocument.Draw());

            Graphics g = Graphics.FromImage(qr_bitmap);
            // Centers the logo on the code. A 188-pixel-wide code and a 48-pixel logo give an x of
            // (188 - 48) / 2 = 70; an odd difference rounds down.
            g.DrawImage(bitmap, new Point((qr_bitmap.Width - bitmap.Width) / 2, (qr_bitmap.Height - bitmap.Height) / 2));
            g.Dispose();
            bitmap.Dispose();

            // Disposes the previous image before replacing it, so repeated draws don't keep old
            // bitmaps. QRCodeBox owns the new bitmap from here on.
            QRCodeBox.Image?.Dispose();
            QRCodeBox.Image = qr_bitmap;
        }

        private void GenerateQR_Click(object sender, EventArgs e)
        {
            // Uses the box text as typed, so an empty box draws the fixed URL.
            CreateQRCode(QRValueTextBox.Text);
        }

        private void GetCode_Click(object sender, EventArgs e)
        {
            JObject QRInformation = m_server.QRRequestCode();
            CreateQRCode(QRInformation["data"]["qrUrl"].ToString());

            // Keeps the current code's URL and id in fields.
            qrUrl = QRInformation["data"]["qrUrl"].ToString();
            qrId = QRInformation["data"]["qrId"].ToString();
            Task.Run(() => DoQRAuth(QRInformation["data"]["qrId"].ToString()));
        }

        private void DoQRAuth(string qrId)
        {
            // This call blocks the worker task, not the UI, until the server answers.
            JObject response = m_server.QRAuth(qrId);
            var response_result = response.Value<int>("rcod");

            // Only rcod 258 closes the window; any other value shows the failure box. This runs on
            // a worker task, so the window is used from its own thread.
            this.Invoke((Action)(() =>
            {
                if (response_result == 258)
                {
                    this.Close();
                }
                else
                {
                    MetroFramework.MetroMessageBox.Show(this, "Auth Failed", "QR Code Notification", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }));
        }

        private void GetCodeOnly_Click(object sender, EventArgs e)
        {
            // Only draws the code. It starts no check and leaves qrUrl and qrId unchanged.
            JObject QRInformation = m_server.QRRequestCode();
            CreateQRCode(QRInformation["data"]["qrUrl"].ToString());
        }

        private void CheckGET_Click(object sender, EventArgs e)
        {
            // Sends the text of domainUserKey as typed and shows the whole JSON response as text,
            // always with the error icon, whatever it contains.
            JObject response = m_server.ChkMFAResult(domainUserKey.Text);

            MetroFramework.MetroMessageBox.Show(this, response.ToString(), "Auth Result", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the style manager, which InitializeComponent creates inside that
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires each button to its handler. The 188 by 182 size
        /// of QRCodeBox set here decides the size of every QR bitmap.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.QRCodeBox = new System.Windows.Forms.PictureBox();
            this.GenerateQR = new MetroFramework.Controls.MetroButton();
            this.QRValueTextBox = new MetroFramework.Controls.MetroTextBox();
            this.GetCode = new MetroFramework.Controls.MetroButton();
            this.checkGET = new MetroFramework.Controls.MetroButton();
            this.GetCodeOnly = new MetroFramework.Controls.MetroButton();
            this.metroStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            this.domainUserKey = new MetroFramework.Controls.MetroTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.QRCodeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.SuspendLayout();
            // QRCodeBox
            this.QRCodeBox.Location = new System.Drawing.Point(50, 63);
            this.QRCodeBox.Name = "QRCodeBox";
            this.QRCodeBox.Size = new System.Drawing.Size(188, 182);
            this.QRCodeBox.TabIndex = 0;
            this.QRCodeBox.TabStop = false;
            // GenerateQR
            this.GenerateQR.Location = new System.Drawing.Point(34, 322);
            this.GenerateQR.Name = "GenerateQR";
            this.GenerateQR.Size = new System.Drawing.Size(146, 35);
            this.GenerateQR.TabIndex = 1;
            this.GenerateQR.Text = "Generate";
            this.GenerateQR.UseSelectable = true;
            this.GenerateQR.Click += new System.EventHandler(this.GenerateQR_Click);
            // QRValueTextBox
            this.QRValueTextBox.CustomButton.Image = null;
            this.QRValueTextBox.CustomButton.Location = new System.Drawing.Point(166, 1);
            this.QRValueTextBox.CustomButton.Name = "";
            this.QRValueTextBox.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.QRValueTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.QRValueTextBox.CustomButton.TabIndex = 1;
            this.QRValueTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.QRValueTextBox.CustomButton.UseSelectable = true;
            this.QRValueTextBox.CustomButton.Visible = false;
            this.QRValueTextBox.Lines = new string[] {
        "This is Text Box"};
            this.QRValueTextBox.Location = new System.Drawing.Point(50, 265);
            this.QRValueTextBox.MaxLength = 32767;
            this.QRValueTextBox.Name = "QRValueTextBox";
            this.QRValueTextBox.PasswordChar = '\0';
            this.QRValueTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.QRValueTextBox.SelectedText = "";
            this.QRValueTextBox.SelectionLength = 0;
            this.QRValueTextBox.SelectionStart = 0;
            this.QRValueTextBox.ShortcutsEnabled = true;
            this.QRValueTextBox.Size = new System.Drawing.Size(188, 23);
            this.QRValueTextBox.TabIndex = 2;
            this.QRValueTextBox.Text = "This is Text Box";
            this.QRValueTextBox.UseSelectable = true;
            this.QRValueTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.QRValueTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // GetCode
            this.GetCode.Location = new System.Drawing.Point(34, 361);
            this.GetCode.Name = "GetCode";
            this.GetCode.Size = new System.Drawing.Size(146, 35);
            this.GetCode.TabIndex = 3;
            this.GetCode.Text = "Full Atuh";
            this.GetCode.UseSelectable = true;
            this.GetCode.Click += new System.EventHandler(this.GetCode_Click);
            // checkGET
            this.checkGET.Location = new System.Drawing.Point(218, 322);
            this.checkGET.Name = "checkGET";
            this.checkGET.Size = new System.Drawing.Size(45, 96);
            this.checkGET.TabIndex = 4;
            this.checkGET.Text = "Final";
            this.checkGET.UseSelectable = true;
            this.checkGET.Click += new System.EventHandler(this.CheckGET_Click);
            // GetCodeOnly
            this.GetCodeOnly.Location = new System.Drawing.Point(34, 401);
            this.GetCodeOnly.Name = "GetCodeOnly";
            this.GetCodeOnly.Size = new System.Drawing.Size(146, 35);
            this.GetCodeOnly.TabIndex = 5;
            this.GetCodeOnly.Text = "Get The code Only";
            this.GetCodeOnly.UseSelectable = true;
            this.GetCodeOnly.Click += new System.EventHandler(this.GetCodeOnly_Click);
            // metroStyleManager
            this.metroStyleManager.Owner = this;
            // domainUserKey
            this.domainUserKey.CustomButton.Image = null;
            this.domainUserKey.CustomButton.Location = new System.Drawing.Point(166, 1);
            this.domainUserKey.CustomButton.Name = "";
            this.domainUserKey.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.domainUserKey.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.domainUserKey.CustomButton.TabIndex = 1;
            this.domainUserKey.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.domainUserKey.CustomButton.UseSelectable = true;
            this.domainUserKey.CustomButton.Visible = false;
            this.domainUserKey.Lines = new string[] {
        "DOM_001-DOM_001-user01@company.example"};
            this.domainUserKey.Location = new System.Drawing.Point(50, 293);
            this.domainUserKey.MaxLength = 32767;
            this.domainUserKey.Name = "domainUserKey";
            this.domainUserKey.PasswordChar = '\0';
            this.domainUserKey.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.domainUserKey.SelectedText = "";
            this.domainUserKey.SelectionLength = 0;
            this.domainUserKey.SelectionStart = 0;
            this.domainUserKey.ShortcutsEnabled = true;
            this.domainUserKey.Size = new System.Drawing.Size(188, 23);
            this.domainUserKey.TabIndex = 6;
            this.domainUserKey.Text = "DOM_001-DOM_001-user01@company.example";
            this.domainUserKey.UseSelectable = true;
            this.domainUserKey.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.domainUserKey.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // QRCodeFrm
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 441);
            this.Controls.Add(this.domainUserKey);
            this.Controls.Add(this.GetCodeOnly);
            this.Controls.Add(this.checkGET);
            this.Controls.Add(this.GetCode);
            this.Controls.Add(this.QRValueTextBox);
            this.Controls.Add(this.GenerateQR);
            this.Controls.Add(this.QRCodeBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QRCodeFrm";
            this.Resizable = false;
            this.Text = "QR Code Auth";
            ((System.ComponentModel.ISupportInitialize)(this.QRCodeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
