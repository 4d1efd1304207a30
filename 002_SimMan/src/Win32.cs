using System;
using System.Runtime.InteropServices;

namespace SimMan
{
    public partial class Win32
    {
        /// <summary>
        /// The data of a WM_COPYDATA message.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class COPYDATACLASS
        {
            public nint dwData;
            public int cbData;
            public IntPtr lpData;
        }
    }
}
