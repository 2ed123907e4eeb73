namespace TORTEZA.Writer
{
    /// <summary>
    /// The item a writer failed to write.
    /// </summary>
    public class ItemInfo
    {
        public string FolderPath;
        public string Subject;
    }
}
