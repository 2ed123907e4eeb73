/*
 * Mutable settings bag for one export run: string fields start as empty strings, while
 * FilterOptions starts null until a caller assigns it.
 */
namespace WizardBaseUIComponent.Model
{
    public class ExportThreadParams
    {
        public bool m_ISDominoMailBoxSelected;
        public bool IsMaintainFolderHierarchy;
        public string SourceFilePath = "";
        public string DominoServerName = "";
        public string DominoClientPassword = "";
        public string DestFolderPath = "";
        public FilterOptions FilterOptions = null;
    }
}
