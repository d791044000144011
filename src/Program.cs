/*
 * Entry point for the converter: it parses arguments when any are given and checks the "key"
 * argument against a licence service, showing an error box and stopping if that check fails.
 * Otherwise it installs global exception handlers and runs the main form on the STA thread until
 * it closes.
 */
#define CODE_ANALYSIS
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows.Forms;
using Evveto.SharedComponents.Applications.BlockModelConverter.Properties;
using Evveto.SharedComponents.Applications.BlockModelConverter.Windows;
using Evveto.SharedComponents.Libraries.Licensing;

namespace Evveto.SharedComponents.Applications.BlockModelConverter
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            CommandLineArgs commandArgs = null;
            // With no arguments, commandArgs stays null, and both CheckLicense and MainForm
            // receive that null.
            if (args.Length > 0)
            {
                commandArgs = new CommandLineArgs(args);
            }

            if (!CheckLicense(commandArgs))
            {
                MessageBox.Show(Resources.LicenseCheckFailure, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return Environment.ExitCode;
            }

            Application.EnableVisualStyles();
            // These calls and SetUnhandledExceptionMode have to come before the first window is
            // created, which is why they run ahead of Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += UIThreadException;
            // CatchException sends exceptions thrown on the UI thread to UIThreadException instead
            // of ending the process; exceptions from other threads reach UnhandledException.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += UnhandledException;


            Application.Run(new MainForm(commandArgs));

            return Environment.ExitCode;
        }


        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId="licenseKey")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static bool CheckLicense(CommandLineArgs commandArgs)
        {
            // A null argument set is checked with an empty key.
            var licenseKey = commandArgs == null ? string.Empty : commandArgs.ArgAsString("key");
            bool success;

            // Any exception becomes a false result, including one from the service and the
            // InvalidOperationException thrown for an invalid key.
            try
            {
                var cformLicenseService = new LicenseService("EvvetoBM");
                if (!cformLicenseService.IsKeyValid(licenseKey))
                {
                    throw new InvalidOperationException();
                }

                success = true;
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }


        public static void UIThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string errorMsg = e.Exception.Message;
            if (e.Exception.InnerException != null)
            {
                // Joins the two messages as "outer:inner"; deeper inner exceptions are not
                // included.
                errorMsg += ':' + e.Exception.InnerException.Message;
            }
            MessageBox.Show(errorMsg, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show(((Exception)e.ExceptionObject).Message, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }    
    }
}
