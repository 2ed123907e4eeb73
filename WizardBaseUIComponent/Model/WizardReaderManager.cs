/*
 * Loads a mail-store reader chosen by name, relays what it reports, and drives its scan, stop,
 * reset and save/restore actions. GetClassNameFromReaderXMLFile looks up the reader's DLL and
 * class in an encrypted XML file beside the executing assembly. InitializeReader asks
 * ReaderManager to build the reader and then subscribes to its events. Mail, task, journal,
 * distribution list, contact and appointment events all come out through the single eveItemFound
 * event; folders, progress and folder completion have their own events. The other actions do
 * nothing until InitializeReader has stored a reader, and most failures are logged rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using log4net;
using TORTEZA.ReaderManager;
using TORTEZA.Reader.Reader2;
using TORTEZA.Reader;
using TORTEZA.SysMessagingItems;
using TORTEZA.MailExaminerCommon;
using System.Xml;

namespace WizardBaseUIComponent.Model
{
    /// <summary>
    /// Holds at most one reader at a time; a later successful InitializeReader replaces the stored
    /// reader.
    /// </summary>
    class WizardReaderManager
    {
        #region Declaration
        /// <summary>
        /// Every item delegate takes a plain object, so one subscriber can receive items of any
        /// kind and tell them apart by their runtime type.
        /// </summary>
        public delegate void FolderCompletion(object p_obj);
        public delegate void ItemFound(object p_obj);
        public delegate void FolderFound(object p_obj);
        public delegate void UpdatePercentage(int p_iPercentage);
        public event ItemFound eveItemFound;
        public event FolderFound eveFolderFound;
        public event UpdatePercentage eveUpdatePercentage;
        public event FolderCompletion eveFolderCompletion;
        /// <summary>
        /// Prefixes each log entry so it names the class and the method that failed.
        /// </summary>
        string CLASS_NAME;
        #endregion

        #region Constructor
        public WizardReaderManager()
        {
            CLASS_NAME = "WizardReaderManager";
            // Starting empty makes the first SerializeReader call choose a new file path.
            m_SerializeFilePath = "";
        }
        #endregion

        #region Data
        /// <summary>
        /// Static, so every instance writes to the same logger.
        /// </summary>
        public static log4net.ILog m_objLogFile = LogManager.GetLogger("WizardReaderManager");
        /// <summary>
        /// Null until InitializeReader succeeds; each action checks it and silently does nothing
        /// while it is null.
        /// </summary>
        IReader2 m_Reader2Obj = null;
        string m_SerializeFilePath = null;
        #endregion

        #region Action: Initialize,GetClassNameFromReaderXMLFile
        /// <summary>
        /// Returns true only when the factory returns a non-null object that casts to IReader2;
        /// p_ObjArr is passed to the factory unchanged.
        /// </summary>
        internal bool InitializeReader(object[] p_ObjArr,string p_ReaderName)
        {
            string MethodName = "InitializeReader";
            string p_dllpath = "";
            string p_classname = "";
            string p_dllName = "";
            bool blnSuccess = false;
            ReaderManager objReaderManager = null;
            try
            {
                objReaderManager = new ReaderManager();

                // An unknown reader name leaves both values empty, so the path built below ends in
                // the directory separator alone.
                GetClassNameFromReaderXMLFile(p_ReaderName, out p_classname, out p_dllName);
                // For an assembly in directory D and a DLL name R.dll, this gives D\R.dll, so
                // reader DLLs must sit next to this assembly.
                p_dllpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\" + p_dllName;

                // If the cast throws, the exception is logged, false is returned and the
                // previously stored reader is kept; if the factory returns null, the stored reader
                // becomes null.
                m_Reader2Obj = (IReader2)(objReaderManager.GetReader(p_dllpath, p_classname, p_ObjArr));
                if (m_Reader2Obj != null)
                {
                    // Events are hooked only after the reader has been created, so a failed load
                    // leaves no subscriptions behind.
                    RegisterReaderEvents(m_Reader2Obj);
                    blnSuccess = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
            return blnSuccess;
        }

        /// <summary>
        /// Both outputs are set to empty first, so a missing file, an empty decryption result, no
        /// match or any exception all return empty strings. A node matches only if it has the name,
        /// DLL and class name attributes and its name attribute equals p_ReaderName, ignoring case.
        /// </summary>
        private void GetClassNameFromReaderXMLFile(string p_ReaderName, out string p_FactoryClassName, out string p_DllName)
        {
            string MethodName = "GetClassNameFromReaderXMLFile";
            p_FactoryClassName = "";
            p_DllName = "";
            FileProtection objFileProtection = null;
            XmlDocument doc = null;
            try
            {
                // The reader list is read from the XML subfolder of the executing assembly's
                // directory.
                string p_ReaderXmlFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\XML\" + ResourceFile.READER_XML_NAME;
                if (File.Exists(p_ReaderXmlFilePath) == true)
                {
                    objFileProtection = new FileProtection();
                    string strDecryptedXml = objFileProtection.DecryptXMLFile(p_ReaderXmlFilePath);
                    if (!string.IsNullOrEmpty(strDecryptedXml))
                    {
                        doc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external DTDs or entities
                        // referenced by the decrypted text.
                        doc.XmlResolver = null;
                        doc.LoadXml(strDecryptedXml);
                        // GetElementsByTagName matches the tag name exactly, with case; the
                        // lower-case comparison below is an extra check on the same name.
                        XmlNodeList xLstReaderNodes = doc.GetElementsByTagName(ResourceFile.READER_XML_TAG_NAME);
                        foreach (XmlNode node in xLstReaderNodes)
                        {
                            if (node != null)
                            {
                       // A node missing any one of the three attributes is skipped rather than
                       // failing the lookup. For example, the name "PST" matches a node whose name
                       // attribute is "pst".
                       if ((node.Name.ToLower() == ResourceFile.READER_XML_TAG_NAME.ToLower()) && 
                                    (node.Attributes[RdrWriXMlAttributes.Name] != null) && 
                                    (node.Attributes[RdrWriXMlAttributes.Dll] != null) && 
                                    (node.Attributes[RdrWriXMlAttributes.ClassName] != null) && 
                                    (node.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_ReaderName.ToLower()))
                                {
                                    p_FactoryClassName = node.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                    p_DllName = node.Attributes[RdrWriXMlAttributes.Dll].Value;
                                    // The first matching node wins; later entries with the same
                                    // name are ignored.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        #endregion

        #region Events(Registration)
        /// <summary>
        /// Removing each handler before adding it means that calling this twice for the same reader
        /// still leaves one subscription per event, because removing a delegate matches on target
        /// and method.
        /// </summary>
        private void RegisterReaderEvents(IReader2 p_objReader)
        {
            string MethodName = "RegisterReaderEvents";
            try
            {
                p_objReader.eGetMailbox -= new MailboxFound(p_objReader_eGetMailbox);
                p_objReader.eGetMailbox += new MailboxFound(p_objReader_eGetMailbox);
                p_objReader.eGetFolder -= new TORTEZA.Reader.FolderFound(p_objReader_eGetFolder);
                p_objReader.eGetFolder += new TORTEZA.Reader.FolderFound(p_objReader_eGetFolder);
                p_objReader.eGetMail -= new MailFound(p_objReader_eGetMail);
                p_objReader.eGetMail += new MailFound(p_objReader_eGetMail);
                p_objReader.eventTaskFound -= new TaskFound(p_objReader_eventTaskFound);
                p_objReader.eventTaskFound += new TaskFound(p_objReader_eventTaskFound);
                p_objReader.eventJournalFound -= new JournalFound(p_objReader_eventJournalFound);
                p_objReader.eventJournalFound += new JournalFound(p_objReader_eventJournalFound);
                p_objReader.eventDistListFound -= new DistributionListFound(p_objReader_eventDistListFound);
                p_objReader.eventDistListFound += new DistributionListFound(p_objReader_eventDistListFound);
                p_objReader.eventContactFound -= new ContactFound(p_objReader_eventContactFound);
                p_objReader.eventContactFound += new ContactFound(p_objReader_eventContactFound);
                p_objReader.eventCalendarFound -= new CalendarFound(p_objReader_eventCalendarFound);
                p_objReader.eventCalendarFound += new CalendarFound(p_objReader_eventCalendarFound);          
                p_objReader.eGetPercentage -= new TORTEZA.Reader.UpdatePercentage(p_objReader_eGetPercentage);
                p_objReader.eGetPercentage += new TORTEZA.Reader.UpdatePercentage(p_objReader_eGetPercentage);
                p_objReader.eFolderItemsCompletion -= new FolderItemsCompletion(p_objReader_eFolderItemsCompletion);
                p_objReader.eFolderItemsCompletion += new FolderItemsCompletion(p_objReader_eFolderItemsCompletion);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        private void p_objReader_eveCalendarEntry(object p_objCalendar)
        {
            if (eveItemFound != null)
            {
                eveItemFound(p_objCalendar);
            }
        }

        private void p_objReader_eGetMailbox(object p_obj)
        {
        }

        /// <summary>
        /// Exceptions thrown by subscribers are logged here, so they do not reach the reader that
        /// raised the completion.
        /// </summary>
        private void p_objReader_eFolderItemsCompletion(ClsFolderCompletion p_ClsFolderCompletion)
        {
            string MethodName = "p_objReader_eFolderItemsCompletion";
            try
            {
                if (eveFolderCompletion != null)
                    eveFolderCompletion(p_ClsFolderCompletion);
            }
            catch(Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Appointments, contacts, distribution lists, journals and tasks are all forwarded through
        /// eveItemFound with no marker of their kind.
        /// </summary>
        private void p_objReader_eventCalendarFound(AppointmentItem p_objAppointment)
        {
            if (eveItemFound != null)
            {
                eveItemFound(p_objAppointment);
            }
        }

        /// <summary>
        /// Forwards the value unchanged; this class does not check its range.
        /// </summary>
        private void p_objReader_eGetPercentage(int p_iPercentage)
        {
            if (eveUpdatePercentage != null)
            {
                eveUpdatePercentage(p_iPercentage);
            }
        }

        private void p_objReader_eventContactFound(ContactItem p_objContact)
        {
            if (eveItemFound != null)
            {
                eveItemFound(p_objContact);
            }
        }

        private void p_objReader_eventDistListFound(DistListItem p_objDistList)
        {
            if (eveItemFound != null)
            {
                eveItemFound(p_objDistList);
            }
        }

        private void p_objReader_eventJournalFound(JournalItem p_objJournal)
        {
            if (eveItemFound != null)
            {
                eveItemFound(p_objJournal);
            }
        }

        private void p_objReader_eventTaskFound(TaskItem p_objTask)
        {
            if (eveItemFound != null)
            {
                eveItemFound(p_objTask);
            }
        }

        /// <summary>
        /// Any exception thrown by an eveItemFound subscriber for a mail item is dropped here
        /// without a log entry.
        /// </summary>
        private void p_objReader_eGetMail(object p_obj)
        {
            try
            {
                
                if (eveItemFound != null)
                {
                    eveItemFound(p_obj);
                }
            }
            catch(Exception)
            { }
        }

        /// <summary>
        /// This handler has no try block, so exceptions thrown by eveFolderFound subscribers go
        /// back to the reader that raised the event.
        /// </summary>
        private void p_objReader_eGetFolder(object p_obj)
        {
            if (eveFolderFound != null)
            {
                eveFolderFound(p_obj);
            }
        }
        #endregion

        #region Actions: StartScan,StopReader,Serialize,DeSerialize,ResetReader,ReleaseReader
        /// <summary>
        /// Exceptions from Scan are logged and not rethrown, so the caller cannot tell a failed
        /// scan from a finished one.
        /// </summary>
        internal void StartScan(ScanParams p_objScanParams)
        {
            string MethodName = "StartScan";
            try
            {
                if (m_Reader2Obj != null)
                    m_Reader2Obj.Scan(p_objScanParams);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Asks the reader to stop its current processing; if no reader is stored, nothing happens.
        /// </summary>
        internal void StopReader()
        {
            string MethodName = "StopReader";
            try
            {
               
                if (m_Reader2Obj != null)
                {
               
                    m_Reader2Obj.StopProcess();
                }
              
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// On the first call it picks a path of the form &lt;assembly dir&gt;\&lt;temp
        /// folder&gt;\&lt;new GUID&gt;.dat and keeps it. Later calls overwrite that same file, and
        /// DeSerializeReader reads it back. The path is chosen even if no reader is stored.
        /// </summary>
        internal void SerializeReader()
        {
            string MethodName = "SerializeReader";
            string p_folderpath = "";
            try
            {
                if (string.IsNullOrEmpty(m_SerializeFilePath))
                {
                    p_folderpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\" + ResourceFile.TEMP_FOLDER_NAME;
                    m_SerializeFilePath = p_folderpath + "\\" + Guid.NewGuid().ToString() + ".dat";
                }
                if (m_Reader2Obj != null)
                {
                    m_Reader2Obj.Serialize(m_SerializeFilePath);

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Uses the path chosen by the last SerializeReader call; if SerializeReader has not run
        /// yet, no path has been chosen.
        /// </summary>
        internal void DeSerializeReader()
        {
            string MethodName = "DeSerializeReader";
            try
            {
                if (m_Reader2Obj != null)
                {
                    m_Reader2Obj.DeSerialize(m_SerializeFilePath);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Calls the reader's Reset; the serialize path and the event subscriptions are kept.
        /// </summary>
        internal void ResetReader()
        {
            string MethodName = "ResetReader";
            try
            {
                if (m_Reader2Obj != null)
                {
                    m_Reader2Obj.Reset();

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Only drops the reference; the event subscriptions made on that reader are not removed
        /// here.
        /// </summary>
        internal void ReleaseReader()
        {
            string MethodName = "ReleaseReader";
            try
            {
                if (m_Reader2Obj != null)
                {
                    // After this, every other action is a silent no-op until InitializeReader
                    // succeeds again.
                    m_Reader2Obj = null;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + MethodName + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        #endregion
    }
}
