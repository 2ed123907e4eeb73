/*
 * Supplies OneDrive user management to the factory scheme: CreateInstance ignores its parameters
 * and returns a new OneDriveUserManagement on each call.
 */
using IUserManagement;
using TORTEZA.MailExaminerCommon;

namespace OneDrive_Writer
{
    public class OneDriveUserMgmtFactory : IUserManagementFactory
    {
        public override IUserManagement.IUserManagement CreateInstance(CreateUserManagementParams p_objCreateParams)
        {
            return new OneDriveUserManagement();
        }
    }
}
