/*
 * Starts the main form after hooking two process-wide handlers that log an unhandled exception at
 * Fatal level, show its message and end the process with exit code 1.
 */
using System;
using System.Windows.Forms;

namespace TestingPosScale
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Hooked before Run so exceptions from the UI thread and from other threads are both
            // logged.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Logger.Log(Logger.Level.Fatal, "UNHANDLED THREAD EXCEPTION", e.Exception);

            MessageBox.Show("An unhandled Thread Exception has occurred\nSee log file\n\n" + e.Exception.Message
                + "\n\nApplication will now exit", e.Exception.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Ends the process at once, without returning to the message loop.
            Environment.Exit(1);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.Log(Logger.Level.Fatal, "UNHANDLED EXCEPTION", e.ExceptionObject as Exception);

            // The exception's type name is used as the dialog caption.
            MessageBox.Show("An unhandled Exception has occurred\n\nSee log file\n\n" + (e.ExceptionObject as Exception).Message
                + "\n\nApplication will now exit", e.ExceptionObject.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

            Environment.Exit(1);
        }
    }
}
