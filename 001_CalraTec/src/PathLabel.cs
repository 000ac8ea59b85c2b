/*
 * A Label that draws its text vertically centred with path ellipsis, and does not call the base
 * OnPaint.
 */
using System.Drawing;
using System.Windows.Forms;

public class PathLabel: Label
{
  protected override void OnPaint(PaintEventArgs e)
  {
    Rectangle cr;
    Color color = ForeColor;
    cr = ClientRectangle;
    TextRenderer.DrawText((IDeviceContext)e.Graphics, Text, Font, cr, color, TextFormatFlags.PathEllipsis|TextFormatFlags.VerticalCenter);
  }
}
