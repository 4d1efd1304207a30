// Stand-in for the control library GraphicControls, which no package registry serves: a button
// drawn with one image when released and another when pressed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphicControls
{
    public class GraphicToggleButton : Control
    {
        private bool pressed;

        public Image NormalImage { get; set; }

        public Image PressedImage { get; set; }

        /// <summary>
        /// A click toggles the button between its normal and its pressed image.
        /// </summary>
        public bool Pressed
        {
            get { return pressed; }
            set { pressed = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            Pressed = !Pressed;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = Pressed ? PressedImage : NormalImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
        }
    }
}
