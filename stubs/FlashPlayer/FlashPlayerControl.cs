// Stand-in for the Flash player control that plays .swf animations: a renderer that no package
// registry serves. It plays nothing; it paints the movie it was given and the page it shows.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FlashPlayer
{
    public class FlashPlayerControl : Control
    {
        private string movie = "";
        private string page = "";

        public FlashPlayerControl()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// The full path of the .swf file to play.
        /// </summary>
        public string Movie
        {
            get { return movie; }
            set { movie = value; Invalidate(); }
        }

        /// <summary>
        /// The page of the movie to show.
        /// </summary>
        public string Page
        {
            get { return page; }
            set { page = value; Invalidate(); }
        }

        public bool Playing { get; private set; }

        public void Play()
        {
            Playing = true;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = Page + "\n\n" + (Playing ? "Playing " : "Loaded ") + Path.GetFileName(Movie);
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
