namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Raised when a reader has read every item of a folder: the folder's ID and how many items it
    /// held.
    /// </summary>
    public class ClsFolderCompletion
    {
        public object m_objFolderID;
        public uint m_uiFolderItemsCnt;
    }
}
