/*
 * Runs the Windows Forms message loop with a ScenEdit window as the main form.
 */
using System;
using System.Windows.Forms;

namespace SimMan
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ScenEdit());
        }
    }
}
