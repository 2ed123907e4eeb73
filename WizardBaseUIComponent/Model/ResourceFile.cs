/*
 * Exposes UI text as static read-only properties, each fetching one entry by key from the shared
 * ClassResourceManager held in ResourceStrManager. Nothing is cached here: every property read
 * calls GetString again, so callers get whatever the manager returns at that moment. Each key is
 * the same text as its property name, and each call passes the fixed culture name "en-US".
 * ResourceStrManager has to be assigned before the first read, because every getter dereferences
 * it directly.
 */
using System;
using System.Text;
using SYSLocalLibrary;

namespace WizardBaseUIComponent.Model
{
    public static class ResourceFile
    {
        /// <summary>
        /// Shared by all getters below; while it is null, reading any property in this class throws
        /// NullReferenceException instead of returning text.
        /// </summary>
        internal static ClassResourceManager ResourceStrManager;
        /// <summary>
        /// Getter-only, like every property in this class, so callers cannot replace the text
        /// through this class; it can only change by way of what ResourceStrManager returns.
        /// </summary>
        public static String COMPANY_NAME
        {
            get
            {
                // The culture argument is always the literal "en-US", never the thread's current
                // UI culture, so using another language would mean changing this argument here and
                // in every getter below.
                return ResourceStrManager.GetString("COMPANY_NAME", "en-US");
            }
        }
        /// <summary>
        /// The writer and reader tag names and file names are four separate keys, so each can hold
        /// a different value in the resource data.
        /// </summary>
        public static String WRITER_XML_TAG_NAME
        {
            get
            {
                return ResourceStrManager.GetString("WRITER_XML_TAG_NAME", "en-US");
            }
        }
        public static String READER_XML_TAG_NAME
        {
            get
            {
                return ResourceStrManager.GetString("READER_XML_TAG_NAME", "en-US");
            }
        }
        public static String WRITER_XML_NAME
        {
            get
            {
                return ResourceStrManager.GetString("WRITER_XML_NAME", "en-US");
            }
        }
        public static String READER_XML_NAME
        {
            get
            {
                return ResourceStrManager.GetString("READER_XML_NAME", "en-US");
            }
        }
        /// <summary>
        /// Message text is returned exactly as GetString gives it, with no formatting applied here;
        /// any values to be inserted must be added by the caller.
        /// </summary>
        public static String INVALID_LICENSE_FILE
        {
            get
            {
                return ResourceStrManager.GetString("INVALID_LICENSE_FILE", "en-US");
            }
        }
        public static String LICENSE_ACTIVATED_SUCCESSFULLY
        {
            get
            {
                return ResourceStrManager.GetString("LICENSE_ACTIVATED_SUCCESSFULLY", "en-US");
            }
        }
        /// <summary>
        /// Only the folder name is returned; joining it to a base directory is left to the caller.
        /// </summary>
        public static String TEMP_FOLDER_NAME
        {
            get
            {
                return ResourceStrManager.GetString("TEMP_FOLDER_NAME", "en-US");
            }
        }
        public static String EXPORTREPORT_FOLDER_NAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORTREPORT_FOLDER_NAME", "en-US");
            }
        }
        public static String INVALID_DATE_FILTER
        {
            get
            {
                return ResourceStrManager.GetString("INVALID_DATE_FILTER", "en-US");
            }
        }
        public static String SELECT_DESTINATION_PATH
        {
            get
            {
                return ResourceStrManager.GetString("SELECT_DESTINATION_PATH", "en-US");
            }
        }
        public static String ADD_SOURCE_FOLDER_PATH
        {
            get
            {
                return ResourceStrManager.GetString("ADD_SOURCE_FOLDER_PATH", "en-US");
            }
        }
        /// <summary>
        /// PENDING, INPROGRESS, COMPLETED and STOPPED are separate lookups, and each read fetches
        /// again, so code comparing status text should read the same property rather than store a
        /// copy taken from another source.
        /// </summary>
        public static String PENDING
        {
            get
            {
                return ResourceStrManager.GetString("PENDING", "en-US");
            }
        }
        public static String INPROGRESS
        {
            get
            {
                return ResourceStrManager.GetString("INPROGRESS", "en-US");
            }
        }
        public static String COMPLETED
        {
            get
            {
                return ResourceStrManager.GetString("COMPLETED", "en-US");
            }
        }
        /// <summary>
        /// The EXPORT_REP_*_COLNAME getters form one group, one per column; adding a column takes
        /// both a resource entry and a getter in this same shape.
        /// </summary>
        public static String EXPORT_REP_MAIL_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_MAIL_COLNAME", "en-US");
            }
        }
        public static String EXPORT_REP_CALENDAR_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_CALENDAR_COLNAME", "en-US");
            }
        }
        public static String EXPORT_REP_CONTACT_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_CONTACT_COLNAME", "en-US");
            }
        }
        public static String EXPORT_REP_TASK_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_TASK_COLNAME", "en-US");
            }
        }
        public static String EXPORT_REP_JOURNAL_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_JOURNAL_COLNAME", "en-US");
            }
        }
        public static String EXPORT_REP_FILENAME_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_FILENAME_COLNAME", "en-US");
            }
        }
        public static String EXPORT_REP_FILEPATH_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_FILEPATH_COLNAME", "en-US");
            }
        }
        public static String EXPORT_REP_PROGRESS_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_PROGRESS_COLNAME", "en-US");
            }
        }
        public static String EXPORT_REP_DURATION_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_DURATION_COLNAME", "en-US");
            }
        }
        public static String EXPORT_REP_STATUS_COLNAME
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REP_STATUS_COLNAME", "en-US");
            }
        }
        /// <summary>
        /// Like the other message getters, this returns text only; showing it and acting on the
        /// user's answer happens elsewhere.
        /// </summary>
        public static String APPLICATION_CLOSE_WARNING
        {
            get
            {
                return ResourceStrManager.GetString("APPLICATION_CLOSE_WARNING", "en-US");
            }
        }
        public static String EXPORT_COMPLETED_SUCCESSFULLY
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_COMPLETED_SUCCESSFULLY", "en-US");
            }
        }
        public static String UNABLE_TO_EXPORT_FILES
        {
            get
            {
                return ResourceStrManager.GetString("UNABLE_TO_EXPORT_FILES", "en-US");
            }
        }
        public static String STOP_CURRENT_EXPORT_PROCESS
        {
            get
            {
                return ResourceStrManager.GetString("STOP_CURRENT_EXPORT_PROCESS", "en-US");
            }
        }
        public static String EXPORT_REPORT_SAVED_SUCCESSFULLY
        {
            get
            {
                return ResourceStrManager.GetString("EXPORT_REPORT_SAVED_SUCCESSFULLY", "en-US");
            }
        }
        public static String STOPPED
        {
            get
            {
                return ResourceStrManager.GetString("STOPPED", "en-US");
            }
        }
        /// <summary>
        /// Returns the stored text only; it does not check free space itself.
        /// </summary>
        public static String DISK_FULL_ERROR
        {
            get
            {
                return ResourceStrManager.GetString("DISK_FULL_ERROR", "en-US");
            }
        }
        public static String FOLDER_ALREADY_ADDED
        {
            get
            {
                return ResourceStrManager.GetString("FOLDER_ALREADY_ADDED", "en-US");
            }
        }
        public static String DEMO_VERSION_LIMITATION_WARNING
        {
            get
            {
                return ResourceStrManager.GetString("DEMO_VERSION_LIMITATION_WARNING", "en-US");
            }
        }
        public static String ADD_FOLDER_HAVING_MSG_FILES
        {
            get
            {
                return ResourceStrManager.GetString("ADD_FOLDER_HAVING_MSG_FILES", "en-US");
            }
        }
        public static String REQUIRED_FREE_SPACE_IS_NOT_AVAILABLE
        {
            get
            {
                return ResourceStrManager.GetString("REQUIRED_FREE_SPACE_IS_NOT_AVAILABLE", "en-US");
            }
        }
        /// <summary>
        /// This is a file name like WRITER_XML_NAME and READER_XML_NAME, looked up the same way,
        /// with no path attached.
        /// </summary>
        public static String USERMANAGEMENT_XML_NAME
        {
            get
            {
                return ResourceStrManager.GetString("USERMANAGEMENT_XML_NAME", "en-US");
            }
        }
        public static String MSG_INVALID_ADMINID
        {
            get
            {
                return ResourceStrManager.GetString("MSG_INVALID_ADMINID", "en-US");
            }
        }
        public static String MSG_INVALID_PASSWORD
        {
            get
            {
                return ResourceStrManager.GetString("MSG_INVALID_PASSWORD", "en-US");
            }
        }
        /// <summary>
        /// The key is the literal "MSG_LOGIN_SCUCCESS", exactly as written; renaming the property
        /// does not affect the lookup, but changing the string makes it look up a different key.
        /// </summary>
        public static String MSG_LOGIN_SCUCCESS
        {
            get
            {
                return ResourceStrManager.GetString("MSG_LOGIN_SCUCCESS", "en-US");
            }
        }
        public static String MSG_LOGIN_FAILED
        {
            get
            {
                return ResourceStrManager.GetString("MSG_LOGIN_FAILED", "en-US");
            }
        }
        /// <summary>
        /// Key strings are passed through unchanged, so a long name like this one must match the
        /// resource entry character for character.
        /// </summary>
        public static String CLOUD_CREDENTIAL_REMOVE_DUPLICATEITEMS_CSV_MSG
        {
            get
            {
                return ResourceStrManager.GetString("CLOUD_CREDENTIAL_REMOVE_DUPLICATEITEMS_CSV_MSG", "en-US");
            }
        }
        public static String MSG_SELECT_PROPER_CSV
        {
            get
            {
                return ResourceStrManager.GetString("MSG_SELECT_PROPER_CSV", "en-US");
            }
        }
        /// <summary>
        /// New entries follow this shape: a getter-only static String property returning
        /// ResourceStrManager.GetString(key, "en-US"), with the key spelled as in the resource
        /// data.
        /// </summary>
        public static String INVALID_FILETYPELIST_MSG
        {
            get
            {
                return ResourceStrManager.GetString("INVALID_FILETYPELIST_MSG", "en-US");
            }
        }
    }
}
