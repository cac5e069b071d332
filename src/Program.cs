using System;
using System.Windows.Forms;

namespace SmartKeyTool
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the clipboard, drag and drop and
        /// common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);            
            Application.Run(new MainForm());
        }
    }
}
