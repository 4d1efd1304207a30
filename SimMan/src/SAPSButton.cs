using System.Drawing;
using System.Windows.Forms;

namespace SimMan
{
    /// <summary>
    /// A tool of the toolbox: it adds an input event or an output action to a frame, and belongs
    /// to the old user convention, the new one or both.
    /// </summary>
    public class SAPSButton : CheckBox
    {
        public enum buttonType
        {
            Input,
            Output
        }

        public enum buttonConvention
        {
            Old,
            New,
            Both
        }

        public enum buttonMode
        {
            SimManAndSimBaby
        }

        public SAPSButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public buttonType ButtonType { get; set; }

        public buttonConvention Convention { get; set; }

        public buttonMode Mode { get; set; }

        public bool isInPut()
        {
            return ButtonType == buttonType.Input;
        }

        public bool isOutPut()
        {
            return ButtonType == buttonType.Output;
        }

        public bool isNewUserConvention()
        {
            return Convention != buttonConvention.Old;
        }

        public bool isOldUserConvention()
        {
            return Convention != buttonConvention.New;
        }
    }
}
