using System;
using System.Windows.Forms;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.View;

namespace GDriveWizard
{
    /// <summary>
    /// Opens the wizard library's main window for Google Drive, in its demo state: the user-list
    /// step comes first.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            WizardMainForm objForm = new WizardMainForm();
            objForm.ReaderType = Reader.GDRIVE;
            objForm.Text = "Google Drive wizard (demo)";
            objForm.LaunchApplication();
            Application.Run(objForm);
        }
    }
}
