/*
 * Collects a six-digit code through six one-character text boxes, and keeps each typed digit in a
 * string array indexed by box position. Keystrokes are intercepted so that only digits get
 * written. After each keystroke, focus jumps to the first empty slot, or to the Yes button once
 * all six are filled. Arrow, Backspace and Delete keys move focus between neighbouring boxes and
 * clear array slots, while clicks and focus entry select the existing digit. The handlers share
 * two switch lookups: one maps box names to positions, the other maps positions back to boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MFAUtils
{
    public class OTPForm : MetroFramework.Forms.MetroForm
    {

        /// <summary>
        /// The six entry boxes, at positions 0 to 5; InitializeComponent gives each one MaxLength 1
        /// and the same five event handlers.
        /// </summary>
        TextBox OTP0;
        TextBox OTP1;
        TextBox OTP2;
        TextBox OTP3;
        TextBox OTP4;
        TextBox OTP5;

        /// <summary>
        /// Holds the digit typed into each box, indexed like the boxes; null or empty marks an
        /// unfilled slot, and its Length of 6 bounds every loop over the boxes.
        /// </summary>
        string[] collectedArr = new string[6];
        Button btnYes;
        Button btnNo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OTPForm()
        {
            InitializeComponent();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // The loop reads the boxes' Text, not collectedArr, so the flag ends true only when
            // all six boxes are non-empty; it stops at the first empty box with the flag false.
            bool areNumber = false;
            for (int i = 0; i < collectedArr.Length; i++)
            {
                if (GetTextBoxBasedOnItt(i).Text != null && GetTextBoxBasedOnItt(i).Text != "")
                {
                    areNumber = true;
                }
                else
                {
                    areNumber = false;
                    break;
                }
            }

            if (areNumber)
            {
                MessageBox.Show(this,"All number, CONGRATS", "Final Check", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, "There is one value is not a number\nPlease check again", "Final Check", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PressAndCheckNumber(object sender, KeyPressEventArgs e)
        {
            // A key pressed with Shift or Control alone is marked handled; control characters
            // still return early below, but they keep that flag.
            if (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control)
            {
                e.Handled = true;
            }

            // Check for control characters such as Backspace.
            if (Char.IsControl(e.KeyChar))
                return;

            // Every remaining key is suppressed so the box never inserts text itself; a digit is
            // instead written to both the array and the box, replacing any old digit.
            e.Handled = true;

            var textBox = ((TextBox)sender);

            // Character is a number between 0 and 9.
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                collectedArr[GetTheIntFromTheName(textBox.Name)] = e.KeyChar.ToString();
                textBox.Text = e.KeyChar.ToString();
            }

            // Finds the first unfilled slot. For example, with slots 0-2 filled and slot 3 empty,
            // the loop stops at 3 and OTP3 gets focus; with all six filled it runs to 6 and the
            // Yes button gets focus. Non-digit keys also reach this step.
            int notFullItt = 0;
            for (notFullItt = 0; notFullItt < collectedArr.Length; notFullItt++)
            {

                if (collectedArr[notFullItt] == "" || collectedArr[notFullItt] == null)
                {
                    break;
                }
            }
            if (notFullItt < collectedArr.Length && notFullItt > -1)
                GetTextBoxBasedOnItt(notFullItt).Focus();
            if (notFullItt == collectedArr.Length)
                btnYes.Focus();
            return;
        }

        private void MouseClickEvent(object sender, MouseEventArgs e)
        {
            // A left click selects the single character so it shows highlighted.
            if (e.Button == MouseButtons.Left)
            {
                var textBox = ((TextBox)sender);
                textBox.SelectionStart = 0;
                textBox.SelectionLength = 1;
            }
        }

        /// <summary>
        /// Runs on KeyDown. Left and Right step one box, Backspace clears this slot and steps back,
        /// Delete clears this slot in place, and Enter refocuses the same box. Only the array slot
        /// is cleared here, not the box's Text. Other keys change nothing, and a target outside
        /// 0-5, such as Left in OTP0, is ignored.
        /// </summary>
        private void MoveUsingElseKey(object sender, KeyEventArgs e)
        {
            var textBox = ((TextBox)sender);
            var textBoxItt = GetTheIntFromTheName(textBox.Name);
            bool changed = true;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    {
                        textBoxItt -= 1;
                        break;
                    }
                case Keys.Right:
                    {
                        textBoxItt += 1;
                        break;
                    }
                case Keys.Back:
                    {
                        collectedArr[textBoxItt] = "";
                        textBoxItt -= 1;
                        break;
                    }
                case Keys.Delete:
                    {
                        collectedArr[textBoxItt] = "";
                        break;
                    }
                case Keys.Enter:
                    {
                        break;
                    }
                default:
                    changed = false;
                    break;
            }
            if (changed)
                if (textBoxItt < collectedArr.Length && textBoxItt > -1)
                    GetTextBoxBasedOnItt(textBoxItt).Focus();
        }

        /// <summary>
        /// Maps a box name, compared in upper case, to its position 0-5; any other name yields -1.
        /// </summary>
        private int GetTheIntFromTheName(string name)
        {
            switch (name.ToUpper())
            {
                case "OTP0":
                    {
                        return 0;
                    }
                case "OTP1":
                    {
                        return 1;
                    }
                case "OTP2":
                    {
                        return 2;
                    }
                case "OTP3":
                    {
                        return 3;
                    }
                case "OTP4":
                    {
                        return 4;
                    }
                case "OTP5":
                    {
                        return 5;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Maps a position back to its box and returns null for any index outside 0-5, so callers
        /// bound the index before using the result.
        /// </summary>
        private Control GetTextBoxBasedOnItt(int itt)
        {
            switch (itt)
            {
                case 0:
                    {
                        return OTP0;
                    }
                case 1:
                    {
                        return OTP1;
                    }
                case 2:
                    {
                        return OTP2;
                    }
                case 3:
                    {
                        return OTP3;
                    }
                case 4:
                    {
                        return OTP4;
                    }
                case 5:
                    {
                        return OTP5;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// On focus entry, selects the whole text so a digit already present is highlighted; empty
        /// boxes are left as they are.
        /// </summary>
        private void TextBoxEnter(object sender, EventArgs e)
        {
            var textBox = (TextBox)sender;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                textBox.SelectionStart = 0;
                textBox.SelectionLength = textBox.Text.Length;
            }
        }

        /// <summary>
        /// When a box loses focus, clears it if its first character is not a digit; the event is
        /// never cancelled, so focus still moves, and collectedArr is left unchanged.
        /// </summary>
        private void ValidatingNumber(object sender, CancelEventArgs e)
        {
            var textBox = ((TextBox)sender);
            string text = textBox.Text;
            if (textBox.Text != "")
            {
                if (text[0] < '0' || text[0] > '9')
                {
                    textBox.Text = "";
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base form
            // dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            OTP0 = new System.Windows.Forms.TextBox();
            OTP1 = new System.Windows.Forms.TextBox();
            OTP2 = new System.Windows.Forms.TextBox();
            OTP3 = new System.Windows.Forms.TextBox();
            OTP4 = new System.Windows.Forms.TextBox();
            OTP5 = new System.Windows.Forms.TextBox();
            btnYes = new System.Windows.Forms.Button();
            btnNo = new System.Windows.Forms.Button();
            SuspendLayout();
            // OTP0
            // 
            OTP0.Font = new System.Drawing.Font("Gulim", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            OTP0.Location = new System.Drawing.Point(23, 93);
            OTP0.MaxLength = 1;
            OTP0.Name = "OTP0";
            OTP0.Size = new System.Drawing.Size(49, 46);
            OTP0.TabIndex = 0;
            OTP0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            OTP0.MouseClick += MouseClickEvent;
            OTP0.Enter += TextBoxEnter;
            OTP0.KeyDown += MoveUsingElseKey;
            OTP0.KeyPress += PressAndCheckNumber;
            OTP0.Validating += ValidatingNumber;
            // 
            // OTP1
            // 
            OTP1.Font = new System.Drawing.Font("Gulim", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            OTP1.Location = new System.Drawing.Point(87, 93);
            OTP1.MaxLength = 1;
            OTP1.Name = "OTP1";
            OTP1.Size = new System.Drawing.Size(49, 46);
            OTP1.TabIndex = 1;
            OTP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            OTP1.MouseClick += MouseClickEvent;
            OTP1.Enter += TextBoxEnter;
            OTP1.KeyDown += MoveUsingElseKey;
            OTP1.KeyPress += PressAndCheckNumber;
            OTP1.Validating += ValidatingNumber;
            // 
            // OTP2
            // 
            OTP2.Font = new System.Drawing.Font("Gulim", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            OTP2.Location = new System.Drawing.Point(152, 93);
            OTP2.MaxLength = 1;
            OTP2.Name = "OTP2";
            OTP2.Size = new System.Drawing.Size(49, 46);
            OTP2.TabIndex = 2;
            OTP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            OTP2.MouseClick += MouseClickEvent;
            OTP2.Enter += TextBoxEnter;
            OTP2.KeyDown += MoveUsingElseKey;
            OTP2.KeyPress += PressAndCheckNumber;
            OTP2.Validating += ValidatingNumber;
            // 
            // OTP3
            // 
            OTP3.Font = new System.Drawing.Font("Gulim", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            OTP3.Location = new System.Drawing.Point(220, 93);
            OTP3.MaxLength = 1;
            OTP3.Name = "OTP3";
            OTP3.Size = new System.Drawing.Size(49, 46);
            OTP3.TabIndex = 3;
            OTP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            OTP3.MouseClick += MouseClickEvent;
            OTP3.Enter += TextBoxEnter;
            OTP3.KeyDown += MoveUsingElseKey;
            OTP3.KeyPress += PressAndCheckNumber;
            OTP3.Validating += ValidatingNumber;
            // 
            // OTP4
            // 
            OTP4.Font = new System.Drawing.Font("Gulim", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            OTP4.Location = new System.Drawing.Point(285, 93);
            OTP4.MaxLength = 1;
            OTP4.Name = "OTP4";
            OTP4.Size = new System.Drawing.Size(49, 46);
            OTP4.TabIndex = 4;
            OTP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            OTP4.MouseClick += MouseClickEvent;
            OTP4.Enter += TextBoxEnter;
            OTP4.KeyDown += MoveUsingElseKey;
            OTP4.KeyPress += PressAndCheckNumber;
            OTP4.Validating += ValidatingNumber;
            // 
            // OTP5
            // 
            OTP5.Font = new System.Drawing.Font("Gulim", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            OTP5.Location = new System.Drawing.Point(350, 93);
            OTP5.MaxLength = 1;
            OTP5.Name = "OTP5";
            OTP5.Size = new System.Drawing.Size(49, 46);
            OTP5.TabIndex = 5;
            OTP5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            OTP5.MouseClick += MouseClickEvent;
            OTP5.Enter += TextBoxEnter;
            OTP5.KeyDown += MoveUsingElseKey;
            OTP5.KeyPress += PressAndCheckNumber;
            OTP5.Validating += ValidatingNumber;
            // 
            // btnYes
            // 
            btnYes.Location = new System.Drawing.Point(271, 161);
            btnYes.Name = "btnYes";
            btnYes.Size = new System.Drawing.Size(63, 34);
            btnYes.TabIndex = 6;
            btnYes.Text = "Yes";
            btnYes.UseVisualStyleBackColor = true;
            btnYes.Click += btnYes_Click;
            // 
            // btnNo
            // 
            btnNo.Location = new System.Drawing.Point(341, 161);
            btnNo.Name = "btnNo";
            btnNo.Size = new System.Drawing.Size(63, 34);
            btnNo.TabIndex = 7;
            btnNo.Text = "No";
            btnNo.UseVisualStyleBackColor = true;
            // 
            // OTPForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(419, 210);
            Controls.Add(btnNo);
            Controls.Add(btnYes);
            Controls.Add(OTP5);
            Controls.Add(OTP4);
            Controls.Add(OTP3);
            Controls.Add(OTP2);
            Controls.Add(OTP1);
            Controls.Add(OTP0);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OTPForm";
            Resizable = false;
            Text = "OTPForm";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
