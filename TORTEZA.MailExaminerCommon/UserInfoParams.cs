/*
 * Field-only data holders with no behavior, where the derived class adds more strings, raw key
 * bytes and two flags to the base fields.
 */
namespace TORTEZA.MailExaminerCommon
{
    public class UserInfoParams
    {
        public string UserID;
        public string UserPwd;
        public string TokenPath;
    }

    public class GDriveUserInfoParams : UserInfoParams
    {
        public string ClientID;
        public string SecretKey;
        public string P12Password;
        public byte[] p12KeyData;
        public string ServiceAccoutEmail;
        public string AppName;

        /// <summary>
        /// Both flags default to false until a caller sets them.
        /// </summary>
        public bool IsSameUser;
        public bool IsScopeDefined;
    }
}
