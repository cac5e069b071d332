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
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);            
            // "test" starts the bench test of the hardware interfaces instead of the main window.
            if (args.Length > 0 && args[0] == "test")
            {
                Application.Run(new TestForm());
                return;
            }
            Application.Run(new MainForm());
        }
    }
}
