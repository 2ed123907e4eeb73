namespace TORTEZA.Writer.SysWriterCommon
{
    /// <summary>
    /// What a writer is created with: the output path, the mode, the size limit in bytes and
    /// whether bodies are written as HTML.
    /// </summary>
    [System.Serializable]
    public class CreateWriterParams
    {
        public string p_strPath;
        public Mode objMode;
        public long SizeLimit;
        public bool IsHtml;

        public CreateWriterParams()
        {
            p_strPath = string.Empty;
        }
    }
}
