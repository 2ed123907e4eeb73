namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// What a reader is created with: the source to read and the folder for its work files.
    /// </summary>
    public class CreateParam
    {
        public string m_strSourcePath;
        public string m_strDestinationPath;
        public bool m_IsDemoVersion;
    }
}
