namespace WizardBaseUIComponent.Classes
{
    /// <summary>
    /// The filter tabs of CloudExportSetting. Its tab is named "tabpage_doc", which parses to no
    /// member, so the lookup falls back to the first member: DOCUMENT must stay first.
    /// </summary>
    public enum TabNames
    {
        DOCUMENT
    }
}
