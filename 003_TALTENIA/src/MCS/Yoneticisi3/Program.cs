using System;
using System.Windows.Forms;

namespace MCS.Yoneticisi3
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The form's web requests block its own thread; without a synchronization context
            // there, Mono's request code cannot post its completion back to that blocked thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.Run(new TALTENIA.MineCraftController.MainForm());
        }
    }
}
