/*
 * The main wizard window, built on WizardMainForm with its reader type set to MSG. The
 * two-argument constructor checks the license pair again. It makes sure the COM writer class can
 * be created, and if not, copies and registers its DLL in the Notes program folder. It then builds
 * the form, shows a five-second splash, sets the step image and title, and hooks two base-wizard
 * events that swap the step image between the first and export stages. All errors go to one shared
 * static log4net logger, prefixed with CLASS_NAME.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

using log4net;
using System.IO;
using WizardBaseUIComponent.View;
using WizardBaseUIComponent.Classes;
using SysFramework.Tools;
using log4net.Layout;
using log4net.Core;
using log4net.Repository.Hierarchy;
using log4net.Appender;
using PrinoVexLNWriterLib;
using Microsoft.Win32;

namespace MSGToNSFConverter
{
    public partial class MainForm : WizardMainForm
    {
        /// <summary>
        /// Prefix for every log line written from this class.
        /// </summary>
        string CLASS_NAME = "WizardMainForm";
        /// <summary>
        /// Static, so every instance shares one logger, configured through log4net under the name
        /// "WizardMainForm".
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("WizardMainForm");

        /// <summary>
        /// Runs only the designer setup; no license check, DLL registration, splash, title or event
        /// wiring.
        /// </summary>
        public MainForm()
        {
            CLASS_NAME = "WizardMainForm";
            InitializeComponent();
        }
        public MainForm(string p_LicType,string p_actCode)
        {
             CLASS_NAME = "WizardMainForm";
            try
            {
                // Same rule as Program.IsValidLicense: DEMO or FULL with code "100" or "101" goes
                // on. Any other pair returns here, before InitializeComponent, so the form is left
                // without its designer settings. For example, ("DEMO", "102") returns with
                // m_ISDemoVersion untouched.
                if (p_LicType == "DEMO")
                {
                    if (p_actCode == "100" || p_actCode == "101")
                    {
                        m_ISDemoVersion = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (p_LicType == "FULL")
                {
                    // Set before the code is checked, so a FULL pair with a bad code is still
                    // marked non-demo when it returns.
                    m_ISDemoVersion = false;
                    if (!(p_actCode == "101") && !(p_actCode == "100"))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                // Runs before the form is built, so any wait on regsvr32 delays the window.
                registerDll();
                InitializeComponent(p_LicType, p_actCode);
                // Blocks this thread for five seconds before the rest of the setup.
                DisplaySplashScreen();
                //Change Images accourding to Product
                StepImgPanel.BackgroundImage = MSGToNSFConverter.Properties.Resources.FirstStep;
                StepImgPanel.BackgroundImageLayout = ImageLayout.Stretch;
                LaunchApplication();
                // Must follow the license branch above, because the title is chosen from
                // m_ISDemoVersion.
                SetProductTitle();

                // Both handlers use the AddExportStepImage delegate type; the base wizard raises
                // these events when it moves between steps.
                this.eAddExportStepImage += new MainForm.AddExportStepImage(MainForm_eAddExportStepImage);
                this.eAddFirstStepImage += new MainForm.AddExportStepImage(MainForm_eAddFirstStepImage);

            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Puts back the first-step image, stretched to fill StepImgPanel.
        /// </summary>
        void MainForm_eAddFirstStepImage()
        {
            try
            {
                StepImgPanel.BackgroundImage = MSGToNSFConverter.Properties.Resources.FirstStep;
                StepImgPanel.BackgroundImageLayout = ImageLayout.Stretch;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + "MainForm_eAddFirstStepImage" + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Tries to create the writer COM class from its CLSID only as a probe; the instance is not
        /// kept. Any failure, such as an unregistered class, leaves lnWriter null. Registration is
        /// then tried from the Notes path in the registry.
        /// </summary>
        private  void registerDll()
        {
            try
            {
                LotusNotesWriter lnWriter = null;
                try
                {
                    Guid assemblyGuid = new Guid("42589309-28AE-42AC-8737-AE0492925000");
                    lnWriter = (LotusNotesWriter)Activator.CreateInstance(Type.GetTypeFromCLSID(assemblyGuid));

                }
                catch (Exception ex)
                { }


                if (lnWriter == null)
                {
                    // GetValue returns the given default, null, when the key or value is absent,
                    // so a machine without that entry skips registration.
                    object ln_path = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Lotus\\Notes\\", "Path", null);
                    if (ln_path != null)
                    {
                        RegisterLNCOM(ln_path.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->registerDll()", ex);
            }
        }

        /// <summary>
        /// Copies four files from the application's startup folder into the given folder, each only
        /// if it exists, overwriting any existing copy. It then runs regsvr32 on the copied DLL and
        /// waits for it to finish. It returns true only when regsvr32 exits with code 0, and false
        /// when a copy or the process launch throws.
        /// </summary>
        private bool RegisterLNCOM(string p_strLotusNotesPath)
        {
            bool blnIsRegistered = false;
            string strApplicationPath = "";
            try
            {
                strApplicationPath = System.Windows.Forms.Application.StartupPath;
                if (File.Exists(Path.Combine(strApplicationPath, "ChilkatRelDll.lib")))
                {
                    System.IO.File.Copy(Path.Combine(strApplicationPath, "ChilkatRelDll.lib"), Path.Combine(p_strLotusNotesPath, "ChilkatRelDll.lib"), true);
                }
                if (File.Exists(Path.Combine(strApplicationPath, "CkBaseRelDll.lib")))
                {
                    System.IO.File.Copy(Path.Combine(strApplicationPath, "CkBaseRelDll.lib"), Path.Combine(p_strLotusNotesPath, "CkBaseRelDll.lib"), true);
                }
                if (File.Exists(Path.Combine(strApplicationPath, "lcppn.dll")))
                {
                    System.IO.File.Copy(Path.Combine(strApplicationPath, "lcppn.dll"), Path.Combine(p_strLotusNotesPath, "lcppn.dll"), true);
                }
                if (File.Exists(Path.Combine(strApplicationPath, "PrinoVexLNWriter.dll")))
                {
                    System.IO.File.Copy(Path.Combine(strApplicationPath, "PrinoVexLNWriter.dll"), Path.Combine(p_strLotusNotesPath, "PrinoVexLNWriter.dll"), true);
                }
                try
                {

                    string strFileLocation = "";
                    string strArguments = "";

                    strFileLocation = Path.Combine(p_strLotusNotesPath, "PrinoVexLNWriter.dll");
                    // /s stops regsvr32 from showing its message boxes. The quotes keep a path
                    // with spaces as one argument, e.g. C:\Program Files\Notes becomes /s
                    // "C:\Program Files\Notes\<dll>".
                    strArguments = "/s " + "\"" + strFileLocation + "\"";

                    Process proc = new Process();
                    proc.StartInfo.FileName = "regsvr32.exe";
                    proc.StartInfo.Arguments = strArguments;
                    // UseShellExecute must be false for RedirectStandardOutput to be allowed.
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.Start();
                    // Blocks the UI thread until regsvr32 exits; ExitCode can only be read after
                    // exit.
                    proc.WaitForExit();
                    blnIsRegistered = proc.ExitCode == 0;
                    proc.Close();
                    m_objLogFile.Error(CLASS_NAME + "->RegisterLNCOM(): \"PrinoVexLNWriter.dll\" " + (blnIsRegistered ? "registered successfully." : "could not be registered."));


                }
                catch (Exception exi)
                {

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->RegisterLNCOM()", ex);

            }
            return blnIsRegistered;
        }
        /// <summary>
        /// Shows the second-step image, stretched, when the export step is raised.
        /// </summary>
        void MainForm_eAddExportStepImage()
        {
            try
            {
                StepImgPanel.BackgroundImage = MSGToNSFConverter.Properties.Resources.SecondStep;
                StepImgPanel.BackgroundImageLayout = ImageLayout.Stretch;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + "MainForm_eAddExportStepImage" + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        
        // Function to display splash screen
        void DisplaySplashScreen()
        {
            try
            {
                // DoEvents lets the splash paint before Sleep blocks the thread for 5000 ms. Close
                // on this modeless form also disposes it.
                SplashScreen objSplashScreen = new SplashScreen();
                objSplashScreen.Show();
                Application.DoEvents();
                System.Threading.Thread.Sleep(5000);// 5 seconds splash screen
                objSplashScreen.Close();
            }
            catch (Exception)
            { }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The extended styles are applied when the window handle is created. Composited
                // painting double-buffers the form and its child controls, which cuts flicker when
                // the step image changes.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                cp.ExStyle |= 0x00080000;   // WS_EX_LAYERED
                return cp;
            }
        }

        // Function to Set Product Title
        void SetProductTitle()
        {
            // Method name used in the log prefix.
            string whoAMI = "SetProductTitle";
            try
            {
                // Demo or full suffix comes from the flag set in the constructor.
                if (m_ISDemoVersion == true)
                {
                    this.Text = "PrinoVex MSG to NSF Converter v3.0 - Demo Version";
                }
                else
                {
                    this.Text = "PrinoVex MSG to NSF Converter v3.0 - Full Version";
                }
                // Stored in the static Common class so other wizard code can read the name and
                // version.
                Common.ProductName = "PrinoVex MSG to NSF Converter";
                Common.ProductVersion = "v3.0.0.0";
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + whoAMI + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
    }
}
