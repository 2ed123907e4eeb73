/*
 * Each test opens the wizard's main window for Google Drive on a UI thread and drives its cloud
 * steps through named controls and PerformClick. A DialogDriver answers the dialogs: Path supplies
 * the chosen file, OnForm receives each form that opens, and Messages collects the message texts
 * shown. The assertions check those messages, the grid rows, the headers of the sign-in dialogs
 * that opened, the step on screen and the settings stored in ViewDTO. The tests never expect a
 * sign-in to succeed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MSGToNSFConverter.Tests.Helpers;
using WizardBaseUIComponent.Classes;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.View;
using Xunit;

namespace MSGToNSFConverter.Tests
{
    /// <summary>
    /// The wizard library's cloud steps, in its main window opened for Google Drive as the
    /// README's example opens it. No user-management plug-in can be found here, so every
    /// sign-in fails.
    /// </summary>
    public class CloudStepTests
    {
        /// <summary>
        /// The expected text is written out as a literal here, while the other expected messages
        /// come from ResourceFile.
        /// </summary>
        private const string SELECT_A_USER = "Please select atleast one user account for exporting.";

        private static WizardMainForm OpenForGoogleDrive()
        {
            // ReaderType must be set before LaunchApplication, which copies it into Common and,
            // for GDRIVE, asks ViewManager for the CloudCredential step instead of the MSG page.
            WizardMainForm objForm = new WizardMainForm();
            objForm.ReaderType = Reader.GDRIVE;
            objForm.LaunchApplication();
            objForm.Show();
            return objForm;
        }

        /// <summary>
        /// Answers a sign-in dialog with Cancel, noting its header.
        /// </summary>
        private static Action<Form> CancelSignIn(List<string> p_strHeaders)
        {
            return p_objForm =>
            {
                // Other forms are ignored. The header is recorded before Cancel, so a test can
                // tell which sign-in was asked for.
                if (p_objForm is Credential)
                {
                    p_strHeaders.Add(((Credential)p_objForm).lbl_Header.Text);
                    Ui.Find<Button>(p_objForm, "btn_Cancel").PerformClick();
                }
            };
        }

        private static string Csv(params string[] p_strLines)
        {
            string strPath = Path.Combine(Ui.Folder(), "users.csv");
            File.WriteAllLines(strPath, p_strLines);
            return strPath;
        }

        private static string[] UsersCsv()
        {
            return new[] { Common.CSVFirstColumnName + "," + Common.CSVSecondColumnName, "a@example.com,a@example.org", "b@example.com,b@example.org", "a@example.com,c@example.org", "d@example.com," };
        }

        [Fact]
        public void UserListLoadsAProperCsvOnceEachAndNeedsACheckedUserToGoOn()
        {
            string strGood = Csv(UsersCsv());
            // This file carries a header not built from the Common column names, with one
            // otherwise ordinary row.
            string strBad = Csv("Email,Target", "a@example.com,a@example.org");
            List<string> strCredentialHeaders = new List<string>();
            UiThread.Run(() =>
            {
                using (WizardMainForm objForm = OpenForGoogleDrive())
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    objDialogs.OnForm = CancelSignIn(strCredentialHeaders);
                    CloudCredential objView = Ui.Find<CloudCredential>(objForm, "CloudCredential");
                    DataGridView objGrid = Ui.Find<DataGridView>(objView, "dgv_InputCredentials");
                    Button btnNext = Ui.Find<Button>(objView, "btn_Next");

                    objDialogs.Path = strGood;
                    Ui.Find<Button>(objView, "btn_browse").PerformClick();
                    Assert.Equal(new[] { "a@example.com", "b@example.com" }, objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    // No row is checked yet, so Next must open no sign-in and only show the
                    // select-a-user message.
                    btnNext.PerformClick();
                    Assert.Empty(strCredentialHeaders);

                    // Checking the header box sets the first cell of every row to true. The next
                    // Next then opens a single Google Drive sign-in, and after Cancel the same
                    // CloudCredential object stays on screen.
                    objView.checkboxHeader.Checked = true;
                    Assert.All(objGrid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(true, r.Cells[0].Value));
                    btnNext.PerformClick();
                    Assert.Equal(new[] { Common.GDriveHeaderText }, strCredentialHeaders);
                    Assert.Same(objView, Ui.Find<Control>(objForm, "CloudCredential"));

                    objDialogs.Path = strBad;
                    Ui.Find<Button>(objView, "btn_browse").PerformClick();
                    // The messages come in order from three steps: the duplicate notice from
                    // loading the good file, the select-a-user text from the unchecked Next, and
                    // the proper-CSV text from loading the bad file.
                    Assert.Equal(new[] { ResourceFile.CLOUD_CREDENTIAL_REMOVE_DUPLICATEITEMS_CSV_MSG, SELECT_A_USER, ResourceFile.MSG_SELECT_PROPER_CSV }, objDialogs.Messages);
                    objForm.Close();
                }
            });
        }

        [Fact]
        public void CredentialDialogChecksTheAdminIdFailsTheSignInAndListsTheScopes()
        {
            string strUsers = Csv(UsersCsv());
            string strScopes = null;
            UiThread.Run(() =>
            {
                using (WizardMainForm objForm = OpenForGoogleDrive())
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    objDialogs.OnForm = p_objForm =>
                    {
                        if (p_objForm is scopes)
                        {
                            strScopes = ((scopes)p_objForm).txt_Scopes.Text;
                            Ui.Find<Button>(p_objForm, "btn_OK").PerformClick();
                        }
                        else if (p_objForm is Credential)
                        {
                            TextBox txtAdminID = Ui.Find<TextBox>(p_objForm, "txt_AdminID");
                            Button btnLogin = Ui.Find<Button>(p_objForm, "btn_Login");
                            // The three IDs are expected to give, in turn, the invalid-admin-ID
                            // message, the empty-credential message, and a failed sign-in attempt.
                            foreach (string strAdminID in new[] { "admin", "", "admin@example.com" })
                            {
                                txtAdminID.Text = strAdminID;
                                btnLogin.PerformClick();
                            }
                            // The private link handler is called by name; it opens the scopes
                            // dialog, which the branch above reads and closes with OK.
                            Ui.Invoke(p_objForm, "linkLabel1_LinkClicked", p_objForm, null);
                            Ui.Find<Button>(p_objForm, "btn_Cancel").PerformClick();
                        }
                    };
                    CloudCredential objView = Ui.Find<CloudCredential>(objForm, "CloudCredential");
                    objDialogs.Path = strUsers;
                    Ui.Find<Button>(objView, "btn_browse").PerformClick();
                    objView.checkboxHeader.Checked = true;
                    // Loading the file already showed the duplicate notice, so clearing here
                    // leaves only the three sign-in messages to count.
                    objDialogs.Messages.Clear();
                    Ui.Find<Button>(objView, "btn_Next").PerformClick();

                    Assert.Equal(ResourceFile.MSG_INVALID_ADMINID, objDialogs.Messages[0]);
                    Assert.Equal("Please enter admin credential.", objDialogs.Messages[1]);
                    // Either text is accepted for the failed sign-in.
                    Assert.Contains(objDialogs.Messages[2], new[] { ResourceFile.MSG_LOGIN_FAILED, "Please check your internet connection and try again." });
                    Assert.Equal(3, objDialogs.Messages.Count);
                    // The scopes box holds scopes.m_strScopes joined with commas, so these checks
                    // look for substrings within it.
                    Assert.Contains("https://www.googleapis.com/auth/admin.directory.user", strScopes);
                    Assert.Contains("https://www.googleapis.com/auth/drive", strScopes);
                    objForm.Close();
                }
            });
        }

        [Fact]
        public void ExportSettingsCheckTheirFiltersThenAskForTheOneDriveSignIn()
        {
            List<string> strCredentialHeaders = new List<string>();
            UiThread.Run(() =>
            {
                using (WizardMainForm objForm = OpenForGoogleDrive())
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    objDialogs.OnForm = CancelSignIn(strCredentialHeaders);
                    // This asks ViewManager directly for the export-settings step, without going
                    // through the user list first.
                    ViewManager.ViewManagerInstance.GetRequestedViewObject(ViewNames.CloudExportSetting);
                    CloudExportSetting objView = Ui.Find<CloudExportSetting>(objForm, "CloudExportSetting");
                    Button btnNext = Ui.Find<Button>(objView, "btn_Next");
                    DateTimePicker dtFrom = Ui.Find<DateTimePicker>(objView, "dt_FromDate");
                    DateTimePicker dtTo = Ui.Find<DateTimePicker>(objView, "dt_Todate");

                    Ui.Find<CheckBox>(objView, "cb_IsDateFilterSelected").Checked = true;
                    dtFrom.Value = DateTime.Today.AddDays(-1);
                    // Setting To a day before From must fail the date check on Next.
                    dtTo.Value = DateTime.Today.AddDays(-2);
                    btnNext.PerformClick();
                    // To is now yesterday noon, which is past From. The file-type filter is on
                    // with an empty list, so this Next must fail only the file-type check.
                    dtTo.Value = DateTime.Today.AddDays(-1).AddHours(12);
                    Ui.Find<CheckBox>(objView, "cb_IsFileTypeFilter").Checked = true;
                    btnNext.PerformClick();
                    Assert.Equal(new[] { ResourceFile.INVALID_DATE_FILTER, ResourceFile.INVALID_FILETYPELIST_MSG }, objDialogs.Messages);
                    Assert.Empty(strCredentialHeaders);

                    Ui.Find<TextBox>(objView, "txt_IncludeFileType").Text = "PDF,Txt";
                    Ui.Find<CheckBox>(objView, "cb_Permissions").Checked = true;
                    btnNext.PerformClick();
                    Assert.Equal(new[] { Common.OneDriveHeaderText }, strCredentialHeaders);
                    // Still two messages, so the accepted settings add none before the OneDrive
                    // sign-in opens.
                    Assert.Equal(2, objDialogs.Messages.Count);

                    ViewDTO.CloudExportSettingDTO objSettings = ViewDTO.ViewDTOInstance.m_objCloudExportSettingDTO;
                    Assert.True(objSettings.IsDateFilterApply && objSettings.IsFileTypeFilterApply && objSettings.IsPermissionMapped);
                    Assert.Equal(DateTime.Today.AddDays(-1), objSettings.fromDateTime);
                    // The picker held yesterday at 12:00, yet the stored value is expected to be
                    // yesterday at 00:00, so only the date part is kept.
                    Assert.Equal(DateTime.Today.AddDays(-1), objSettings.ToDateTime);
                    // "PDF,Txt" is expected to be split on the comma and lowercased, giving pdf
                    // and txt.
                    Assert.Equal(new[] { "pdf", "txt" }, objSettings.IncludeFileType);
                    Assert.Equal(new Dictionary<string, string> { { "reader", "Read" }, { "writer", "Write" }, { "commenter", "Read" } }, objSettings.PermissionMapping);

                    // Prev is expected to bring back the CloudCredential step.
                    Ui.Find<Button>(objView, "btn_Prev").PerformClick();
                    Assert.IsType<CloudCredential>(Ui.Find<Control>(objForm, "CloudCredential"));
                    objForm.Close();
                }
            });
        }
    }
}
