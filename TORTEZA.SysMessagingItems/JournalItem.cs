/*
 * A journal entry raised through JournalFound; Journal_ID carries its folder's ID.
 */
namespace TORTEZA.SysMessagingItems
{
    public class JournalItem : GenericMessageItem
    {
        public ItemID Journal_ID;
    }
}
