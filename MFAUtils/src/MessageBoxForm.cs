/*
 * Shows a fixed-size, topmost MetroFramework dialog with a title, one or two message lines and an
 * OK button that closes it. The constructor builds the controls, switches fonts for non-Korean UI
 * cultures, restyles the button as flat with a light grey border, and paints the title label's
 * background from a capture of the form. Callers fill in the text afterwards through setVal.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;
using MetroFramework.Forms;
using MFAUtils.Properties;

namespace MFAUtils
{
    public class MessageBoxForm : MetroForm
    {
        private System.Windows.Forms.Label FormTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Label InfoContx;
        private System.Windows.Forms.Label InfoContx1;
        private System.ComponentModel.IContainer components = null;
        public MessageBoxForm()
        {
            try
            {
                // Any exception is written to the console and rethrown, so construction fails
                // instead of returning a half-built form.
                InitializeComponent();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }

            // SyncLanguage has to run after InitializeComponent, because it overwrites the fonts
            // set there.
            SyncLanguage();
            OkBtn.FlatStyle = FlatStyle.Flat;
            OkBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214,214,214);
            // Only FormTitle gets a captured background, and the capture is taken during
            // construction.
            MakeBgTransparent(this.FormTitle);
        }

        /// <summary>
        /// Two entries mean a title plus a message; any other count needs at least three, and then
        /// the message turns red with a second line below it.
        /// </summary>
        public void setVal(List<string> args)
        {
            // Example: ["Error", "Bad ID"] shows two lines; ["Error", "Bad ID", "Check ID"] shows
            // "Bad ID" in red with "Check ID" under it.
            if (args.Count == 2)
            {
                this.FormTitle.Text = args[0];
                this.InfoContx.Text = args[1];
                this.InfoContx1.Visible = false;
            }
            else
            {
                this.FormTitle.Text = args[0];
                this.InfoContx.Text = args[1];
                this.InfoContx.ForeColor = System.Drawing.Color.FromArgb(209, 50, 46);
                this.InfoContx1.Visible = true;
                this.InfoContx1.Text = args[2];
            }
            
        }

        void SyncLanguage()
        {
            var Culture = CultureInfo.CurrentUICulture;
            // Cultures whose name lacks "KR" get Helvetica in place of the designer's Korean
            // fonts.
            if (!Culture.ToString().Contains("KR"))
            {
                this.FormTitle.Font = new System.Drawing.Font("Helvetica", 14);
                this.InfoContx.Font = new System.Drawing.Font("Helvetica", 12);
                this.InfoContx1.Font = new System.Drawing.Font("Helvetica", 12);
            }
        }
        void OkBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fakes label transparency over the form's background image: the control is hidden, the
        /// form is rendered to a bitmap, and the area under the control is copied in as its
        /// background.
        /// </summary>
        void MakeBgTransparent(System.Windows.Forms.Control C)
        {

            C.Visible = false;

            C.Refresh();

            // DoEvents lets the hidden label be processed before the form is drawn to the bitmap,
            // so the label's own pixels stay out of the capture.
            System.Windows.Forms.Application.DoEvents();

            System.Drawing.Rectangle Rect = this.RectangleToScreen(this.ClientRectangle);

            // The offsets between the window origin and the client area, meaning the title bar and
            // the border, are needed because DrawToBitmap captures the whole window.
            int Title = Rect.Top - this.Top;

            // Example: if the client area starts 31 px below and 8 px right of the window origin,
            // a label at (28, 11) is copied from (36, 42).
            int Border = Rect.Left - this.Left;

            System.Drawing.Bitmap B = new System.Drawing.Bitmap(this.Width, this.Height);

            this.DrawToBitmap(B, new System.Drawing.Rectangle(0, 0, this.Width, this.Height));

            System.Drawing.Bitmap T = new System.Drawing.Bitmap(B);

            B.Dispose();

            B = T.Clone(

               new System.Drawing.Rectangle(C.Location.X + Border, C.Location.Y + Title, C.Width, C.Height),

                                T.PixelFormat);

            T.Dispose();

            // The cropped bitmap is not disposed here because the label keeps it as its
            // background.
            C.BackgroundImage = B;

            C.ForeColor = System.Drawing.Color.White;

            C.Visible = true;

        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the 420×200 client area with the title at the top left, the message labels at y
        /// 75 and 99, and the OK button at y 138.
        /// </summary>
        private void InitializeComponent()
        {

            this.FormTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.InfoContx = new System.Windows.Forms.Label();
            this.InfoContx1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // FormTitle
            // 
            this.FormTitle.AutoSize = true;
            this.FormTitle.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.FormTitle.ForeColor = System.Drawing.Color.White;
            this.FormTitle.Location = new System.Drawing.Point(28, 11);
            this.FormTitle.Name = "FormTitle";
            this.FormTitle.Size = new System.Drawing.Size(111, 32);
            this.FormTitle.TabIndex = 2;
            this.FormTitle.Text = "인증 실패";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox1.Location = new System.Drawing.Point(3, 51);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(414, 147);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // OkBtn
            // 
            this.OkBtn.BackColor = System.Drawing.Color.FromArgb(247,247,247);
            this.OkBtn.FlatStyle = FlatStyle.Flat;
            this.OkBtn.Font = new System.Drawing.Font("Noto Sans CJK KR Bold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.OkBtn.Location = new System.Drawing.Point(136, 138);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(145, 35);
            this.OkBtn.TabIndex = 0;
            this.OkBtn.Text = "OK";
            this.OkBtn.UseVisualStyleBackColor = false;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // InfoContx
            // 
            this.InfoContx.AutoSize = true;
            this.InfoContx.Font = new System.Drawing.Font("KoPubWorldDotum Light", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.InfoContx.Location = new System.Drawing.Point(30, 75);
            this.InfoContx.MaximumSize = new System.Drawing.Size(360, 75);
            this.InfoContx.Name = "InfoContx";
            this.InfoContx.Size = new System.Drawing.Size(359, 75);
            this.InfoContx.TabIndex = 4;
            this.InfoContx.Text = "로렘 입숨(lorem ipsum; 줄여서 립숨, lipsum)은 출판이나 그래픽 디자인 분야에서 폰트, 타이포그래피, 레이아웃 같은 그래픽 요소나 시각적 연출을 보여줄 때 사용하는 표준 채우기 텍스트로, 최종 결과물에 들어가는 실제적인 문장 내용이";
            //
            // InfoContx1
            //
            this.InfoContx1.AutoSize = true;
            this.InfoContx1.FlatStyle = FlatStyle.Popup;
            this.InfoContx1.Font = new System.Drawing.Font("KoPubWorldDotum Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.InfoContx1.Location = new System.Drawing.Point(31, 99);
            this.InfoContx1.MaximumSize = new System.Drawing.Size(350, 75);
            this.InfoContx1.Name = "InfoContx1";
            this.InfoContx1.Size = new System.Drawing.Size(144, 22);
            this.InfoContx1.TabIndex = 5;
            this.InfoContx1.Text = "사용자 ID를 화긴 하세요";

            // 
            // MessageBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackImage = global::MFAUtils.Properties.Resources.notif_bg;
            this.BackMaxSize = 10000;
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.ControlBox = false;
            this.Controls.Add(this.InfoContx1);
            this.Controls.Add(this.InfoContx);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.FormTitle);
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Movable = false;
            this.Name = "MessageBoxForm";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.DropShadow;
            this.Style = MetroFramework.MetroColorStyle.White;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
