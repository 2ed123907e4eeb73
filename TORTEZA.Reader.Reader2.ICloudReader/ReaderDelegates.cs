using TORTEZA.SysMessagingItems;

namespace TORTEZA.Reader
{
    // The events a reader raises while it scans, in the order a scan meets them: the mailbox, each
    // folder, the items of the folder, the progress, and the end of each folder.
    public delegate void MailboxFound(object p_obj);
    public delegate void FolderFound(object p_obj);
    public delegate void MailFound(object p_obj);
    public delegate void TaskFound(TaskItem p_objTask);
    public delegate void JournalFound(JournalItem p_objJournal);
    public delegate void DistributionListFound(DistListItem p_objDistList);
    public delegate void ContactFound(ContactItem p_objContact);
    public delegate void CalendarFound(AppointmentItem p_objAppointment);
    public delegate void UpdatePercentage(int p_iPercentage);
    public delegate void FolderItemsCompletion(ClsFolderCompletion p_objFolderCompletion);
}
