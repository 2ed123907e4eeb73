/*
 * A task raised through TaskFound; Task_ID carries its folder's ID.
 */
namespace TORTEZA.SysMessagingItems
{
    public class TaskItem : GenericMessageItem
    {
        public ItemID Task_ID;
    }
}
