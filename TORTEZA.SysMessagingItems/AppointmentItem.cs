/*
 * A calendar entry raised through CalendarFound; Appointment_ID carries its folder's ID.
 */
namespace TORTEZA.SysMessagingItems
{
    public class AppointmentItem : GenericMessageItem
    {
        public ItemID Appointment_ID;
    }
}
