namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// The ID of one item, holding the ID of the folder the item belongs to.
    /// </summary>
    public class ItemID
    {
        public FolderID m_objFolderID;
    }
}
