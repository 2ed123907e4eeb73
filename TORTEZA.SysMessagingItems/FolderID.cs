/*
 * The string ID of a folder, held by Folder and by ItemID.
 */
namespace TORTEZA.SysMessagingItems
{
    public class FolderID
    {
        public string m_strFolderID;
    }
}
