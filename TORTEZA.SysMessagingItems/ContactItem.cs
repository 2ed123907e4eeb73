/*
 * A contact raised through ContactFound; Contact_ID carries its folder's ID.
 */
namespace TORTEZA.SysMessagingItems
{
    public class ContactItem : GenericMessageItem
    {
        public ItemID Contact_ID;
    }
}
