namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// STAND-IN: the real class decrypts the product's encrypted reader, writer and
    /// user-management lists. This one decodes nothing and no such list ships, so every plug-in
    /// lookup that reads a list through it finds no entry.
    /// </summary>
    public class FileProtection
    {
        public string DecryptXMLFile(string p_strFilePath)
        {
            return string.Empty;
        }
    }
}
