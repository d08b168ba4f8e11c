// Stand-in for the MetroFramework UI library (not served by any registry): the forms, controls,
// components, enums and message box that the programs' designers and forms use, on plain
// WinForms. Style-only settings are kept and otherwise have no effect.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow, Custom }

    public enum MetroThemeStyle { Default, Light, Dark, Custom }

    public enum MetroLabelSize { Small, Medium, Tall }

    public enum MetroLabelWeight { Light, Regular, Bold }

    public enum MetroTextBoxSize { Small, Medium, Tall }

    public enum MetroButtonSize { Small, Medium, Tall }

    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons) => Show(owner, message, title, buttons, MessageBoxIcon.None);

        /// <summary>
        /// A modal message with the given buttons; returns the button pressed.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var box = new Forms.MetroForm { Text = title, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(420, 170), MinimizeBox = false, MaximizeBox = false })
            {
                box.Controls.Add(new Label { Text = message, Location = new Point(20, 70), Size = new Size(380, 50) });
                var results = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                    : buttons == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                    : new[] { DialogResult.OK };
                for (int i = 0; i < results.Length; i++)
                {
                    var button = new Button { Text = results[i].ToString(), DialogResult = results[i], Location = new Point(320 - 90 * (results.Length - 1 - i), 130) };
                    box.Controls.Add(button);
                    if (i == 0) box.AcceptButton = button;
                }
                return box.ShowDialog(owner);
            }
        }
    }
}

namespace MetroFramework.Forms
{
    public enum MetroFormShadowType { None, Flat, DropShadow, SystemShadow, AeroShadow }

    public enum BackLocation { TopLeft, TopRight, BottomLeft, BottomRight }

    /// <summary>
    /// A borderless form that draws its BackImage at BackLocation and its title at the top left.
    /// </summary>
    public class MetroForm : Form
    {
        public MetroForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public Image BackImage { get; set; }
        public BackLocation BackLocation { get; set; }
        public int BackMaxSize { get; set; }
        public bool ApplyImageInvert { get; set; }
        /// <summary>
        /// Movable and Resizable are only stored. With no border and no mouse handling, this form
        /// can be neither dragged nor resized, while a real MetroForm allows both when they are
        /// true.
        /// </summary>
        public bool Movable { get; set; } = true;
        public bool Resizable { get; set; } = true;
        public MetroFormShadowType ShadowType { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BackImage != null)
            {
                var size = BackImage.Size;
                if (BackMaxSize > 0 && Math.Max(size.Width, size.Height) > BackMaxSize)
                {
                    float scale = (float)BackMaxSize / Math.Max(size.Width, size.Height);
                    size = new Size((int)(size.Width * scale), (int)(size.Height * scale));
                }
                int x = BackLocation == BackLocation.TopRight || BackLocation == BackLocation.BottomRight ? ClientSize.Width - size.Width : 0;
                int y = BackLocation == BackLocation.BottomLeft || BackLocation == BackLocation.BottomRight ? ClientSize.Height - size.Height : 0;
                e.Graphics.DrawImage(BackImage, new Rectangle(new Point(x, y), size));
            }
            using (var font = new Font(Font.FontFamily, 18f, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                TextRenderer.DrawText(e.Graphics, Text, font, new Point(20, 20), ForeColor);
            }
        }
    }
}

namespace MetroFramework.Components
{
    public class MetroStyleManager : Component, ISupportInitialize
    {
        public MetroStyleManager(IContainer container)
        {
            container?.Add(this);
        }

        public Control Owner { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace MetroFramework.Controls
{
    public class MetroLabel : Label
    {
        public MetroLabelSize FontSize { get; set; }
        public MetroLabelWeight FontWeight { get; set; }
        public bool UseCustomForeColor { get; set; }
    }

    public class MetroButton : Button
    {
        public MetroButtonSize FontSize { get; set; }
        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroLink : Button
    {
        public MetroLink()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public bool UseSelectable { get; set; }
    }

    /// <summary>
    /// ShowClearButton and the watermark settings are only stored, so no clear button or watermark
    /// text appears, unlike the real MetroTextBox.
    /// </summary>
    public class MetroTextBox : TextBox
    {
        public MetroButton CustomButton { get; } = new MetroButton();
        public MetroTextBoxSize FontSize { get; set; }
        public bool ShowClearButton { get; set; }
        public bool UseSelectable { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public bool UseSelectable { get; set; }
        public bool UseCustomBackColor { get; set; }
    }

    public class MetroGrid : DataGridView
    {
    }

    /// <summary>
    /// Draws nothing here, while the real MetroProgressSpinner paints an animated spinner.
    /// </summary>
    public class MetroProgressSpinner : Control
    {
        public int Maximum { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroTabControl : TabControl
    {
        public int BottomSeparatorLineSize { get; set; }
        public Color ItemDeSelectedForeColor { get; set; }
        public Color ItemSelectedForeColor { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }
}
