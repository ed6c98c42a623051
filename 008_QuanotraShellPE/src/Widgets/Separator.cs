/*
 * Paints a solid bar in the system ControlText color over the whole control after the PictureBox
 * draws, so the control's size sets the line's length and thickness.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.ShellPE.Widgets
{
    /// <summary>
    /// Custom separator widget with specific color.
    /// </summary>
    class Separator : PictureBox
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle rect = this.Bounds;

            SolidBrush brush = new SolidBrush(System.Drawing.SystemColors.ControlText);
            e.Graphics.FillRectangle(brush, new Rectangle(0, 0, rect.Width, rect.Height));
        }
    }
}
