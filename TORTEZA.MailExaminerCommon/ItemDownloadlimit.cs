/*
 * The demo item limit that ScanParams carries in its demolimit field.
 */
namespace TORTEZA.MailExaminerCommon
{
    public class ItemDownloadlimit
    {
        public int Maildemolimit;
    }
}
