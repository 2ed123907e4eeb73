/*
 * Starts the application only when exactly two arguments are given: a license type and an
 * activation code. If the pair is valid and no other process with the same name is running, it
 * runs MainForm with those same arguments. Otherwise it shows an alert or simply exits.
 */
using System;
using System.Windows.Forms;
using SysFramework.Tools;
using System.Diagnostics;

namespace MSGToNSFConverter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Any other argument count ends Main with nothing shown.
            if (args.Length == 2)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // IsValidLicense may show its own alert before returning.
                if (IsValidLicense(args[0], args[1]))
                {
                    if (CheckIfAppRunning())
                    {
                        SysUtil.ShowAlert("PrinoVex MSG to NSF Converter", "Another instance of application is already running. Please close the previous instance and try it again.", Choice.OK, IconType.SQLWIZ_INFO);
                    }
                    else
                    {
                        Application.Run(new MainForm(args[0], args[1]));
                    }
                }
            }
        }
        /// <summary>
        /// Matches processes by name. The current process is in the list, so a count above 1 means
        /// another copy is running; on an exception it reports false.
        /// </summary>
        private static bool CheckIfAppRunning()
        {
            bool blnIsRunning = false;
            try
            {
                string strModuleName = Process.GetCurrentProcess().ProcessName;
                Process[] ChkProcess = Process.GetProcessesByName(strModuleName);
                if (ChkProcess.Length > 1)
                {
                    blnIsRunning = true;
                }

            }
            catch (Exception ex)
            {

            }
            return blnIsRunning;
        }
        /// <summary>
        /// Comparisons are exact and case-sensitive, so "demo" is rejected. DEMO accepts "100" or
        /// "101" without a message. FULL with "101" shows an activation alert, and FULL with "100"
        /// is accepted without one. An unknown type shows an error alert, while a bad code gives
        /// false with no message.
        /// </summary>
        private static bool IsValidLicense(string p_LicType, string p_actCode)
        {
            bool blnIsValid = false;
            try
            {
                if (p_LicType == "DEMO")
                {
                    if (p_actCode == "100" || p_actCode == "101")
                    {
                        blnIsValid = true;
                    }
                    else
                    {
                        blnIsValid = false;
                    }
                }
                else if (p_LicType == "FULL")
                {
                    if (p_actCode == "101")
                    {
                        SysUtil.ShowAlert("PrinoVex MSG to NSF Converter", "License activated successfully.", Choice.OK, IconType.SQLWIZ_INFO);
                        blnIsValid = true;
                    }
                    else if (p_actCode == "100")
                    {
                        blnIsValid = true;
                    }
                    else
                    {
                        blnIsValid = false;
                    }
                }
                else
                {
                    SysUtil.ShowAlert("PrinoVex MSG to NSF Converter", "Error occurs while license validation.", Choice.OK, IconType.SQLWIZ_INFO);
                    blnIsValid = false;
                }

            }
            catch (Exception ex)
            {
            }
            return blnIsValid;
        }
    }
}
