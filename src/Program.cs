using System;
using System.Windows.Forms;

namespace MediaTracker
{
    static class Program
    {
        /// <summary>
        /// The main entry point: runs the one Media window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Media());
        }
    }
}
