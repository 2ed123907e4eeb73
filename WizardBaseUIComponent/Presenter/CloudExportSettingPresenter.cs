/*
 * Exposes a credential check that returns true without looking at any input.
 */
using WizardBaseUIComponent.Model;
using TORTEZA.CloudDriveAssessment;
using WizardBaseUIComponent.Classes;
using TORTEZA.ReaderManager;
using log4net;

namespace WizardBaseUIComponent.Presenter
{
    internal class CloudExportSettingPresenter
    {
        internal bool AuthenticateUserCredentials()
        {
            return true;
        }
    }
}
