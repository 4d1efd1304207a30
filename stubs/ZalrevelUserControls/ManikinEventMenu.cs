// Stand-in for the user control library ZalrevelUserControls, which no package registry serves:
// the manikin event menu of the new user convention. It lists no events; it paints its name, and
// the Scenario Builder shows, hides and enables it.
using System.Drawing;
using System.Windows.Forms;

namespace ZalrevelUserControls
{
    public class ManikinEventMenu : UserControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, "Manikin events", Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
