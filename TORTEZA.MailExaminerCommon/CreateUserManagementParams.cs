/*
 * Declares an empty class, with no fields, methods or behavior of its own.
 */
namespace TORTEZA.MailExaminerCommon
{
    public class CreateUserManagementParams
    {
    }
}
