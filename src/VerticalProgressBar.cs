/*
 * Turns the standard progress bar vertical by adding a style bit when its native window is
 * created.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class VerticalProgressBar : ProgressBar
{
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            cp.Style |= 0x04;
            return cp;
        }
    }
}
