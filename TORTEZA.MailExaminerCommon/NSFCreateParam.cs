namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Creation settings of an NSF reader: a local database, or a mailbox on a Domino server.
    /// </summary>
    public class NSFCreateParam : CreateParam
    {
        public bool IsDominoServer;
        public string DominoServerName = string.Empty;
        public string DominoClientPassword = string.Empty;

        public NSFCreateParam()
        {
        }

        public NSFCreateParam(bool p_IsDominoServer, string p_strServerName, string p_strPassword)
        {
            IsDominoServer = p_IsDominoServer;
            DominoServerName = p_strServerName;
            DominoClientPassword = p_strPassword;
        }
    }
}
