/*
 * One user that getUserInfoList returns, known by its email address.
 */
namespace IUserManagement
{
    public class User
    {
        public string UserEmailID { get; set; }
    }
}
