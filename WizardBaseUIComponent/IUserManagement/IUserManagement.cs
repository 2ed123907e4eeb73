using System.Collections.Generic;
using TORTEZA.MailExaminerCommon;

namespace IUserManagement
{
    /// <summary>
    /// A user-management plug-in of a cloud service: signs the admin in and lists the users.
    /// </summary>
    public interface IUserManagement
    {
        bool AuthenticateUser(UserInfoParams p_objUserInfoParams);
        List<User> getUserInfoList(UserInfoParams p_objUserInfoParams);
    }
}
