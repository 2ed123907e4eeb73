namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// A mailbox folder as a reader reports it: its path and the ID that its items refer to.
    /// </summary>
    public class Folder
    {
        public string m_folderPath;
        public FolderID m_objFolderID;
    }
}
