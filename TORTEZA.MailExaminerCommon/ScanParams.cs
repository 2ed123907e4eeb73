namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// What a reader's scan is asked to do: which items, with which filters, and the demo limits.
    /// </summary>
    public class ScanParams
    {
        public GetParams m_objGetParams;
        public bool m_blIsDemoVersion;
        public ScanType m_objScanType;
        public ItemDownloadlimit demolimit;
    }
}
