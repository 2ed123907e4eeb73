/*
 * Attachment filter settings carried by GetParams; the class declares no members.
 */
namespace TORTEZA.MailExaminerCommon
{
    public class AttachFilterOptions
    {
    }
}
