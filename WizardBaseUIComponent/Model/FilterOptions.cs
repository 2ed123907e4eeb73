/*
 * Holds the export filter choices as public fields: which item kinds are selected, a per-kind date
 * range that each has its own enabling flag, and output options such as SMTP format, CSV mapping,
 * folder mapping and splitting. Only the constructor's CSVDictionary is created up front.
 */
using System;
using System.Collections.Generic;

namespace WizardBaseUIComponent.Model
{
    /// <summary>
    /// Marked serializable, so serializers that honour this attribute include every field, the
    /// dictionaries and lists among them.
    /// </summary>
    [Serializable]
    public class FilterOptions
    {
        public bool MailSelected;
        public bool ContactSelected;
        public bool CalendarSelected;
        public bool TaskSelected;
        public bool JournalSelected;
        /// <summary>
        /// Each DateFilter flag pairs with the From/To fields that follow it, and unset DateTime
        /// fields hold DateTime.MinValue.
        /// </summary>
        public bool EmailDateFilter;
        public DateTime EmailFrom;
        public DateTime EmailTo;
        public bool CalendarDateFilter;
        public DateTime CalFrom;
        public DateTime CalTo;
        public bool TaskDateFilter;
        public DateTime TaskFrom;
        public DateTime TaskTo;
        public bool JournalDateFilter;
        public DateTime JournalFrom;
        public DateTime JournalTo;
        public bool ISAdvSettings;
        public bool AdvanceSettingSelected;
        public bool HTMLFormatting;
        public bool RemoveEncryption;
        public bool AllDocs;
        public bool DockLinks;
        public bool InetHeader;
        public bool SetSMTP;
        public string SMTPFormat;
        public string DomainName;
        public bool AddCSV;
        public string CSVFilePath;
        public Dictionary<string, string> CSVDictionary;
        public bool FolderMapping;
        public bool IsExcludDupContacts;
        public bool ISSplitPST;
        public string SplitType;
        public int Splitlimit;
        public bool IsSearchInSubDomain;
        public Dictionary<string, string> objMapFoldDictionary;
        public System.Collections.ArrayList DupContactFields;
        public bool bIsIncludeFold;
        public List<string> IncludeFolderList;
        /// <summary>
        /// objMapFoldDictionary, DupContactFields and IncludeFolderList stay null after
        /// construction, so code reading them must assign them or check for null first.
        /// </summary>
        public FilterOptions()
        {
            CSVDictionary = new Dictionary<string, string>();
        }
    }
}
