using TORTEZA.MailExaminerCommon;

namespace TORTEZA.Reader.Reader2
{
    /// <summary>
    /// A reader plug-in: Scan raises the events below until the source is read or StopProcess is
    /// called; Serialize and DeSerialize save and restore where a scan stands.
    /// </summary>
    public interface IReader2
    {
        event MailboxFound eGetMailbox;
        event FolderFound eGetFolder;
        event MailFound eGetMail;
        event TaskFound eventTaskFound;
        event JournalFound eventJournalFound;
        event DistributionListFound eventDistListFound;
        event ContactFound eventContactFound;
        event CalendarFound eventCalendarFound;
        event UpdatePercentage eGetPercentage;
        event FolderItemsCompletion eFolderItemsCompletion;
        void Scan(ScanParams p_objScanParams);
        void StopProcess();
        void Serialize(string p_strFilePath);
        void DeSerialize(string p_strFilePath);
        void Reset();
    }
}
