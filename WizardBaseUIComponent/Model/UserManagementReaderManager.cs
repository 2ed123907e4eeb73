/*
 * A single shared manager that loads a user-management plug-in by name and then forwards calls to
 * it. InitializeReader first decrypts an XML file in the assembly's folder and finds the reader
 * element whose name matches. It takes the DLL and class names from that element and asks
 * ReaderManager.GetReader to build the object, storing it in m_UserMangObj. getUserInfoList and
 * AuthenticateUser then fill parameter objects from Common settings and call that object, so
 * InitializeReader must run first. Because the instance is shared, the most recent load decides
 * which plug-in every caller uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORTEZA.ReaderManager;
using IUserManagement;
using System.Reflection;
using WizardBaseUIComponent.Classes;
using System.IO;
using System.Xml;
using TORTEZA.MailExaminerCommon;

namespace WizardBaseUIComponent.Model
{
    internal sealed class UserManagementReaderManager
    {
        #region "Variable Declaration"
        private string CLASS_NAME = "UserManagementReaderManager";
        /// <summary>
        /// The only plug-in reference. A null result from GetReader overwrites it with null.
        /// </summary>
        private IUserManagement.IUserManagement m_UserMangObj = null;
        private static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("UserManagementReaderManager");
        #endregion

        #region "singleton object"
        public static UserManagementReaderManager Instance
        {
            get { return m_objUserManagementInstance; }
        }
        #endregion

        #region "Constructor and Destructor"
        private static readonly UserManagementReaderManager m_objUserManagementInstance = new UserManagementReaderManager();
        private UserManagementReaderManager()
        {
        }
        #endregion

        /// <summary>
        /// Loads the plug-in named by p_ReaderName and keeps it for the later calls; true when one
        /// was created. Failures are only logged, and the previous plug-in stays in place.
        /// </summary>
        internal bool InitializeReader(object[] p_ObjArr, string p_ReaderName)
        {
            string FUNCTION_NAME = "InitializeReader";
            string strExecutingDllPath = "";
            string strFactoryClassName = "";
            string strDllName = "";
            bool blnSucceeded = false;
            TORTEZA.ReaderManager.ReaderManager objReaderManager = null;
            try
            {
                objReaderManager = new TORTEZA.ReaderManager.ReaderManager();
                // When the file, element or name is not found, both outputs stay "", so the path
                // below ends in a bare separator.
                GetClassNameFromReaderXMLFile(p_ReaderName, out strFactoryClassName, out strDllName);
                // Example: an assembly folder "C:\App" and a DllName of "Reader.dll" give
                // "C:\App\Reader.dll".
                strExecutingDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + strDllName;
                // If the returned object does not implement IUserManagement, the cast throws
                // before the assignment, so the old reference remains.
                m_UserMangObj = (IUserManagement.IUserManagement)objReaderManager.GetReader(strExecutingDllPath, strFactoryClassName, p_ObjArr);
                blnSucceeded = m_UserMangObj != null;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + FUNCTION_NAME + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
            return blnSucceeded;
        }

        /// <summary>
        /// Load the Factory class from XML file
        /// </summary>
        /// <param name="p_ReaderName"></param>
        /// <param name="p_FactoryClassName"></param>
        /// <param name="p_DllName"></param>
        private void GetClassNameFromReaderXMLFile(string p_ReaderName, out string p_FactoryClassName, out string p_DllName)
        {
            string FUNCTION_NAME = "GetClassNameFromReaderXMLFile";
            p_FactoryClassName = "";
            p_DllName = "";
            FileProtection objFileProtection = null;
            XmlDocument objXMLDocument = null;
            try
            {
                // The file sits in an XML subfolder next to the executing assembly; its name comes
                // from a ResourceFile constant.
                string strXmlFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\XML\\" + ResourceFile.USERMANAGEMENT_XML_NAME;
                if (File.Exists(strXmlFilePath))
                {
                 
                    objFileProtection = new FileProtection();
                    // The file on disk is encrypted. A null or empty decryption result leaves both
                    // outputs as "".
                    string strDecryptedXml = objFileProtection.DecryptXMLFile(strXmlFilePath);
                    if (!String.IsNullOrEmpty(strDecryptedXml))
                    {
                        objXMLDocument = new XmlDocument();
                        objXMLDocument.LoadXml(strDecryptedXml);
                        XmlNodeList NameNodeList = objXMLDocument.GetElementsByTagName(ResourceFile.READER_XML_TAG_NAME);
                        foreach (XmlNode objfactoryNode in NameNodeList)
                        {
                            // Elements missing any of the three attributes are skipped, so the
                            // .Value reads below cannot hit a null attribute.
                            if (objfactoryNode != null && objfactoryNode.Name.ToLower() == ResourceFile.READER_XML_TAG_NAME.ToLower()
                                && objfactoryNode.Attributes[RdrWriXMlAttributes.Name] != null && objfactoryNode.Attributes[RdrWriXMlAttributes.Dll] != null
                                && objfactoryNode.Attributes[RdrWriXMlAttributes.ClassName] != null)
                            {
                                // The match ignores case, and break keeps the first match. For
                                // example, "GDRIVE" matches Name="gdrive". A null p_ReaderName
                                // throws, and the catch logs it.
                                if (objfactoryNode.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_ReaderName.ToLower())
                                {
                                    p_FactoryClassName = objfactoryNode.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                    p_DllName = objfactoryNode.Attributes[RdrWriXMlAttributes.Dll].Value;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + FUNCTION_NAME + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns null for any reader other than Google Drive, and also when the plug-in throws;
        /// the exception is logged.
        /// </summary>
        internal List<User> getUserInfoList(string p_strUserID)
        {
            List<User> userList = null;
            try
            {
               
                // The branch is chosen by the global reader type, not by p_strUserID. For
                // non-GDrive readers the result stays null.
                Reader p_ReaderType = Common.ReaderType;
                if (p_ReaderType == Reader.GDRIVE)
                {
                    GDriveUserInfoParams objGdriveUserInfoParams = new GDriveUserInfoParams();
                    objGdriveUserInfoParams.ClientID = Common.ClientID;
                    objGdriveUserInfoParams.SecretKey = Common.ClientSecret;
                    objGdriveUserInfoParams.UserID = p_strUserID;
                    // OAuth tokens are kept under the application's startup folder.
                    objGdriveUserInfoParams.TokenPath = System.Windows.Forms.Application.StartupPath;
                    // Throws when no plug-in has been loaded yet; the catch below logs that and
                    // gives a null result.
                    userList = m_UserMangObj.getUserInfoList(objGdriveUserInfoParams);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->getUserInfoList: " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
            return userList;
        }
        /// <summary>
        /// Builds provider-specific parameters and returns the plug-in's result. GDRIVE reads both
        /// flags back from the plug-in, ONEDRIVE sets them to true, and any other value returns
        /// false with the flags untouched.
        /// </summary>
        internal bool AuthenticateUser(UserManagement p_UserManagement, string p_strUserID, ref bool p_IsSameUser,ref bool p_IsScopeDefined)
        {
            bool blnSucceed = false;
            try
            {

                switch (p_UserManagement)
                {
                    case UserManagement.GDRIVE:
                        //Code for Authenticate User with GDrive
                        GDriveUserInfoParams objGdriveUserInfoParams = new GDriveUserInfoParams();

                        objGdriveUserInfoParams.ClientID = Common.ClientID;
                        objGdriveUserInfoParams.SecretKey = Common.ClientSecret;
                        // A null p_strUserID throws here, giving false with the flags unchanged.
                        objGdriveUserInfoParams.UserID = p_strUserID.Trim();
                        objGdriveUserInfoParams.TokenPath = System.Windows.Forms.Application.StartupPath;
                        // Invalid base64 in P12KeyString throws FormatException before the plug-in
                        // is called.
                        objGdriveUserInfoParams.p12KeyData = Convert.FromBase64String(Common.P12KeyString);
                        objGdriveUserInfoParams.P12Password = Common.P12Password;
                        objGdriveUserInfoParams.ServiceAccoutEmail = Common.SERVICE_CLIENT_ID;
                        objGdriveUserInfoParams.AppName = Common.AppName;
                        blnSucceed = m_UserMangObj.AuthenticateUser(objGdriveUserInfoParams);
                        // The flags are read from the same parameter object after the call, so the
                        // plug-in reports them by setting its properties.
                        p_IsSameUser = objGdriveUserInfoParams.IsSameUser;
                        p_IsScopeDefined = objGdriveUserInfoParams.IsScopeDefined;
                        break;

                    case UserManagement.ONEDRIVE:
                        //Code for Authenticate User with OneDrive
                        UserInfoParams uinfoP = new UserInfoParams();
                        uinfoP.UserID = p_strUserID.Trim();
                        uinfoP.TokenPath = System.Windows.Forms.Application.StartupPath;
                        blnSucceed = m_UserMangObj.AuthenticateUser(uinfoP);
                        // Both flags are set to true whatever the authentication result was.
                        p_IsSameUser = true;
                        p_IsScopeDefined = true;
                        break;

                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->AuthenticateUser: " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
            return blnSucceed;
        }
    }

}
