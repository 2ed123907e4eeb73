/*
 * Names the three wizard steps: cloud credentials, cloud export settings and export report.
 */
namespace WizardBaseUIComponent.Classes
{
    public enum ViewNames
    {
        CloudCredential,
        CloudExportSetting,
        ExportReport
    }
}
