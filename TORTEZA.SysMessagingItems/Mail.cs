/*
 * A mail item: its ID, which names its folder, and an EML path.
 */
namespace TORTEZA.SysMessagingItems
{
    public class Mail : GenericMessageItem
    {
        public ItemID m_objMail_ID;
        public string m_strEMLFilePath;
    }
}
