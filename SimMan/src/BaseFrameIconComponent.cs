using System.Windows.Forms;

namespace SimMan
{
    /// <summary>
    /// A frame of the scenario, as a control on the frame canvas.
    /// </summary>
    public class BaseFrameIconComponent : UserControl
    {
        private bool selected;

        /// <summary>
        /// The frame's id, such as Frame1.
        /// </summary>
        public string nativeID = "";

        /// <summary>
        /// The action of the frame that was clicked last, which a tool changes.
        /// </summary>
        public MyCanvas pendingModComponent;

        public bool isSelected
        {
            get { return selected; }
            set
            {
                selected = value;
                Invalidate();
            }
        }
    }
}
