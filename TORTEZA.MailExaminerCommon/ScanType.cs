/*
 * Which items a scan reads; ScanParams holds it in m_objScanType.
 */
namespace TORTEZA.MailExaminerCommon
{
    public enum ScanType
    {
        MAILS_SCAN
    }
}
