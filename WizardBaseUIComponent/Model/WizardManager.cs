/*
 * Drives one mailbox conversion: it sets up a reader for the source file and a writer for the
 * output format, then starts a scan whose events carry folders and items from the reader into the
 * writer. Folder events fill a shared dictionary keyed by folder id, and item events use it to
 * pick the target folder before writing. Each item written adds to per-type counters and a byte
 * total. Folder completion events append a row to a per-run CSV report, and write failures go to a
 * second CSV that is opened only when the first failure arrives. Progress, counts, status and the
 * final size go out through the public events, and a pause flag set by a stop request or a
 * full-drive prompt decides whether the run's closing steps happen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TORTEZA;
using log4net;
using SysFramework;
using SysFramework.Tools;
using TORTEZA.SysMessagingItems;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using WizardBaseUIComponent.Classes;

namespace WizardBaseUIComponent.Model
{
    /// <summary>
    /// Each instance owns one reader manager and one writer manager, and keeps the counters,
    /// reports and folder map for the run started through StartMigration.
    /// </summary>
    public class WizardManager
    {

        #region Variable Declaration

        #region Delegates
        /// <summary>
        /// The string argument carries the current source file path, as the percentage handler
        /// passes m_CurrentFilePath, and the long is whole seconds elapsed on the run stopwatch.
        /// </summary>
        public delegate void UpdatePercentageDel(int p_Percentage, string p_UserID, long p_TimeInSeconds);
        /// <summary>
        /// Raised once per written item with that item type's running total and a display label
        /// such as "Mails" or "Contacts", plus the source path and elapsed whole seconds.
        /// </summary>
        public delegate void UpdateCountDelegate(int p_MailCount, string p_ItemColName,string p_UserID,long p_TimeInSeconds);
        /// <summary>
        /// Raised when a run ends without a pause, with the source path, elapsed whole seconds and
        /// the exported size in megabytes from GetFileSize.
        /// </summary>
        public delegate void UpdateFileRecord(string p_strFilePath, long p_TimeInSeconds, float p_SizeInMB);
        /// <summary>
        /// Raised with an in-progress status and size 0 when the scan starts, and with a stopped
        /// status and the exported size when StopReader runs.
        /// </summary>
        public delegate void UpdateStatus(string p_strFilePath, string p_strStatus, float p_SizeInMB);
         #region Events
        public event UpdatePercentageDel eUpdatePercentage;
        public event UpdateCountDelegate eUpdateCount;
        public event UpdateFileRecord eUpdateFileRecord;
        public event UpdateStatus eUpdateStatus;
        #endregion
        #endregion

        private string CLASS_NAME = "WizardManager";

        // initialize log4net
        public static readonly ILog m_objLogFile = log4net.LogManager.GetLogger("WizardManager");

        /// <summary>
        /// Both managers are created in each constructor so that their events can be hooked before
        /// any run starts.
        /// </summary>
        private WizardReaderManager m_objReaderMgr = null;
        private WizardWriterManager m_objWriterMgr = null;

        private Reader m_ReaderType;
        private Writer m_WriterType;
        /// <summary>
        /// Maps a folder id string to the Folder first reported with that id; filled by the
        /// folder-found handler and read by the item and folder-completion handlers to find the
        /// target folder.
        /// </summary>
        Dictionary<string, TORTEZA.SysMessagingItems.Folder> m_objFolderDictionary = new Dictionary<string, TORTEZA.SysMessagingItems.Folder>();
        private bool m_IsDemoVersion;

        /// <summary>
        /// The five item counters run for the whole run and are never reset in this class;
        /// distribution lists are counted in m_iContactCnt too.
        /// </summary>
        private int m_iMailCnt = 0;
        private int m_iCalCnt = 0;
        private int m_iContactCnt = 0;
        private int m_iJournalCnt = 0;
        private int m_iTaskCnt = 0;
        /// <summary>
        /// Items written and failures seen since the last folder completion; both return to 0 after
        /// each folder report row is written.
        /// </summary>
        private int m_iFolderExportCount = 0;
        private int m_iFoldFailCount = 0;

        /// <summary>
        /// Sum of the Size of every item the writer accepted; GetFileSize turns it into megabytes.
        /// </summary>
        private long m_lngExportedBytes = 0;
         
        /// <summary>
        /// The folder report is opened at the start of each run, while the fail report stays null
        /// until the first write failure; both are closed in StartMigration's finally block.
        /// </summary>
        private StreamWriter m_objFolderReport = null;
        private StreamWriter m_objExportFailReport = null;
        private Stopwatch m_objStopWatch = null;
        /// <summary>
        /// Set from the source path in InitializeReader; m_strMailboxName is its file-name part and
        /// is used in report names and in trimming folder paths.
        /// </summary>
        private string m_CurrentFilePath = "";
        private string m_strMailboxName = "";
        private ExportThreadParams m_objExpThrdParams = null;

        /// <summary>
        /// Set by StopReader or by a No answer to the full-drive prompt; while true, StartMigration
        /// skips the final size event and the release of reader and writer.
        /// </summary>
        private bool m_IsPause = false;
        private ScanParams m_objScanParams = null;
        private System.Threading.ManualResetEvent m_objCompletedEvent = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Leaves reader type, writer type and demo flag at their default values, so
        /// InitializeReader and InitializeWriter match no branch until those fields are set.
        /// </summary>
        public WizardManager()
        {
            m_objCompletedEvent = new System.Threading.ManualResetEvent(false);

            m_objReaderMgr = new WizardReaderManager();
            RegisterReaderMgrEvents();

            m_objWriterMgr = new WizardWriterManager();
            RegisterWriterMgrEvents();
        }

        /// <summary>
        /// The reader and writer types chosen here decide every branch in InitializeReader,
        /// InitializeWriter, InitializeScanParams and the full-drive handler.
        /// </summary>
        public WizardManager(Reader p_ReaderType, Writer p_WriterType, bool p_ISDemoVersion)
        {
            m_objCompletedEvent = new System.Threading.ManualResetEvent(false);

            m_ReaderType = p_ReaderType;
            m_WriterType = p_WriterType;
            m_IsDemoVersion = p_ISDemoVersion;
            
            m_objReaderMgr = new WizardReaderManager();
            RegisterReaderMgrEvents();

            m_objWriterMgr = new WizardWriterManager();
            RegisterWriterMgrEvents();
        }
        #endregion


        #region  Event Registration

        /// <summary>
        /// Hooks the four reader events; the item handler can only find a folder that the
        /// folder-found handler has already put into the dictionary, so folders need to be raised
        /// before their items.
        /// </summary>
        private void RegisterReaderMgrEvents()
        {
            string METHOD_NAME = "RegisterReaderMgrEvents";

            try
            {
                m_objReaderMgr.eveFolderCompletion +=
                    new WizardReaderManager.FolderCompletion(m_objReaderMgr_eveFolderCompletion);

                m_objReaderMgr.eveFolderFound +=
                    new WizardReaderManager.FolderFound(m_objReaderMgr_eveFolderFound);

                m_objReaderMgr.eveItemFound +=
                    new WizardReaderManager.ItemFound(m_objReaderMgr_eveItemFound);

                m_objReaderMgr.eveUpdatePercentage +=
                    new WizardReaderManager.UpdatePercentage(m_objReaderMgr_eveUpdatePercentage);
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }

        }

        /// <summary>
        /// Only two writer events are hooked: write failure, which feeds the fail report, and full
        /// drive, which can set the pause flag.
        /// </summary>
        private void RegisterWriterMgrEvents()
        {
            string METHOD_NAME = "RegisterWriterMgrEvents";

            try
            {
                m_objWriterMgr.eveExportDriveFull +=
                    new WizardWriterManager.ExportDriveFull(m_objWriterMgr_eveExportDriveFull);
                m_objWriterMgr.eveExportFailure +=
                    new WizardWriterManager.ExportFailure(m_objWriterMgr_eveExportFailure);
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }
        }


        #endregion

        #region Public Method

        /// <summary>
        /// Takes an object so it can be passed as a thread start routine; the argument must be an
        /// ExportThreadParams, and any other type throws at the cast, which is caught and logged.
        /// </summary>
        public void StartMigration(object p_objParams)
        {
            string METHOD_NAME = "StartMigration";
            float fltFileSize = 0;

            try
            {
                m_objExpThrdParams = (ExportThreadParams)p_objParams;

                // The stopwatch starts before setup, so every elapsed time reported covers reader
                // and writer creation as well as the scan.
                m_objStopWatch = new Stopwatch();
                m_objStopWatch.Start();

                if (m_objExpThrdParams == null)
                {
                    return;
                }

                // The reader goes first because it sets m_CurrentFilePath and m_strMailboxName,
                // which the folder report name and all progress events use.
                if (InitializeReader() == false)
                {
                    m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": Unable to Create reader object.");
                    return;
                }

                if (InitializeWriter() == false)
                {
                    m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": Unable to Create writer object.");
                    // The reader is already open when writer creation fails, so it is released
                    // here before returning.
                    m_objReaderMgr.ReleaseReader();
                    return;
                }

                // The report file is opened before the scan, so folder completion rows can be
                // written as soon as they arrive.
                CreateFolderReport();

                if (eUpdateStatus != null)
                {
                    eUpdateStatus(m_CurrentFilePath, ResourceFile.INPROGRESS, 0);
                }

                if (m_objReaderMgr != null)
                {
                    // GetParams and its attach filter are built here, but InitializeScanParams
                    // replaces m_objGetParams with a new GetParams, so the attach filter set on
                    // this line does not reach StartScan.
                    m_objScanParams = new ScanParams();
                    m_objScanParams.m_objGetParams = new GetParams();
                    m_objScanParams.m_objGetParams.AttachFilter = new AttachFilterOptions();
                    m_objScanParams.m_blIsDemoVersion = m_IsDemoVersion;
                    InitializeScanParams(ref m_objScanParams);
                    // Handlers for folders, items and progress run from the reader while this call
                    // is active; the steps below run once it returns.
                    m_objReaderMgr.StartScan(m_objScanParams);
                }

                // A stop request or a No at the full-drive prompt sets m_IsPause, and then this
                // block is skipped: no final file record event and no release of reader or writer
                // here.
                if (m_IsPause == false)
                {
                    fltFileSize = GetFileSize(m_CurrentFilePath);
                    // Integer division gives whole seconds, so 2999 ms reports 2.
                    long Runtime = m_objStopWatch.ElapsedMilliseconds / 1000;
                    m_objStopWatch.Stop();
                    updateFinalProgressbar(m_CurrentFilePath, Runtime, fltFileSize);
                    m_objReaderMgr.ReleaseReader();
                    m_objWriterMgr.ReleaseWriter();
                }


            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }
            finally
            {
                // The finally block runs on every path, including the early returns, so whichever
                // report is open is closed even when setup fails.
                if (m_objFolderReport != null)
                {
                    m_objFolderReport.Close();
                }

                if (m_objExportFailReport != null)
                {
                    m_objExportFailReport.Close();
                }

            }


        }

        /// <summary>
        /// Picks the scan type and filter settings from the reader type; for any reader type other
        /// than the two handled, the fresh GetParams is left with an empty FilterOption and no scan
        /// type is set.
        /// </summary>
        private void InitializeScanParams(ref ScanParams p_objScanParams)
        {
            string METHOD_NAME = "InitializeScanParams";

            try
            {
                p_objScanParams.m_objGetParams = new GetParams();
                p_objScanParams.m_objGetParams.ObjectFilter = new FilterOption();

                if (m_ReaderType == Reader.NSF)
                {
                    p_objScanParams.m_objScanType = ScanType.MAILS_SCAN;
                }
                else if (m_ReaderType == Reader.MSG)
                {
                    p_objScanParams.m_objScanType = ScanType.MAILS_SCAN;
                    // The date range and its on/off flag come from the user's filter options, and
                    // only in the MSG branch.
                    p_objScanParams.m_objGetParams.ObjectFilter.bIsEmailFilter = m_objExpThrdParams.FilterOptions.EmailDateFilter;
                    p_objScanParams.m_objGetParams.ObjectFilter.ObjDateMailFrom = m_objExpThrdParams.FilterOptions.EmailFrom;
                    p_objScanParams.m_objGetParams.ObjectFilter.ObjDateMailTo = m_objExpThrdParams.FilterOptions.EmailTo;

                    // The demo limit object is created only for MSG; the NSF branch leaves
                    // demolimit as it was.
                    p_objScanParams.demolimit = new ItemDownloadlimit();
                    p_objScanParams.demolimit.Maildemolimit = 25;
                }

            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }
        }

        /// <summary>
        /// Builds the reader's create parameters and returns true only when the reader manager
        /// accepts them; any exception is logged and gives false.
        /// </summary>
        private bool InitializeReader()
        {
            string METHOD_NAME = "InitializeReader";
            bool isInitializeReader = false;
            CreateParam objParam = null;

            String strSourcePath = "";
            object[] objReaderParam = new object[2];

            try
            {
                if (m_ReaderType == Reader.NSF)
                {
                    // A selected server mailbox gets a parameter built with the server name and
                    // password, while a local file gets the default parameter.
                    if (m_objExpThrdParams.m_ISDominoMailBoxSelected)
                    {
                        strSourcePath = m_objExpThrdParams.SourceFilePath;
                        objParam = new NSFCreateParam(true, m_objExpThrdParams.DominoServerName, m_objExpThrdParams.DominoClientPassword);
                    }
                    else
                    {
                        strSourcePath = m_objExpThrdParams.SourceFilePath;

                        objParam = new NSFCreateParam();
                        // The password is copied only when it is non-empty, so an empty one leaves
                        // NSFCreateParam's own value in place.
                        if (string.IsNullOrEmpty(m_objExpThrdParams.DominoClientPassword) == false)
                        {
                            ((NSFCreateParam)objParam).DominoClientPassword = m_objExpThrdParams.DominoClientPassword;
                        }
                    }

                    // The second slot of the reader parameter array holds this fixed string, the
                    // same for both reader types.
                    objReaderParam[1] = "{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}";

                }
                else if (m_ReaderType == Reader.MSG)
                {
                    strSourcePath = m_objExpThrdParams.SourceFilePath;
                    objParam = new CreateParam();
                    objReaderParam[1] = "{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}";
                }

                m_CurrentFilePath = strSourcePath;

                m_strMailboxName = Path.GetFileName(m_CurrentFilePath);
                
                // For a reader type matching neither branch, objParam is still null, so this line
                // throws, the exception is caught, and the method returns false.
                objParam.m_strSourcePath = strSourcePath;
                // The reader's destination is a temp folder beside the running assembly, created
                // if it is missing.
                objParam.m_strDestinationPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\" + ResourceFile.TEMP_FOLDER_NAME;
                objParam.m_IsDemoVersion = m_IsDemoVersion;
                if (Directory.Exists(objParam.m_strDestinationPath) == false)
                {
                    Directory.CreateDirectory(objParam.m_strDestinationPath);
                }
                
                objReaderParam[0] = objParam;

                if (m_objReaderMgr.InitializeReader(objReaderParam, m_ReaderType.ToString()))
                {
                    isInitializeReader = true;
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }

            return isInitializeReader;
        }

        /// <summary>
        /// Builds the output path and size limit for the chosen writer type and returns true when
        /// GetWriter succeeds; exceptions are logged and give false.
        /// </summary>
        private bool InitializeWriter()
        {
            string METHOD_NAME = "InitializeWriter";
            bool isWriterInitialize = false;

            CreateWriterParams objParam = null;
            object[] objWriterParam = null;
            string strTempPath = "";
            string localOutLook = "";

            try
            {

                objWriterParam = new object[1];
                objParam = new CreateWriterParams();

                // Shared by all three branches as the suffix counter for making a unique output
                // name.
                int filecnt = 1;
                if (m_WriterType == Writer.PST)
                {
                    strTempPath = m_objExpThrdParams.DestFolderPath + "\\" + Path.GetFileNameWithoutExtension(m_objExpThrdParams.SourceFilePath) + ".pst";
                    // The loop keeps the first free name: with source box.nsf it tries box.pst,
                    // then box(1).pst, box(2).pst and so on, since filecnt is read before it is
                    // incremented.
                    while (File.Exists(strTempPath))
                    {
                        strTempPath = m_objExpThrdParams.DestFolderPath + "\\" + Path.GetFileNameWithoutExtension(m_objExpThrdParams.SourceFilePath) + "(" + filecnt++ + ").pst";
                    }
                    
                    objParam.p_strPath = strTempPath;
                    objParam.objMode = TORTEZA.Writer.SysWriterCommon.Mode.EXPORT;
                    
                    // When splitting is on, the limit is taken from the user's value; the 1024L
                    // factors make the multiplication run in long, so the result does not wrap.
                    if (m_objExpThrdParams.FilterOptions.ISSplitPST)
                    {
                        if (m_objExpThrdParams.FilterOptions.SplitType == "MB")
                        {
                            // With SplitType "MB" and Splitlimit 2, the limit is 2 * 1024 * 1024 =
                            // 2097152 bytes.
                            objParam.SizeLimit = m_objExpThrdParams.FilterOptions.Splitlimit * 1024L * 1024L;
                        }
                        else
                        {
                            // Any SplitType other than "MB" is treated as gigabytes: Splitlimit 2
                            // gives 2147483648 bytes.
                            objParam.SizeLimit = m_objExpThrdParams.FilterOptions.Splitlimit * 1024L * 1024L * 1024L;
                        }
                    }
                    else if (!string.IsNullOrEmpty(localOutLook))
                    {
                        switch (localOutLook)
                        {
                            case "11.0": // Outlook 2003
                            case "12.0": // Outlook 2007
                                objParam.SizeLimit = 18L * 1024L * 1024L * 1024L; // 18 GB
                                break;

                            case "14.0": // Outlook 2010
                            case "15.0": // Outlook 2013
                            case "16.0": // Outlook 2016
                                objParam.SizeLimit = 45L * 1024L * 1024L * 1024L; // 45 GB
                                break;
                            default:
                                objParam.SizeLimit = 50L * 1024L * 1024L * 1024L; // 50 GB
                                break;
                        }
                    }
                    else
                    {
                        
                        objParam.SizeLimit = 50L * 1024L * 1024L * 1024L; // 50 GB
                    }
                    objWriterParam[0] = objParam;
                }
                else if (m_WriterType == Writer.NSF)
                {
                    // NSF output follows the same suffix scheme as PST, with an .nsf extension.
                    strTempPath = m_objExpThrdParams.DestFolderPath + "\\" + Path.GetFileNameWithoutExtension(m_objExpThrdParams.SourceFilePath) + ".nsf";
                    while (File.Exists(strTempPath))
                    {
                        strTempPath = m_objExpThrdParams.DestFolderPath + "\\" + Path.GetFileNameWithoutExtension(m_objExpThrdParams.SourceFilePath) + "(" + filecnt++ + ").nsf";
                    }

                    objParam.p_strPath = strTempPath;
                    objParam.objMode = TORTEZA.Writer.SysWriterCommon.Mode.EXPORT;
                    // 60 * 1024^3 = 64424509440 bytes.
                    objParam.SizeLimit = 60L * 1024L * 1024L * 1024L;
                    objParam.IsHtml = true;
                    objWriterParam[0] = objParam;
                }
                else if (m_WriterType == Writer.MBOX)
                {
                    // For MBOX the uniqueness check is on a folder named after the source file,
                    // and the .mbox file goes inside that folder.
                    strTempPath = m_objExpThrdParams.DestFolderPath + "\\" + Path.GetFileNameWithoutExtension(m_objExpThrdParams.SourceFilePath);
                    while (Directory.Exists(strTempPath))
                    {
                        strTempPath = m_objExpThrdParams.DestFolderPath + "\\" + Path.GetFileNameWithoutExtension(m_objExpThrdParams.SourceFilePath) + "(" + filecnt++ + ")";
                    }
                    // Example: source box.nsf with a box folder already in place gives
                    // <dest>\box(1)\box.mbox.
                    strTempPath = strTempPath + "\\" + Path.GetFileNameWithoutExtension(m_objExpThrdParams.SourceFilePath) + ".mbox";

                    objParam.p_strPath = strTempPath;
                    objParam.objMode = TORTEZA.Writer.SysWriterCommon.Mode.EXPORT;

                    objWriterParam[0] = objParam;
                }

                // The writer type name is passed as a string; for a writer type matching no
                // branch, slot 0 of the array is still null when passed.
                if (m_objWriterMgr.GetWriter(objWriterParam, m_WriterType.ToString(), ""))
                {
                    isWriterInitialize = true;
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }

            return isWriterInitialize;
        }

        /// <summary>
        /// The folder report goes into the destination folder, or into a reports folder beside the
        /// assembly when no destination is set.
        /// </summary>
        private void CreateFolderReport()
        {
            string METHOD_NAME = "CreateFolderReport";

            string FilePath = "";
            string strFolder = "";
            string strClasspath = "";

            try
            {
                if (!string.IsNullOrEmpty(m_objExpThrdParams.DestFolderPath))
                {
                    strFolder = m_objExpThrdParams.DestFolderPath;
                }
                else
                {
                    strFolder = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\" + ResourceFile.EXPORTREPORT_FOLDER_NAME;
                }
                if (Directory.Exists(strFolder) == false)
                {
                    Directory.CreateDirectory(strFolder);
                }

                FilePath = strFolder + "\\" + m_strMailboxName;

                DateTime objToday = DateTime.Now;
                int year = objToday.Year;
                int month = objToday.Month;
                int day = objToday.Day;

                int hour = objToday.Hour;
                int min = objToday.Minute;
                int sec = objToday.Second;

                // The stem is the mailbox file name plus day-month-year_hour-minute-second, with
                // no zero padding, so reports from different runs of one mailbox only share a name
                // when started in the same second.
                FilePath = FilePath + "_" + day.ToString() + "-" + month.ToString() + "-" + year.ToString() + "_" + hour.ToString() + "-" + min.ToString() + "-" + sec.ToString();

                strClasspath = FilePath;
                strClasspath += "_Report.csv";

                FilePath += ".csv";
                // The StreamWriter path constructor creates the file or overwrites an existing
                // one.
                m_objFolderReport = new StreamWriter(FilePath);
                // The column order here must match the order AddFolderReport writes its values.
                m_objFolderReport.WriteLine("Folder Path, Folder Count, Export Count, Fail Count");
                m_objFolderReport.Flush();
               
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }
        }

        /// <summary>
        /// Uses the same folder and time-stamped stem as the folder report, ending in _Report.csv;
        /// its time is taken at the first failure, so the stamp usually differs from the folder
        /// report's.
        /// </summary>
        private void CreateFailReport()
        {
            string METHOD_NAME = "CreateFailReport";

            string FilePath = "";
            string strFolder = "";
            string strClasspath = "";

            try
            {
                if (!string.IsNullOrEmpty(m_objExpThrdParams.DestFolderPath))
                {
                    strFolder = m_objExpThrdParams.DestFolderPath;
                }
                else
                {
                    strFolder = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\" + ResourceFile.EXPORTREPORT_FOLDER_NAME;
                }
                
                if (Directory.Exists(strFolder) == false)
                {
                    Directory.CreateDirectory(strFolder);
                }

                FilePath = strFolder + "\\" + m_strMailboxName;

                DateTime objToday = DateTime.Now;
                int year = objToday.Year;
                int month = objToday.Month;
                int day = objToday.Day;

                int hour = objToday.Hour;
                int min = objToday.Minute;
                int sec = objToday.Second;

                FilePath = FilePath + "_" + day.ToString() + "-" + month.ToString() + "-" + year.ToString() + "_" + hour.ToString() + "-" + min.ToString() + "-" + sec.ToString();

                strClasspath = FilePath;
                strClasspath += "_Report.csv";

                // Unlike CreateFolderReport, this opens the _Report.csv path built above.
                m_objExportFailReport = new StreamWriter(strClasspath);
                m_objExportFailReport.WriteLine("Folder Path, Subject, Reason");
                m_objExportFailReport.Flush();
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }
        }

        /// <summary>
        /// Writes one failure row when the fail report is open; the caller has already checked that
        /// the folder path is non-empty and the subject is not null.
        /// </summary>
        private void AddFailCount(string p_strFolderPath, string p_Subject, string p_Reason)
        {
            try
            {
                if (m_objExportFailReport != null)
                {
                    // Commas in subject and folder path become underscores so they cannot shift
                    // the CSV columns; the reason is written as given.
                    p_Subject = p_Subject.Replace(",", "_");
                    p_strFolderPath = p_strFolderPath.Replace(",", "_");
                    m_objExportFailReport.WriteLine(p_strFolderPath + "," + p_Subject + "," + p_Reason);
                    m_objExportFailReport.Flush();
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + " AddFailCount: ", ecp);
            }
        }

        /// <summary>
        /// Fires the final file record event when it has subscribers, with the values
        /// StartMigration passes in.
        /// </summary>
        private void updateFinalProgressbar(string p_strFilePath, long p_Seconds, float p_Size)
        {
            string METHOD_NAME = "updateFinalProgressbar";
            try
            {
                if (eUpdateFileRecord != null)
                {
                    eUpdateFileRecord(p_strFilePath, p_Seconds, p_Size);
                }

            }
            catch (Exception ecp)
            {

                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace: " + ecp.StackTrace);
            }
        }  

        /// <summary>
        /// Returns the exported total, not the size of the file at the given path: the argument is
        /// never read, and the value comes only from m_lngExportedBytes. The result is in
        /// megabytes, matching the SizeInMB delegate parameters.
        /// </summary>
        private float GetFileSize(string p_strFilePath)
        {
            string METHOD_NAME = "GetFileSize";
            long BytesPerMb = 1024 * 1024;
            long WholeMb = 0;
            float RemainingKb = 0;
            float SizeInMb = 0;
            try
            {
                // Example: 5767168 bytes gives WholeMb 5 and a remainder of 524288, which becomes
                // 512 KB and adds 0.5, for 5.5.
                WholeMb = m_lngExportedBytes / BytesPerMb;
                // The division by 1024 is integer division on long, so any part of a kilobyte is
                // dropped before the value turns into float.
                RemainingKb = (m_lngExportedBytes % BytesPerMb) / 1024;
                // Totals under 1 MB keep four decimals: 700000 bytes gives 683 KB, and 683 / 1024
                // rounds to 0.667.
                if (WholeMb != 0)
                {
                    SizeInMb = (float)Math.Round((WholeMb + (RemainingKb / 1024)),2);
                }
                else
                {
                    SizeInMb = (float)Math.Round((WholeMb + (RemainingKb / 1024)),4);
                }

                
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace: " + ecp.StackTrace);
            }

            return SizeInMb;
        }

        #endregion

        #region #Event Reader Handling.

        /// <summary>
        /// Counts a failed item for the current folder's report row and records it in the fail
        /// report, opening that file first if needed.
        /// </summary>
        private void m_objWriterMgr_eveExportFailure(ItemInfo p_objItemInfo)
        {
            string METHOD_NAME = "m_objWriterMgr_eveExportFailure";

            try
            {
                // The count goes up even when the row below is skipped, so the folder report can
                // show more failures than the fail report lists.
                m_iFoldFailCount++;

                if (m_objExportFailReport == null)
                {
                    CreateFailReport();
                }

                // Items with an empty folder path or a null subject are counted but not written to
                // the fail report.
                if (!string.IsNullOrEmpty(p_objItemInfo.FolderPath) && p_objItemInfo.Subject != null)
                {
                    AddFailCount(p_objItemInfo.FolderPath, p_objItemInfo.Subject, "Writing Failed");
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace: " + ecp.StackTrace);
            }
        }

        /// <summary>
        /// Always logs; only the NSF writer asks the user, and a No answer sets m_IsPause, which
        /// makes StartMigration skip its final event and its release of reader and writer.
        /// </summary>
        private void m_objWriterMgr_eveExportDriveFull()
        {
            string METHOD_NAME = "m_objWriterMgr_eveExportDriveFull";

            try
            {
                m_objLogFile.Error("Destination path is full.");

                if (m_WriterType == Writer.NSF)
                {

                    if (SysFramework.Tools.SysUtil.ShowAlert(Common.ProductName, ResourceFile.DISK_FULL_ERROR, Choice.YESNO, IconType.WARNING) == DialogResult.No)
                    {
                        m_IsPause = true;
                    }
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace: " + ecp.StackTrace);
            }
        }

        /// <summary>
        /// Forwards the reader's percentage with the source path and whole seconds elapsed.
        /// </summary>
        private void m_objReaderMgr_eveUpdatePercentage(int p_iPercentage)
        {
            string METHOD_NAME = "m_objReaderMgr_eveUpdatePercentage";

            try
            {
                long Runtime = m_objStopWatch.ElapsedMilliseconds / 1000;
                if (this.eUpdatePercentage != null)
                {
                    this.eUpdatePercentage(p_iPercentage, m_CurrentFilePath, Runtime);
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }
        }

        /// <summary>
        /// Sends each item the reader finds to the writer under its mapped folder, and on success
        /// updates the counters, the byte total and the count event.
        /// </summary>
        private void m_objReaderMgr_eveItemFound(object p_obj)
        {
            string METHOD_NAME = "m_objReaderMgr_eveItemFound";

            // The cast sits before the try, so an exception from it is not logged here but
            // propagates to whatever raised the event.
            GenericMessageItem objGenericMsgItem = (GenericMessageItem)p_obj;
            string ItemType = "";
            Folder objFolder = null;


            TORTEZA.Writer.CreateParams objParams = new TORTEZA.Writer.CreateParams();
            long Runtime = 0;
            try
            {
                // The switch matches the upper-cased full type name, so a type whose name matches
                // no case passes through without being written or counted.
                ItemType = objGenericMsgItem.GetType().ToString().ToUpperInvariant();
              
                switch (ItemType)
                {
                    case "TORTEZA.SYSMESSAGINGITEMS.MAIL":
                        Mail objMail = (Mail)p_obj;
                        // An id missing from the dictionary leaves objFolder null, and that null
                        // is passed to AddItem.
                        if (m_objFolderDictionary.ContainsKey(objMail.m_objMail_ID.m_objFolderID.m_strFolderID))
                        {
                            objFolder = m_objFolderDictionary[objMail.m_objMail_ID.m_objFolderID.m_strFolderID];
                        }

                        objParams.objGenericMsgItem = objMail;
                        // Counters and the byte total move only when AddItem returns true; a false
                        // result changes nothing here, and failures reach the report through the
                        // writer's failure event.
                        if (m_objWriterMgr.m_WriterObj.AddItem(objFolder, objParams))
                        {
                            m_iMailCnt = m_iMailCnt + 1;
                            m_iFolderExportCount++;
                            m_lngExportedBytes = m_lngExportedBytes + objMail.Size;
                            Runtime = m_objStopWatch.ElapsedMilliseconds / 1000;
                            UpdateCount(m_iMailCnt, "Mails", m_CurrentFilePath, Runtime);

                            // The mail's EML file is deleted only after a successful write, so a
                            // failed item leaves it in place.
                            if (File.Exists(objMail.m_strEMLFilePath))
                            {
                                File.Delete(objMail.m_strEMLFilePath);
                            }
                        }
                        break;

                    case "TORTEZA.SYSMESSAGINGITEMS.CONTACTITEM":

                        ContactItem objContact = (ContactItem)p_obj;

                        if (m_objFolderDictionary.ContainsKey(objContact.Contact_ID.m_objFolderID.m_strFolderID))
                        {
                            objFolder = m_objFolderDictionary[objContact.Contact_ID.m_objFolderID.m_strFolderID];
                        }
                        objParams.objGenericMsgItem = objContact;
                        if (m_objWriterMgr.m_WriterObj.AddItem(objFolder, objParams))
                        {
                            m_iContactCnt = m_iContactCnt + 1;
                            m_iFolderExportCount++;
                            m_lngExportedBytes = m_lngExportedBytes + objContact.Size;
                            Runtime = m_objStopWatch.ElapsedMilliseconds / 1000;
                            UpdateCount(m_iContactCnt, "Contacts", m_CurrentFilePath, Runtime);
                        }
                        break;

                    case "TORTEZA.SYSMESSAGINGITEMS.APPOINTMENTITEM":
                        AppointmentItem objAppitem = (AppointmentItem)p_obj;

                        if (m_objFolderDictionary.ContainsKey(objAppitem.Appointment_ID.m_objFolderID.m_strFolderID))
                        {
                            objFolder = m_objFolderDictionary[objAppitem.Appointment_ID.m_objFolderID.m_strFolderID];
                        }
                        objParams.objGenericMsgItem = objAppitem;
                        if (m_objWriterMgr.m_WriterObj.AddItem(objFolder, objParams))
                        {
                            m_iCalCnt = m_iCalCnt + 1;
                            m_iFolderExportCount++;
                            m_lngExportedBytes = m_lngExportedBytes + objAppitem.Size;
                            Runtime = m_objStopWatch.ElapsedMilliseconds / 1000;
                            UpdateCount(m_iCalCnt, "Calendars", m_CurrentFilePath, Runtime);
                        }
                        break;

                    case "TORTEZA.SYSMESSAGINGITEMS.TASKITEM":
                        TaskItem objTaskItem = (TaskItem)p_obj;

                        if (m_objFolderDictionary.ContainsKey(objTaskItem.Task_ID.m_objFolderID.m_strFolderID))
                        {
                            objFolder = m_objFolderDictionary[objTaskItem.Task_ID.m_objFolderID.m_strFolderID];
                        }
                        objParams.objGenericMsgItem = objTaskItem;
                        if (m_objWriterMgr.m_WriterObj.AddItem(objFolder, objParams))
                        {
                            m_iTaskCnt = m_iTaskCnt + 1;
                            m_iFolderExportCount++;
                            m_lngExportedBytes = m_lngExportedBytes + objTaskItem.Size;
                            Runtime = m_objStopWatch.ElapsedMilliseconds / 1000;
                            UpdateCount(m_iTaskCnt, "Tasks", m_CurrentFilePath, Runtime);
                        }
                        break;

                    case "TORTEZA.SYSMESSAGINGITEMS.JOURNALITEM":
                        JournalItem objJournalItem = (JournalItem)p_obj;

                        if (m_objFolderDictionary.ContainsKey(objJournalItem.Journal_ID.m_objFolderID.m_strFolderID))
                        {
                            objFolder = m_objFolderDictionary[objJournalItem.Journal_ID.m_objFolderID.m_strFolderID];
                        }

                        objParams.objGenericMsgItem = objJournalItem;
                        if (m_objWriterMgr.m_WriterObj.AddItem(objFolder, objParams))
                        {
                            m_iJournalCnt = m_iJournalCnt + 1;
                            m_iFolderExportCount++;
                            m_lngExportedBytes = m_lngExportedBytes + objJournalItem.Size;
                            Runtime = m_objStopWatch.ElapsedMilliseconds / 1000;
                            UpdateCount(m_iJournalCnt, "Journals", m_CurrentFilePath, Runtime);
                        }
                        break;

                    // Distribution lists go through the same steps as contacts and add to the
                    // contact counter under the "Contacts" label.
                    case "TORTEZA.SYSMESSAGINGITEMS.DISTLISTITEM":
                        DistListItem objDListItem = (DistListItem)p_obj;
                        if (m_objFolderDictionary.ContainsKey(objDListItem.DistList_ID.m_objFolderID.m_strFolderID))
                        {
                            objFolder = m_objFolderDictionary[objDListItem.DistList_ID.m_objFolderID.m_strFolderID];
                        }
                        objParams.objGenericMsgItem = objDListItem;
                        if (m_objWriterMgr.m_WriterObj.AddItem(objFolder, objParams))
                        {
                            m_iContactCnt = m_iContactCnt + 1;
                            m_iFolderExportCount++;
                            m_lngExportedBytes = m_lngExportedBytes + objDListItem.Size;
                            Runtime = m_objStopWatch.ElapsedMilliseconds / 1000;
                            UpdateCount(m_iContactCnt, "Contacts", m_CurrentFilePath, Runtime);
                        }
                        break;

                        // Notes are matched and dropped: they are neither written nor counted.
                        case "TORTEZA.SYSMESSAGINGITEMS.NOTEITEM":
                        break;
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);

            }
        }

        /// <summary>
        /// Stops the reader and reports a stopped status with the size exported so far.
        /// </summary>
        public void StopReader()
        {
            string METHOD_NAME = "StopReader";
            float fltFileSize = 0;
            try
            {

                if (m_objReaderMgr != null)
                {
                    m_objReaderMgr.StopReader();
                    // Setting the pause flag makes StartMigration skip its closing steps once the
                    // scan call returns.
                    m_IsPause=true;
                    if (eUpdateStatus != null)
                    {
                        fltFileSize = GetFileSize(m_CurrentFilePath);
                        eUpdateStatus(m_CurrentFilePath, ResourceFile.STOPPED, fltFileSize);
                    }

                }
            }
            catch (Exception ecp)
            {

                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);

            }

        }


        /// <summary>
        /// Forwards a count update to subscribers; the first argument is the running total for
        /// whichever item type is passed, not only mail.
        /// </summary>
        private void UpdateCount(int p_MailCount, string p_ItemColName,string p_CurrentFilePath,long p_TimeInSeconds)
        {
            string METHOD_NAME = "UpdateCount";

            try
            {
                if (eUpdateCount != null)
                {
                    eUpdateCount(p_MailCount, p_ItemColName,p_CurrentFilePath,p_TimeInSeconds);
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace: " + ecp.StackTrace);
            }
        }

        /// <summary>
        /// Records a found folder in the dictionary and creates it in the writer, trimming the
        /// mailbox prefix from its path first when hierarchy is not kept.
        /// </summary>
        private void m_objReaderMgr_eveFolderFound(object p_obj)
        {
            string METHOD_NAME = "m_objReaderMgr_eveFolderFound";
            Folder objFolder = null;


            try
            {
                objFolder = (Folder)p_obj;
                if (m_objExpThrdParams.IsMaintainFolderHierarchy == false)
                {
                    string Name = "\\\\" + m_strMailboxName;
                    // The literal gives two backslashes before the mailbox name: for mailbox
                    // box.nsf, a path of \\box.nsf\Inbox loses its first 9 characters and becomes
                    // \Inbox; a shorter path throws, and the folder is neither mapped nor added.
                    objFolder.m_folderPath = objFolder.m_folderPath.Substring(Name.Length);
                }
                
                // Only the first Folder per id is kept, so the trimmed path stored here is the one
                // item handlers and folder reports use.
                if (!m_objFolderDictionary.ContainsKey(objFolder.m_objFolderID.m_strFolderID))
                {
                    m_objFolderDictionary.Add(objFolder.m_objFolderID.m_strFolderID, objFolder);
                }

                // AddFolder is called even for an id already in the dictionary.
                if (m_objWriterMgr.m_WriterObj != null)
                {
                    m_objWriterMgr.m_WriterObj.AddFolder(objFolder);
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }
        }

        /// <summary>
        /// Writes the folder's report row with the reader's item count and this folder's export and
        /// fail counts, then resets those two counters.
        /// </summary>
        private void m_objReaderMgr_eveFolderCompletion(object p_obj)
        {
            string METHOD_NAME = "m_objReaderMgr_eveFolderCompletion";

            FolderID objFolderID = null;
            Folder objFolder = null;
            // The 'as' cast yields null for any other type, and the next line then throws inside
            // the try, where the exception is logged.
            ClsFolderCompletion objFoldComp = p_obj as ClsFolderCompletion;

            try
            {
                objFolderID = (FolderID)objFoldComp.m_objFolderID;

                if (m_objFolderDictionary.ContainsKey(objFolderID.m_strFolderID))
                {
                    objFolder = m_objFolderDictionary[objFolderID.m_strFolderID];
                }

                // If the folder id was never mapped, objFolder is null and this line throws, so
                // the reset below is skipped and the counts are carried into the next folder's
                // row.
                AddFolderReport(objFolder.m_folderPath, objFoldComp.m_uiFolderItemsCnt.ToString(), m_iFolderExportCount.ToString(), m_iFoldFailCount.ToString());
                m_iFoldFailCount = 0;
                m_iFolderExportCount = 0;
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }
        }

        /// <summary>
        /// Appends one row to the folder report when it is open; values are written in the column
        /// order of the header from CreateFolderReport.
        /// </summary>
        private void AddFolderReport(string p_strFolderPath, string p_strFolderCount, string p_strExportCount, string p_strFailCount)
        {
            string METHOD_NAME = "AddFolderReport";

            try
            {
                // Trailing backslashes are removed so \Inbox\ is written as \Inbox, and commas
                // become underscores to keep the row at four columns.
                p_strFolderPath = p_strFolderPath.TrimEnd(new char[] {'\\'});
                p_strFolderPath = p_strFolderPath.Replace(",", "_");
                if (m_objFolderReport != null)
                {
                    m_objFolderReport.WriteLine(p_strFolderPath + "," + p_strFolderCount + "," + p_strExportCount + "," + p_strFailCount);
                    m_objFolderReport.Flush();
                }
            }
            catch (Exception ecp)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ecp.Message);
                m_objLogFile.Error("Stack Trace : " + ecp.StackTrace);
            }
        }
       
        #endregion
    }
}
