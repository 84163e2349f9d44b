namespace SyteMex 
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The service calls block the UI thread; under Mono the client's own continuations would
            // otherwise be posted to that thread and the call hangs until its timeout.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the form's message loop; returns when the main window closes.
            Application.Run(new App());
        }
    }
}
