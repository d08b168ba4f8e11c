/*
 * Draws a button clipped to an ellipse that fills its client area, swapping in a new clip region
 * on each paint and disposing the one it replaces.
 */
namespace MFAUtils;

internal class CircleBtn : System.Windows.Forms.Button
{
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
    {
        using var gp = new System.Drawing.Drawing2D.GraphicsPath();
        gp.AddEllipse(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        var old = Region;
        Region = new System.Drawing.Region(gp);
        old?.Dispose();
        base.OnPaint(pevent);
    }
}
