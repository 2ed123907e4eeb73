/*
 * A borderless dialog that takes an admin ID, checks that it parses as an e-mail address, and asks
 * CredentialPresenter to authenticate it for the UserManagement type given to the constructor. On
 * success, with both the account and scope flags true, it raises OnSuccessFullLogin and closes; on
 * failure it shows an alert and stays open so the user can retry. Cancel raises OnCancelLogin and
 * then closes. The link label opens either the scopes dialog or a help page, depending on the
 * header text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WizardBaseUIComponent.Presenter;
using SysFramework.Tools;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.Classes;
using log4net;
using System.Net.Mail;
using System.Net;

namespace WizardBaseUIComponent.View
{
    public partial class Credential : Form
    {
        #region Delegates

        #region login delegate

        /// <summary>
        /// Receives the admin ID and the password box text; that box is hidden in this layout.
        /// </summary>
        public delegate void SuccessFullLogin(string p_strUserID, string p_strPwd);
        public event SuccessFullLogin OnSuccessFullLogin;
        /// <summary>
        /// Raised by the Cancel button before the dialog closes.
        /// </summary>
        public delegate void CancelLogin();
        public event CancelLogin OnCancelLogin;

        #endregion

        #endregion

        #region Globals

        #region Constant Values

        private string CLASS_NAME = "Credential";

        #endregion

        #region Private Variable

        private CredentialPresenter m_objCredentialPresenter = new CredentialPresenter();
        /// <summary>
        /// Only passed through to AuthenticateUserCredentials; it selects what the presenter
        /// authenticates against.
        /// </summary>
        private UserManagement m_UserManagementType;


        #endregion

        #region Public Variable

        /// <summary>
        /// Static, so every Credential instance writes to the same logger.
        /// </summary>
        public static ILog m_objLogFile = log4net.LogManager.GetLogger("Credential");

        #endregion

        #endregion
        
        #region Constructor
        public Credential(UserManagement p_UserManagementType)
        {
            InitializeComponent();
            m_UserManagementType = p_UserManagementType;
        }

        #endregion

        #region Private/Public Method

        /// <summary>
        /// Validate admin credential.
        /// </summary>
        /// <param name="p_strAdminID">String parameter admin ID.</param>
        private void validateAdminID(string p_strAdminID)
        {
            try
            {
                // The MailAddress constructor throws FormatException for text that is not a valid
                // address, for example a bare name with no @ part; the object is discarded because
                // it serves only as a format check.
                MailAddress objMailAdd = new MailAddress(p_strAdminID);
            }
            catch (FormatException)
            {
                SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_INVALID_ADMINID,
                    Choice.OK, IconType.Warning);
                // Throwing after the alert aborts btn_Login_Click, whose catch only logs, so the
                // user sees one warning and the dialog stays open.
                throw new Exception(ResourceFile.MSG_INVALID_ADMINID);
            }
        }

        /// <summary>
        /// Validate Password.
        /// </summary>
        /// <param name="p_strPassword">String parameter password.</param>
        private void validateAdminPWD(string p_strPassword)
        {
            // Null and empty are rejected the same way, with an alert and then an exception for
            // the caller to catch.
            if (string.IsNullOrEmpty(p_strPassword))
            {
                SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_INVALID_PASSWORD,
                    Choice.OK, IconType.Warning);
                throw new Exception(ResourceFile.MSG_INVALID_PASSWORD);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Button Click event to do Login.
        /// </summary>
        /// <param name="sender">object parameter,reference to object.</param>
        /// <param name="e">EventArgs parameter,Button parameter passed when event is raised.</param>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            // Both flags are filled by the presenter through ref and are read only when the call
            // returns true.
            bool IsAccountValid = false;
            bool IsScopeValid = false;
            try
            {
                // An empty ID skips both format validation and authentication and goes straight to
                // the prompt in the else branch.
                if (!string.IsNullOrEmpty(txt_AdminID.Text))
                {
                    validateAdminID(txt_AdminID.Text);

                    // A true result means the call completed and the flags say which check failed;
                    // false leads to the connectivity test below.
                    if (m_objCredentialPresenter.AuthenticateUserCredentials(m_UserManagementType, txt_AdminID.Text, ref IsAccountValid, ref IsScopeValid))
                    {
                        // The account check comes first, so when both flags are false only the
                        // account message is shown.
                        if (IsAccountValid == false)
                        {
                            SysUtil.ShowAlert(Common.ProductName, "Authentication failed. The user logged in to web browser is different.Please login with the same user.",
                        Choice.OK, IconType.Warning);
                            return;
                        }

                        if (IsScopeValid == false)
                        {
                            SysUtil.ShowAlert(Common.ProductName, "Authentication failed. You need to provide domain wide scopes for authentication.",
                        Choice.OK, IconType.Warning);
                            return;
                        }

                        //Get the Admin Credential.
                        //Raise Event and pass the admin credential.
                        if (OnSuccessFullLogin != null)
                        {
                            // Subscribers run before Close; if one throws, the catch logs it and
                            // the form stays open.
                            OnSuccessFullLogin(txt_AdminID.Text, txt_AdminPass.Text);
                        }
                        this.Close();
                    }
                    else
                    {
                        // Separates a network failure from rejected credentials so the user gets
                        // the matching message.
                        if (CheckInternetConnection() == false)
                            SysUtil.ShowAlert(Common.ProductName, "Please check your internet connection and try again.", 
                                Choice.OK, IconType.Warning);
                        else
                            SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_LOGIN_FAILED,
                        Choice.OK, IconType.Warning);
                    }
                }
                else
                {
                    SysUtil.ShowAlert(Common.ProductName, "Please enter admin credential.",
                        Choice.OK, IconType.Warning);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged here; no further alert is shown.
                m_objLogFile.Error(CLASS_NAME + " -> btn_Login_Click : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        private bool CheckInternetConnection()
        {
            try
            {
                // This is only a DNS lookup: any exception counts as offline, and a successful
                // lookup does not prove the authentication service is reachable.
                System.Net.Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Button Click event to Cancel Login.
        /// </summary>
        /// <param name="sender">object parameter,reference to object.</param>
        /// <param name="e">EventArgs parameter,Button parameter passed when event is raised.</param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Close runs whether or not a handler is attached.
            if (OnCancelLogin != null)
            {
                OnCancelLogin();
            }
            this.Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The header text alone decides the action; if it matches neither constant, the
                // click does nothing.
                if (lbl_Header.Text.Equals(Common.GDriveHeaderText))
                {
                    // The using block disposes the modal dialog once ShowDialog returns.
                    using (scopes obj_scopes = new scopes())
                    {
                        obj_scopes.ShowDialog();
                    }
                }
                else if (lbl_Header.Text.Equals(Common.OneDriveHeaderText))
                {
                    System.Diagnostics.Process.Start(@"http://support.example/one-drive/how-to-apply-impersonation.html");
                }
            }
            catch (Exception ex)
            {
                // Failures, such as a help page that cannot be opened, are logged and not shown to
                // the user.
                m_objLogFile.Error(CLASS_NAME + "->linkLabel1_LinkClicked(): ", ex);
            }
        }
        #endregion

        #region Messages 
        #endregion

    }
}
