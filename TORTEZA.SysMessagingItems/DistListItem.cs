/*
 * A distribution list raised through DistributionListFound; DistList_ID carries its folder's ID.
 */
namespace TORTEZA.SysMessagingItems
{
    public class DistListItem : GenericMessageItem
    {
        public ItemID DistList_ID;
    }
}
