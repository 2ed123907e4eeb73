/*
 * Authenticates a user through the shared UserManagementReaderManager. It first loads the plug-in
 * named by the chosen UserManagement value, then signs the user in with it. The manager keeps one
 * plug-in for all callers, so this load replaces whatever another presenter loaded before.
 */
using System;
using log4net;
using TORTEZA.ReaderManager;
using TORTEZA.MailExaminerCommon;
using WizardBaseUIComponent.Model;


namespace WizardBaseUIComponent.Presenter
{
    internal class CredentialPresenter
    {
        private UserManagementReaderManager m_ObjUserMangReader = null;
        private string CLASS_NAME = "CredentialPresenter";
        public static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("CredentialPresenter");
        public CredentialPresenter()
        {
            m_ObjUserMangReader = UserManagementReaderManager.Instance;
        }

        /// <summary>
        /// Loads the plug-in for p_UserManagementType, then signs the user in with it. Any exception
        /// gives false, and the ref flags keep whatever values were set before the failure.
        /// </summary>
        internal bool AuthenticateUserCredentials(WizardBaseUIComponent.Classes.UserManagement p_UserManagementType, string p_strUserID, ref bool p_IsSameUser,ref bool p_IsScopeDefined)
        {
            bool blnStatus = false;
            try
            {
                // The load's success is not checked. If it fails, AuthenticateUser runs against
                // the previous or null plug-in, and its own catch turns that into false.
                createUserManagementInstance(p_UserManagementType);
                blnStatus = m_ObjUserMangReader.AuthenticateUser(p_UserManagementType, p_strUserID, ref p_IsSameUser,ref p_IsScopeDefined);
            }
            catch (System.Exception)
            {

            }
            return blnStatus;
        }

        #region "Private Methods"
        private void createUserManagementInstance(WizardBaseUIComponent.Classes.UserManagement p_UserManagementType)
        {
            CreateUserManagementParams objUserManagementParams = null;
            try
            {
                object[] objArr = new object[1];
                objUserManagementParams = new CreateUserManagementParams();
                objArr[0] = objUserManagementParams;
                // The enum member's name is the lookup key, for example UserManagement.ONEDRIVE
                // becomes "ONEDRIVE", matched case-insensitively in the XML.
                m_ObjUserMangReader.InitializeReader(objArr, p_UserManagementType.ToString());
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> createUserManagementInstance : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        #endregion
    }
}
