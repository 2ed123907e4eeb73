/*
 * A wizard step where the user loads a CSV of accounts into a grid, ticks the rows to keep, and
 * then goes on to cloud export settings. Load binds an empty two-column DataTable behind the
 * designer's checkbox column and adds a header checkbox. Browse reads the CSV through the
 * presenter, drops duplicate rows and rebinds the grid. CellClick, the header's CheckedChanged and
 * Sorted keep row and header checks in step, and m_isChecked stops the header handler from undoing
 * a change made in code. Next copies the ticked rows into the shared ViewDTO, shows a modal
 * credential dialog whose static handlers set static flags, and then asks ViewManager for the next
 * view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using IUserManagement;
using SysFramework.Tools;
using WizardBaseUIComponent.IView;
using WizardBaseUIComponent.Classes;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.Presenter;

namespace WizardBaseUIComponent.View
{
    public partial class CloudCredential : UserControl, IView.IView
    {
        #region Data members

        /// <summary>
        /// Name of the current class used in log messages
        /// </summary>
        private string CLASS_NAME = "CloudCredential";

        /// <summary>
        /// Temp Object of Presenter Class 
        /// </summary>
        CloudCredentialPresenter m_objCloudCredentialPresenter = null;

        /// <summary>
        /// Temp Object of ViewManager Class 
        /// </summary>
        internal ViewManager m_objViewManager = ViewManager.ViewManagerInstance;

        /// <summary>
        /// Object of ViewDTO Class 
        /// </summary>
        internal static ViewDTO m_objViewDTO = ViewDTO.ViewDTOInstance;

        /// <summary>
        /// Header checkbox of the user grid
        /// </summary>
        public CheckBox checkboxHeader = null;

        /// <summary>
        /// Boolean for check whether checkbox is checked
        /// </summary>
        private bool m_isChecked = false;

        /// <summary>
        /// Temp Object of Log4Net Class 
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("CloudCredential");

        /// <summary>
        /// Set to false before the credential dialog opens and set to true only by the success
        /// handler. It is static because the dialog's handlers are static methods.
        /// </summary>
        private static bool m_IsLoginSucc = false;

        /// <summary>
        /// Set to true only by the cancel handler. btn_Next_Click checks it before the success
        /// flag, so a cancelled dialog returns without a failure alert.
        /// </summary>
        private static bool m_IsCancelLogin = false;

        /// <summary>
        /// Starts false. Only when it is true does a successful Login also fetch the user list from
        /// the presenter and append it to the grid.
        /// </summary>
        private bool m_IsUserAutoFetch = false;

        /// <summary>
        /// Data read from the CSV file
        /// </summary>
        internal DataTable m_DataTable;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for CloudCredential Class
        /// </summary>
        public CloudCredential()
        {
            InitializeComponent();
            // The presenter serves this view for reading the CSV, authenticating the stored
            // credentials and fetching the user list.
            m_objCloudCredentialPresenter = new CloudCredentialPresenter();
        }
        #endregion

        #region Private function
        /// <summary>
        /// This function to validate already fetched admin email id
        /// </summary>
        /// <param name="p_strAdminID">Admin E-mail Address</param>
        private void validateAdminID(string p_strAdminID)
        {
            // The only checks are non-empty and containing '@', so "a@" passes. The alert comes
            // first, and the throw then stops btn_Login_Click before it authenticates; that
            // handler catches and logs the exception.
            if (string.IsNullOrEmpty(p_strAdminID) || !p_strAdminID.Contains("@"))
            {
                SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_INVALID_ADMINID, Choice.OK, IconType.Warning);
                throw new Exception(ResourceFile.MSG_INVALID_ADMINID);
            }
            // The ID is written to the shared DTO before the presenter's argument-less
            // authentication call runs.
            m_objViewDTO.m_objCloudCredentialDTO.AdminName = p_strAdminID;
        }

        /// <summary>
        /// This function to validate already fetched password
        /// </summary>
        /// <param name="p_strPassword">Password</param>
        private void validateAdminPWD(string p_strPassword)
        {
            // Any non-empty string passes. Whitespace is not trimmed, so " " counts as a password.
            if (string.IsNullOrEmpty(p_strPassword))
            {
                SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_INVALID_PASSWORD, Choice.OK, IconType.Warning);
                throw new Exception(ResourceFile.MSG_INVALID_PASSWORD);
            }
            // This value is stored next to AdminName. The success handler of the credential dialog
            // overwrites both values later.
            m_objViewDTO.m_objCloudCredentialDTO.AdminPass = p_strPassword;
        }

        /// <summary>
        /// This function to display user-list into GridView
        /// </summary>
        /// <param name="p_userlist">User-List</param>
        private void displayUserListIntoGridView(List<User> p_userlist)
        {
            try
            {
                // A null list throws here. The exception is caught below and logged, and the user
                // sees nothing.
                for (int i = 0; i < p_userlist.Count; i++)
                {
                    // The row values are column 0 = true, so the row starts ticked, and column 1 =
                    // the user's email address.
                    dgv_InputCredentials.Rows.Add(new object[] { true, p_userlist[i].UserEmailID });
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> displayUserListIntoGridView : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This function to read CSV and display data on grid
        /// </summary>
        /// <param name="p_strCSVPath">CSV Path</param>
        private void loadCSVDataInGridView(string p_strCSVPath)
        {
            DataTable dataTable = null;
            try
            {
                if (!string.IsNullOrEmpty(p_strCSVPath))
                {
                    // Any exception from reading the file lands in the catch below. The user then
                    // gets the same "select proper CSV" alert as for an empty file.
                    dataTable = m_objCloudCredentialPresenter.ReadCSVData(p_strCSVPath);
                    // m_DataTable keeps the table as read, before duplicates are removed. The grid
                    // shows the deduplicated copy.
                    m_DataTable = dataTable;
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        int beforeDuplicateCountOfItems = dataTable.Rows.Count;
                        // Rows are compared with the presenter's DataRowComparer. Because the
                        // table was checked to have at least one row, CopyToDataTable never gets
                        // an empty sequence. Example: 5 rows, two of them equal, give 4 rows.
                        dataTable = dataTable.AsEnumerable().Distinct(new Presenter.DataRowComparer()).CopyToDataTable();
                        // The alert appears only when deduplication shrank the table, for example
                        // 5 → 4. A file without duplicates loads without a message.
                        if (beforeDuplicateCountOfItems > dataTable.Rows.Count)
                        {
                            SysUtil.ShowAlert(Common.ProductName, ResourceFile.CLOUD_CREDENTIAL_REMOVE_DUPLICATEITEMS_CSV_MSG, Choice.OK, IconType.Warning);
                        }
                        // Rebinding replaces the previous data. The designer's checkbox column
                        // stays at index 0, and the CSV columns come after it, which is what
                        // btn_Next_Click's Cells[1] and Cells[2] rely on.
                        dgv_InputCredentials.DataSource = dataTable;
                    }
                    else
                    {
                        SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_SELECT_PROPER_CSV, Choice.OK, IconType.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> loadCSVDataInGridView : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
                SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_SELECT_PROPER_CSV, Choice.OK, IconType.Warning);
            }
        }

        /// <summary>
        /// This function shows credential form
        /// </summary>
        private static void showCredentialForm()
        {
            // Both flags are reset before each dialog, so the result of an earlier Next click
            // cannot decide this one.
            m_IsLoginSucc = false;
            m_IsCancelLogin = false;
            Credential Credentialobj = new Credential(UserManagement.GDRIVE);
            // Removing the handler before adding it means each static handler is attached only
            // once, even if this code runs again on the same event.
            Credentialobj.OnSuccessFullLogin -= Credentialobj_OnSuccessFullLogin;
            Credentialobj.OnSuccessFullLogin += Credentialobj_OnSuccessFullLogin;
            Credentialobj.OnCancelLogin -= Credentialobj_OnCancelLogin;
            Credentialobj.OnCancelLogin += Credentialobj_OnCancelLogin;
            Credentialobj.linkLabel1.Text = Common.GoogleDriveLinkText;
            Credentialobj.lbl_Header.Text = Common.GDriveHeaderText;
            // ShowDialog blocks until the dialog closes, so both flags hold their final values
            // when btn_Next_Click reads them.
            Credentialobj.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            Credentialobj.Dispose();
        }

        /// <summary>
        /// This function is used to enable controls on browse csv
        /// </summary>
        private void enableControls()
        {
            txt_CSVFile.Enabled = true;
            btn_browse.Enabled = true;
        }
        #endregion

        #region Cancel Login Event
        /// <summary>
        /// This function definition set IsCancelLogin = true when user click on cancel on google drive credential part 
        /// </summary>
        private static void Credentialobj_OnCancelLogin()
        {
            m_IsCancelLogin = true;
        }
        #endregion

        #region SuccessFull Login Event
        /// <summary>
        /// This function definition set LoginSuccess flag = true when login succeess and save user name and password
        /// </summary>
        /// <param name="p_strUserID">Google drive UserID</param>
        /// <param name="p_strPwd">Google drive password</param>
        private static void Credentialobj_OnSuccessFullLogin(string p_strUserID, string p_strPwd)
        {
            // The credentials entered in the dialog replace the ones the Login button stored in
            // the shared DTO.
            m_objViewDTO.m_objCloudCredentialDTO.AdminName = p_strUserID;
            m_objViewDTO.m_objCloudCredentialDTO.AdminPass = p_strPwd;
            m_IsLoginSucc = true;
            // This clears any cancel flag from the same dialog session, so success takes priority
            // in btn_Next_Click.
            m_IsCancelLogin = false;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Event Handler for the Login Button Button Click Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            string l_strAdminID = string.Empty;
            string l_strAdminPassword = string.Empty;
            List<User> l_UserList = null;
            try
            {
                // Both values are read before validation. An invalid one makes the validation
                // method alert and throw, and the catch below only logs it.
                l_strAdminID = txt_AdminID.Text;
                l_strAdminPassword = txt_AdminPass.Text;
                //Validate Admin ID and Admin Password
                validateAdminID(l_strAdminID);
                validateAdminPWD(l_strAdminPassword);
                // Authentication is attempted only after both validators have stored their values
                // in the DTO.
                if (m_objCloudCredentialPresenter.AuthenticateUserCredentials())
                {
                  
                    //Get F3F User Info List 
                    if(m_IsUserAutoFetch)
                    {
                        // The user list is fetched for the ID as typed in the text box, not for
                        // the stored DTO value.
                        l_UserList = m_objCloudCredentialPresenter.getUserInfoList(l_strAdminID);
                        displayUserListIntoGridView(l_UserList);
                    }

                    SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_LOGIN_SCUCCESS, Choice.OK, IconType.Warning);
                }
                else
                {
                    SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_LOGIN_FAILED, Choice.OK, IconType.Warning);
                }
            }
            catch (Exception ex)
            {
                // Validation failures also end up here. Their message was already shown by the
                // validator's alert.
                m_objLogFile.Error(CLASS_NAME + " -> btn_Login_Click : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Event Handler for the Next Button Click Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            // Users cannot add rows, so the grid has no placeholder new row and Count equals the
            // number of loaded rows.
            if (dgv_InputCredentials.Rows.Count > 0)
            {
                // A new table is built on each click, so pressing Next again does not add rows
                // twice.
                m_objViewDTO.m_objCloudCredentialDTO.GridData = new System.Data.DataTable();
                m_objViewDTO.m_objCloudCredentialDTO.GridData.Columns.Add(Common.CSVFirstColumnName);
                m_objViewDTO.m_objCloudCredentialDTO.GridData.Columns.Add(Common.CSVSecondColumnName);
                foreach (DataGridViewRow row in dgv_InputCredentials.Rows)
                {
                    // A checkbox cell that was never touched holds null, and such a row counts as
                    // unticked. Only a boxed true selects the row.
                    if (row.Cells[0].Value != null && row.Cells[0].Value.Equals(true))
                    {
                        // Cells 1 and 2 are the two CSV columns, because cell 0 is the checkbox
                        // column.
                        m_objViewDTO.m_objCloudCredentialDTO.GridData.Rows.Add(new object[] { row.Cells[1].Value, row.Cells[2].Value });
                    }
                }

                if (m_objViewDTO.m_objCloudCredentialDTO.GridData.Rows.Count == 0)
                {
                    // The credential dialog is not shown unless at least one row is ticked.
                    SysUtil.ShowAlert(Common.ProductName, "Please select atleast one user account for exporting.", Choice.OK, IconType.Warning);
                    return;
                }

                // The dialog is modal and sets m_IsCancelLogin or m_IsLoginSucc through its static
                // event handlers.
                showCredentialForm();

                // Cancelling leaves the user on this step with no message.
                if (m_IsCancelLogin)
                {
                    return;
                }

                //if login success then load CloudExportSetting else show message 
                if (m_IsLoginSucc)
                {
                    // The view changes only after a successful dialog login.
                    m_objViewManager.GetRequestedViewObject(ViewNames.CloudExportSetting);
                }
                else
                {
                    // The dialog closed without raising either event, so the login is treated as
                    // failed.
                    SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_LOGIN_FAILED, Choice.OK, IconType.Warning);
                }

            }
            else
            {
                // This is reached when the grid is empty, for example when no CSV has been loaded
                // yet.
                SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_SELECT_PROPER_CSV, Choice.OK, IconType.Warning);
            }
        }

        /// <summary>
        /// This event handler invokes when csv button is clicked and get the path to save csv
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArg</param>
        private void btn_CreateCSV_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveCSVFiledlg = new SaveFileDialog();
            saveCSVFiledlg.Filter = "csv file (*.csv)| *.csv";
            saveCSVFiledlg.Title = "Save CSV Path :";
            // CreatePrompt asks the user to confirm before a file name that does not exist is
            // accepted.
            saveCSVFiledlg.CreatePrompt = true;
            if(DialogResult.OK.Equals( saveCSVFiledlg.ShowDialog()))
            {
                // Only the chosen path is stored in the DTO. No file is written here.
                m_objViewDTO.m_objCloudCredentialDTO.UserlistCSVPath = saveCSVFiledlg.FileName;
            }
        }

        /// <summary>
        /// This event handler invokes when form is loaded 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArg</param>
        private void CloudCredential_Load(object sender, EventArgs e)
        {
            //To Configure Google Drive Header CheckBox
            Rectangle rect = dgv_InputCredentials.GetCellDisplayRectangle(0, -1, true);
            rect.Y = 4;
            rect.X = rect.Location.X + (rect.Width / 4); 
            rect.Width = rect.Size.Width ;
            rect.Height = rect.Size.Height;
            //To create Header ChchkBox dynamically

            checkboxHeader = new CheckBox();
            // The header checkbox is a child control of the grid, placed at a fixed position over
            // the header of column 0.
            checkboxHeader.Name = "checkboxHeader";
            checkboxHeader.Size = new System.Drawing.Size(15, 15);
            checkboxHeader.Location = new System.Drawing.Point(9, 5);
            checkboxHeader.Checked = false;
            // It stays disabled until btn_browse_Click loads a file, so it cannot act on the empty
            // placeholder grid.
            checkboxHeader.Enabled = false;
            checkboxHeader.CheckedChanged += ckBox_CheckedChanged;
            dgv_InputCredentials.Controls.Add(checkboxHeader);

            // An empty table with the two CSV column names is bound so the grid shows its headers
            // before any file is loaded.
            m_DataTable = new DataTable();
            m_DataTable.Columns.Add(Common.CSVFirstColumnName);
            m_DataTable.Columns.Add(Common.CSVSecondColumnName);
            dgv_InputCredentials.DataSource = m_DataTable;

            // The generated data columns sit at indexes 1 and 2, after the designer's checkbox
            // column. Making them read-only and not sortable leaves only the checkbox column
            // editable.
            dgv_InputCredentials.Columns[1].ReadOnly = true;
            dgv_InputCredentials.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_InputCredentials.Columns[2].ReadOnly = true;
            dgv_InputCredentials.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        private void ckBox_CheckedChanged(object sender, EventArgs e)
        {
            const string METHOD_NAME = "ckBox_CheckedChanged";
            try
            {
                // m_isChecked is true while CellClick changes the header to match the rows.
                // Example: the header is ticked and the user unticks row 3. CellClick sets the
                // guard and unticks the header, and this handler then skips the loop that would
                // untick every row.
                if (!this.m_isChecked)
                {
                    if (checkboxHeader.Checked)
                    {
                        foreach (DataGridViewRow row in dgv_InputCredentials.Rows)
                        {
                            row.Cells[0].Value = true;
                        }
                    }
                    else if (!checkboxHeader.Checked)
                    {
                        foreach (DataGridViewRow row in dgv_InputCredentials.Rows)
                        {
                            row.Cells[0].Value = false;
                        }
                    }
                    // RefreshEdit makes the cell being edited show its new value, not the value it
                    // had before the loop.
                    dgv_InputCredentials.RefreshEdit();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + "() : " + ex.Message);
            }
        }

        private void btn_browse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "CSV Files(*.csv)|*.csv";
                if (DialogResult.OK.Equals(dialog.ShowDialog()))
                {
                    // The header checkbox is enabled once a file has been chosen, even if loading
                    // it fails afterwards.
                    checkboxHeader.Enabled = true;
                    txt_CSVFile.Text = dialog.FileName;
                    // The path is stored in the DTO before loading, so it is kept even when the
                    // CSV turns out to be invalid.
                    m_objViewDTO.m_objCloudCredentialDTO.UserlistCSVPath = txt_CSVFile.Text;
                    loadCSVDataInGridView(txt_CSVFile.Text);
                    // If the header was ticked, this change fires ckBox_CheckedChanged, which
                    // unticks every new row. If it was already unticked, no event fires, and the
                    // new rows keep null checkbox values.
                    checkboxHeader.Checked = false;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> btn_browse_Click : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        private void linklbl_sampleCSV_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            const string METHOD_NAME = "linklbl_sampleCSV_LinkClicked";
            try
            {
                // Sample.csv is expected in the application's startup folder. Process.Start opens
                // it with the program associated with the file type.
                string strfileToLoad = Application.StartupPath + "\\Sample.csv";
                System.Diagnostics.Process.Start(strfileToLoad);
            }
            catch (Exception ex)
            {
                // A missing file or a missing file association only produces a log entry. The user
                // sees nothing.
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + "() : " + ex.Message);
            }
        }

        /// <summary>
        /// Cell click Event Handler for the Input Credential Grid View
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void dgv_InputCredentials_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The handler acts only on checkbox cells (column 0) of real rows (RowIndex -1 is the
            // header) whose value is not null.
            if (e.ColumnIndex == 0 && e.RowIndex != -1 && dgv_InputCredentials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                try
                {
                    // The grid is disabled while the value is toggled. The finally block turns it
                    // back on even when an exception occurs.
                    dgv_InputCredentials.Enabled = false;
                    if (dgv_InputCredentials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals(true))
                    {
                        dgv_InputCredentials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        //Uncheck the Header Check box
                        if (checkboxHeader.Checked)
                        {
                            // The guard is set before the header is unticked, so
                            // ckBox_CheckedChanged leaves the other rows as they are.
                            m_isChecked = true;
                            checkboxHeader.Checked = false;
                        }

                    }
                    else
                    {
                        dgv_InputCredentials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        //If all rows are checked check the Header checkbox 
                        bool allItemChecked = true;
                        // Every row is scanned, and any null or false cell makes the result false.
                        // Example: with 3 rows holding true, true and null, the header is not
                        // ticked.
                        foreach (DataGridViewRow item in dgv_InputCredentials.Rows)
                        {
                            if (!true.Equals(item.Cells[0].Value))
                            {
                                allItemChecked = false;
                            }
                        }
                        if (allItemChecked)
                        {
                            // The guard is raised again so that ticking the header does not
                            // rewrite every row.
                            m_isChecked = true;
                            checkboxHeader.Checked = true;
                        }
                    }
                    dgv_InputCredentials.Refresh();
                    // The guard is cleared once the header has been changed, so later clicks by
                    // the user on the header apply to all rows.
                    m_isChecked = false;
                    dgv_InputCredentials.Enabled = true;
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(CLASS_NAME + "->dgv_InputCredentials_CellClick() : " + ex.Message);
                }
                finally
                {
                    dgv_InputCredentials.Enabled = true;
                }
            }
        }

        private void dgv_InputCredentials_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }
       
        private void dgv_InputCredentials_Sorted(object sender, EventArgs e)
        {
            const string METHOD_NAME = "dgv_InputCredentials_Sorted";
            try
            {
                // Sorting reorders the bound rows. When the header is ticked, the loop below ticks
                // every row again.
                if (!this.m_isChecked)
                {
                    if (checkboxHeader.Checked)
                    {
                        foreach (DataGridViewRow row in dgv_InputCredentials.Rows)
                        {
                            row.Cells[0].Value = true;
                        }
                    }
                    else if (!checkboxHeader.Checked)
                    {
                        foreach (DataGridViewRow row in dgv_InputCredentials.Rows)
                        {
                            //Preserve users check selection, when header checkbox is not selected 
                            row.Cells[0].Value = row.Cells[0].Value;
                        }
                    }
                    // RefreshEdit repaints the cell being edited with its reasserted value after
                    // the sort.
                    dgv_InputCredentials.RefreshEdit();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + "() : " + ex.Message);
            }
        }
        #endregion
    }
}
