/*
 * Finds a writer by target name and optional version in an encrypted XML list stored next to the
 * running assembly, loads it through WriterManager, and keeps it in m_WriterObj until
 * ReleaseWriter is called. GetWriter calls the versioned lookup to get a factory class name and a
 * DLL name, builds the DLL path beside the assembly, and hands both to CreateWriter. CreateWriter
 * gets the instance and hooks its drive-full and failure events to handlers that re-raise them as
 * this class's own events, so callers subscribe here and not on the writer. Every method catches
 * and logs its exceptions instead of throwing, so a failure shows up as false, as empty out values
 * or as a null writer.
 */
using System;
using TORTEZA.MailExaminerCommon;
using log4net;
using System.Xml;
using TORTEZA.Writer;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using TORTEZA.WriterManager;

namespace WizardBaseUIComponent.Model
{
    public class WizardWriterManager
    {
        /// <summary>
        /// Prefix used in every log message written by this class.
        /// </summary>
        string CLASS_NAME = "WizardWriterManager";

        /// <summary>
        /// Instance of log4net class.
        /// Used to create log file to record errors and essential information
        /// based on the log settings.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("WizardWriterManager");

        /// <summary>
        /// Overwritten by each GetWriter call that reaches CreateWriter, even with null when no
        /// writer comes back; ReleaseWriter releases it and sets it back to null.
        /// </summary>
        public IWriter m_WriterObj = null;

        #region Constructor        
        public WizardWriterManager()
        {
        }
        #endregion Constructor

        #region Load Writer
        /// <summary>
        /// Returns true only when an instance came back; an empty p_Version takes the first entry
        /// whose name matches, whatever its version, and p_objParams is passed unchanged to the
        /// writer factory.
        /// </summary>
        public bool GetWriter(object[] p_objParams, string p_TargetType, string p_Version)
        {
            string METHOD_NAME = "GetWriter";
            string strFactoryClassName = null;
            string strDllName = null;
            string strFactoryClassPath = null;
            bool blnisSuccess = false;

            try
            {
                // When nothing matches, both out values stay empty strings, so the path below ends
                // at the assembly folder plus a backslash and CreateWriter's result decides
                // success.
                GetClassNameFromWriterXMLFile(p_TargetType, out strFactoryClassName, out strDllName, p_Version);
                // For example, a Dll attribute of "W.dll" gives "<folder of the executing
                // assembly>\W.dll"; the DLL must sit beside this assembly, not in a subfolder.
                strFactoryClassPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + strDllName;
                m_WriterObj = CreateWriter(strFactoryClassName, strFactoryClassPath, p_objParams);

                if (m_WriterObj != null)
                {
                    blnisSuccess = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }

            return blnisSuccess;
        }

        /// <summary>
        /// Returns null when WriterManager returns none or throws; the exception is only logged.
        /// </summary>
        private IWriter CreateWriter(string p_FactoryClass, string p_DllPath, object[] p_WriterParams)
        {
            string METHOD_NAME = "CreateWriter";
            IWriter objWriter = null;
            WriterManager objWriterMng = null;

            try
            {
                objWriterMng = new WriterManager();

                objWriter = objWriterMng.GetWriter(p_DllPath, p_FactoryClass, p_WriterParams);
                if (objWriter != null)
                {
                    // Removing each handler before adding it leaves at most one copy on the
                    // writer, so each event reaches this class once even if the same instance is
                    // hooked again.
                    objWriter.OnExportDriveFull -= new TORTEZA.Writer.ExportDriveFull(f_objWriter_OnExportDriveFull);
                    objWriter.OnExportDriveFull += new TORTEZA.Writer.ExportDriveFull(f_objWriter_OnExportDriveFull);

                    objWriter.OnExportFailure -= new TORTEZA.Writer.ExportFailure(f_objWriter_OnExportFailure);
                    objWriter.OnExportFailure += new TORTEZA.Writer.ExportFailure(f_objWriter_OnExportFailure);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }

            return objWriter;
        }

        #region Export Failure
        /// <summary>
        /// Raised with the ItemInfo the writer reports for an item it failed to export.
        /// </summary>
        public delegate void ExportFailure(ItemInfo p_objItemInfo);
        public event ExportFailure eveExportFailure;
        /// <summary>
        /// Forwards a writer failure to eveExportFailure; the null check skips the call when nobody
        /// has subscribed.
        /// </summary>
        private void f_objWriter_OnExportFailure(ItemInfo p_objItemInfo)
        {
            string METHOD_NAME = "f_objWriter_OnExportFailure";
            try
            {
                if (eveExportFailure != null)
                {
                    eveExportFailure(p_objItemInfo);
                }
            }
            catch (Exception ex)
            {
                // A subscriber that throws is logged here, and the exception does not travel back
                // into the writer that raised the event.
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        #endregion Export Failure

        #region Export Drive Full
        /// <summary>
        /// Raised when the writer reports that the export drive is full; it carries no arguments.
        /// </summary>
        public delegate void ExportDriveFull();
        public event ExportDriveFull eveExportDriveFull;
        /// <summary>
        /// Forwards the writer's drive-full event to eveExportDriveFull in the same way the failure
        /// handler does.
        /// </summary>
        private void f_objWriter_OnExportDriveFull()
        {
            string METHOD_NAME = "f_objWriter_OnExportDriveFull";
            try
            {
                if (eveExportDriveFull != null)
                {
                    eveExportDriveFull();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        #endregion Export Drive Full

        /// <summary>
        /// Takes the first element that has Name, Dll and ClassName attributes and whose Name
        /// equals p_WriterName without regard to case; both outs are empty if the file is missing,
        /// decrypts to nothing, has no match or throws.
        /// </summary>
        public void GetClassNameFromWriterXMLFile(string p_WriterName,
          out string p_FactoryClassName, out string p_DllName)
        {
            p_FactoryClassName = string.Empty;
            p_DllName = string.Empty;

            FileProtection fpWriter = null;
            XmlDocument xwWriter = null;
            XmlNodeList xnlWriter = null;

            try
            {
                // The list is read from the XML subfolder of the executing assembly's directory,
                // under the file name that ResourceFile supplies.
                string strWriterXMLFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\XML\\" +
                    ResourceFile.WRITER_XML_NAME;

                if (File.Exists(strWriterXMLFile))
                {
                    fpWriter = new FileProtection();
                    // The file is not parsed directly; its text comes from
                    // FileProtection.DecryptXMLFile, and an empty result ends the lookup with
                    // empty outs.
                    string strWriterXML = fpWriter.DecryptXMLFile(strWriterXMLFile);

                    if (!string.IsNullOrEmpty(strWriterXML))
                    {
                        xwWriter = new XmlDocument();
                        xwWriter.LoadXml(strWriterXML);

                        xnlWriter = xwWriter.GetElementsByTagName(ResourceFile.WRITER_XML_TAG_NAME);

                        foreach (XmlNode xnWriter in xnlWriter)
                        {
                            // Elements missing any of the three required attributes are skipped,
                            // not rejected, so one malformed entry does not stop the search.
                            if (xnWriter != null && xnWriter.Name.ToLower() == ResourceFile.WRITER_XML_TAG_NAME.ToLower() &&
                                xnWriter.Attributes[RdrWriXMlAttributes.Name] != null &&
                                xnWriter.Attributes[RdrWriXMlAttributes.Dll] != null &&
                                xnWriter.Attributes[RdrWriXMlAttributes.ClassName] != null &&
                                xnWriter.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_WriterName.ToLower())
                            {
                                p_FactoryClassName = xnWriter.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                p_DllName = xnWriter.Attributes[RdrWriXMlAttributes.Dll].Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + "->GetClassNameFromWriterXMLFile: ", e);
            }
        }
        /// <summary>
        /// Like the overload above, but a non-empty p_Version must also match the element's Version
        /// attribute, ignoring case. With entries (A, 1) and (A, 2), version "2" picks the second
        /// entry and an empty version picks the first.
        /// </summary>
        public void GetClassNameFromWriterXMLFile(string p_WriterName,
              out string p_FactoryClassName, out string p_DllName, string p_Version)
        {
            p_FactoryClassName = string.Empty;
            p_DllName = string.Empty;

            FileProtection fpWriter = null;
            XmlDocument xwWriter = null;
            XmlNodeList xnlWriter = null;

            try
            {
                string strWriterXMLFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\XML\\" + ResourceFile.WRITER_XML_NAME;

                if (File.Exists(strWriterXMLFile))
                {
                    fpWriter = new FileProtection();
                    string strWriterXML = fpWriter.DecryptXMLFile(strWriterXMLFile);

                    if (!string.IsNullOrEmpty(strWriterXML))
                    {
                        xwWriter = new XmlDocument();
                        xwWriter.LoadXml(strWriterXML);

                        xnlWriter = xwWriter.GetElementsByTagName(ResourceFile.WRITER_XML_TAG_NAME);

                        foreach (XmlNode xnWriter in xnlWriter)
                        {
                            if (xnWriter != null && xnWriter.Name.ToLower() == ResourceFile.WRITER_XML_TAG_NAME.ToLower() &&
                                xnWriter.Attributes[RdrWriXMlAttributes.Name] != null &&
                                xnWriter.Attributes[RdrWriXMlAttributes.Dll] != null &&
                                xnWriter.Attributes[RdrWriXMlAttributes.ClassName] != null)
                            {
                                if (!string.IsNullOrEmpty(p_Version))
                                {
                                    // An element without a version attribute never matches a
                                    // given version, and the lookup goes on to the next one.
                                    if (xnWriter.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_WriterName.ToLower() &&
                                        xnWriter.Attributes[RdrWriXMlAttributes.Version] != null &&
                                        xnWriter.Attributes[RdrWriXMlAttributes.Version].Value.ToLower() == p_Version.ToLower())
                                    {
                                        p_FactoryClassName = xnWriter.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                        p_DllName = xnWriter.Attributes[RdrWriXMlAttributes.Dll].Value;
                                        break;
                                    }
                                }
                                else
                                {
                                    // With no version asked for, only the name is compared, so the
                                    // first entry in file order wins.
                                    if (xnWriter.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_WriterName.ToLower())
                                    {
                                        p_FactoryClassName = xnWriter.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                        p_DllName = xnWriter.Attributes[RdrWriXMlAttributes.Dll].Value;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + "->GetClassNameFromWriterXMLFile: ", e);
            }
        }

        /// <summary>
        /// Releases and clears the held writer; when no writer is held it does nothing.
        /// </summary>
        public void ReleaseWriter()
        {
            string METHOD_NAME = "Release";
            try
            {
                if (m_WriterObj != null)
                {
                    m_WriterObj.Release();
                    // If Release throws, this line is skipped, the field keeps the writer, and the
                    // error is only logged.
                    m_WriterObj = null;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        #endregion Load Writer
    }
}
