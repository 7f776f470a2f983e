using System;
using System.Windows.Forms;

namespace CompactTimer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must come before the first window is created, or Windows Forms throws
            // an exception.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UI.CompactForm());
        }
    }
}
