/*
 * Implements a wizard step where the user sets document export filters (permission mapping, a
 * creation-date range and file types), checks them, asks for cloud credentials and then moves on
 * to the export view. Checkbox handlers enable or disable their inputs and record on/off flags in
 * the shared ViewDTO. The Export button runs applyFilters, which reads the selected tab and
 * validates the document tab through applyDocFilter, writing dates, file types and permission
 * mappings into the DTO. Only if that passes does showCredentialForm open a modal credential
 * dialog whose static event handlers set two static flags. btn_Next_Click reads those flags after
 * the dialog closes to decide whether to navigate.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WizardBaseUIComponent.Classes;
using WizardBaseUIComponent.IView;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.Presenter;
using System.IO;
using SysFramework.Tools;

namespace WizardBaseUIComponent.View
{
    public class CloudExportSetting : UserControl, IView.IView
    {
        #region "Variable Declaration"

        /// <summary>
        /// Prefix written before the method name in error log entries.
        /// </summary>
        string CLASS_NAME = "CloudExportSetting";     
        /// <summary>
        /// Shared ViewDTO singleton; every value chosen on this screen is written into its
        /// m_objCloudExportSettingDTO rather than kept in the control.
        /// </summary>
        internal static WizardBaseUIComponent.Classes.ViewDTO m_objViewDTO = WizardBaseUIComponent.Classes.ViewDTO.ViewDTOInstance;
        /// <summary>
        /// Singleton used to switch the wizard to another view by name.
        /// </summary>
        internal ViewManager m_objViewManager = ViewManager.ViewManagerInstance;        
        public ILog m_objLogFile = LogManager.GetLogger("CloudExportSetting");
        private CloudExportSettingPresenter m_objCloudExportSettingPresenter = new CloudExportSettingPresenter();
        /// <summary>
        /// Result of the last Login button check; it starts true.
        /// </summary>
        bool IsValidCredential = true;
        /// <summary>
        /// Static so the static credential handlers can set it; btn_Next_Click reads it once the
        /// credential dialog has closed.
        /// </summary>
        private static bool m_IsLoginSucc = false;
        /// <summary>
        /// Set when the credential dialog reports a cancel, so the Export path can stop without
        /// showing a failure alert.
        /// </summary>
        private static bool m_IsCancelLogin = false;


        #endregion "Variable Declaration"

        #region Constructor
        /// <summary>
        /// Constructor to initializes the components of the control 
        /// </summary>
        public CloudExportSetting()
        {
            // Must run first, because every handler and the Load event use the controls it
            // creates.
            this.InitializeComponent();
            //Added for prevent flicker issue.
            this.DoubleBuffered = true;
        }
        #endregion "Constructor"

        #region Button Events



        /// <summary>
        /// Success handler for the credential dialog: stores the user ID as AdminName, marks the
        /// login as successful and clears any cancel state.
        /// </summary>
        private static void Credentialobj_OnSuccessFullLogin(string p_strUserID, string p_strPwd)
        {
            m_objViewDTO.m_objCloudExportSettingDTO.AdminName = p_strUserID;

            m_IsLoginSucc = true;
            m_IsCancelLogin = false;
        }

        private void btn_Login_Click(object sender, EventArgs e)
        {
            try
            {
                // The presenter does the check itself; this handler only shows a success or
                // failure alert based on its result.
                IsValidCredential = m_objCloudExportSettingPresenter.AuthenticateUserCredentials();
                if (IsValidCredential)
                {
                    SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_LOGIN_SCUCCESS, Choice.OK, IconType.Error);
                }
                else
                {
                    SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_LOGIN_FAILED, Choice.OK, IconType.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with class and method name plus the stack trace and are
                // not rethrown, so a failing check shows no alert.
                m_objLogFile.Error(CLASS_NAME + " -> btn_Login_Click : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }


        private void chb_setFilters_CheckedChanged(object sender, EventArgs e)
        {
            // Runs the same validation as Export, so invalid values bring up their alerts here
            // too; the result is not used.
            applyFilters();
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            bool isValid = false;
            // Filters are validated and written to the DTO before any credential prompt, so an
            // invalid filter never opens the dialog.
            isValid = applyFilters();

            if (isValid)
            {
                showCredentialForm();

                // A cancelled dialog ends the click quietly: no navigation and no failure alert.
                if (m_IsCancelLogin)
                {
                    return;
                }

                if (m_IsLoginSucc)
                {
                    // Navigation to the export report view happens only after the success handler
                    // has set m_IsLoginSucc during this dialog.
                    this.m_objViewManager.GetRequestedViewObject(ViewNames.ExportReport);
                }
                else
                {
                    SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_LOGIN_FAILED, Choice.OK, IconType.Error);
                }
            }
        }

        private void btn_Prev_Click(object sender, EventArgs e)
        {
            // Goes back to the credential view without validating or saving anything on this
            // screen.
            this.m_objViewManager.GetRequestedViewObject(ViewNames.CloudCredential);
        }

        private void btn_browseCSV_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = "";
            if (DialogResult.OK.Equals(openFileDialog.ShowDialog()))
            {             
            }
        }        

        #endregion

        private void cb_IsDateFilterSelected_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are usable only while the date filter is on; the checked state is copied
            // to the DTO so later steps know whether to apply the range.
            if (cb_IsDateFilterSelected.Checked)
            {
                dt_FromDate.Enabled = true;
                dt_Todate.Enabled = true;
            }
            else
            {
                dt_FromDate.Enabled = false;
                dt_Todate.Enabled = false;
            }
            m_objViewDTO.m_objCloudExportSettingDTO.IsDateFilterApply = cb_IsDateFilterSelected.Checked;
        }

        private void cb_IsFileTypeFilter_CheckedChanged(object sender, EventArgs e)
        {
            // The file type box follows its checkbox, and the checked state is stored in the DTO.
            if (cb_IsFileTypeFilter.Checked)
            {
                txt_IncludeFileType.Enabled = true;
            }
            else
            {
                txt_IncludeFileType.Enabled = false;
            }
            m_objViewDTO.m_objCloudExportSettingDTO.IsFileTypeFilterApply = cb_IsFileTypeFilter.Checked;
        }

        private void cb_Permissions_CheckedChanged(object sender, EventArgs e)
        {
            // All four mapping combos follow the checkbox, although the Owner combo is set
            // invisible by the designer code; IsPermissionMapped mirrors the checkbox.
            if (cb_Permissions.Checked == true)
            {
                ComboBx_Read.Enabled = true;
                ComboBx_Write.Enabled = true;
                ComboBx_Owner.Enabled = true;
                ComboBx_Comment.Enabled = true;
                m_objViewDTO.m_objCloudExportSettingDTO.IsPermissionMapped = true;
            }
            else
            {
                ComboBx_Read.Enabled = false;
                ComboBx_Write.Enabled = false;
                ComboBx_Owner.Enabled = false;
                ComboBx_Comment.Enabled = false;
                m_objViewDTO.m_objCloudExportSettingDTO.IsPermissionMapped = false;
            }
        }

        private void CloudExportSetting_Load(object sender, EventArgs e)
        {
            // Sets the default mapping. Each combo holds Read then Write, so the defaults are
            // Read→Read, Write→Write, Owner→Write and Comment→Read; an index of 1 needs at least
            // two items.
            this.ComboBx_Read.SelectedIndex = 0;
            this.ComboBx_Write.SelectedIndex = 1;
            this.ComboBx_Owner.SelectedIndex = 1;
            this.ComboBx_Comment.SelectedIndex = 0;
        }

        #region Private Methods

        /// <summary>
        /// Get the current selected tab and invoke the filters method accordingly
        /// </summary>
        private bool applyFilters()
        {
            string selectedTab = string.Empty;
            TabNames lTabName;
            bool isValid = false;
            try
            {
                selectedTab = tbcntl_filters.SelectedTab.Name;
                // If the tab name does not parse, lTabName keeps the enum's default value; only
                // DOCUMENT leads to validation, and any other value returns false.
                Enum.TryParse<TabNames>(selectedTab, out lTabName);
                switch (lTabName)
                {
                    case TabNames.DOCUMENT:
                        isValid = applyDocFilter();
                        break;
                }
            }
            catch (Exception)
            {
            }
            // An exception inside the try, such as no selected tab, leaves isValid false, so the
            // caller treats it as invalid input.
            return isValid;
        }

        private static void showCredentialForm()
        {
            m_IsLoginSucc = false;
            m_IsCancelLogin = false;
            // Both flags are cleared before the dialog opens, so a result from an earlier attempt
            // cannot carry over.
            WizardBaseUIComponent.View.Credential objCredential = new Credential(WizardBaseUIComponent.Classes.UserManagement.ONEDRIVE);       
            // Removing each handler before adding it keeps at most one subscription per handler on
            // this dialog.
            objCredential.OnSuccessFullLogin -= new Credential.SuccessFullLogin(Credentialobj_OnSuccessFullLogin);
            objCredential.OnSuccessFullLogin += new Credential.SuccessFullLogin(Credentialobj_OnSuccessFullLogin);

            objCredential.OnCancelLogin -= new Credential.CancelLogin(Credentialobj_OnCancelLogin);
            objCredential.OnCancelLogin += new Credential.CancelLogin(Credentialobj_OnCancelLogin);

            objCredential.linkLabel1.Text = Common.OneDrivelinkText;
            objCredential.lbl_Header.Text = Common.OneDriveHeaderText;
            // Modal call; the handlers run while it is open, so the flags are final when it
            // returns and showCredentialForm comes back to btn_Next_Click.
            objCredential.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            objCredential.Dispose();
        }

        private static void Credentialobj_OnCancelLogin()
        {
            m_IsCancelLogin = true;
        }

        /// <summary>
        /// Starts as true, so it returns true when no filter checkbox is checked. Each failing
        /// check shows its alert and returns false at once, and earlier sections may already have
        /// written the DTO by then.
        /// </summary>
        private bool applyDocFilter()
        {
            bool isValid = true;

            if (cb_IsDateFilterSelected.Checked)
            {
                // Rejects a picker value at either DateTime extreme before the range is compared.
                if (dt_FromDate.Value.Equals(DateTime.MinValue) || 
                    dt_Todate.Value.Equals(DateTime.MinValue) ||
                    dt_FromDate.Value.Equals(DateTime.MaxValue) ||
                    dt_Todate.Value.Equals(DateTime.MaxValue))
                {
                    SysUtil.ShowAlert(Common.ProductName, ResourceFile.INVALID_DATE_FILTER, Choice.OK, IconType.Error);
                    isValid = false;
                    return isValid;
                }

                // Compares full values including time of day, so on the same day a From time of
                // 15:00 and a To time of 09:00 is rejected.
                if (dt_FromDate.Value > dt_Todate.Value)
                {
                    SysUtil.ShowAlert(Common.ProductName, ResourceFile.INVALID_DATE_FILTER,
                        Choice.OK, IconType.Error);
                    isValid = false;
                    return isValid;
                }

                // Only the date part is stored, so a value at 14:30 is saved as midnight of that
                // day.
                m_objViewDTO.m_objCloudExportSettingDTO.fromDateTime = dt_FromDate.Value.Date;
                m_objViewDTO.m_objCloudExportSettingDTO.ToDateTime = dt_Todate.Value.Date;
                isValid = true;
            }

            if (cb_IsFileTypeFilter.Checked)
            {
                if (!String.IsNullOrEmpty(txt_IncludeFileType.Text))
                {
                    // Text is lowercased and split on commas with spaces kept: typing "PDF , Txt"
                    // stores "pdf " and " txt".
                    string strIncFilesList = txt_IncludeFileType.Text.ToLower();
                    List<string> output = strIncFilesList.Split(new char[] { ',' }).ToList();
                    if (output.Count > 0)
                    {
                        m_objViewDTO.m_objCloudExportSettingDTO.IncludeFileType = output;
                        isValid = true;
                    }
                    else
                    {
                        SysUtil.ShowAlert(Common.ProductName, ResourceFile.INVALID_FILETYPELIST_MSG,
                           Choice.OK, IconType.Error);
                        isValid = false;
                        return isValid;
                    }
                }
                else
                {
                    SysUtil.ShowAlert(Common.ProductName, ResourceFile.INVALID_FILETYPELIST_MSG,
                       Choice.OK, IconType.Error);
                    isValid = false;
                    return isValid;
                }
            }

            if (cb_Permissions.Checked == true)
            {
                // A new dictionary on each call means that running validation twice does not make
                // Add throw on an existing key.
                m_objViewDTO.m_objCloudExportSettingDTO.PermissionMapping = new Dictionary<string, string>();
                // Three entries are written, keyed reader, writer and commenter, holding the Read,
                // Write and Comment combo texts; with the Load defaults they are Read, Write and
                // Read.
                m_objViewDTO.m_objCloudExportSettingDTO.PermissionMapping.Add("reader",
                    ComboBx_Read.SelectedItem.ToString());
                m_objViewDTO.m_objCloudExportSettingDTO.PermissionMapping.Add("writer",
                    ComboBx_Write.SelectedItem.ToString());
                m_objViewDTO.m_objCloudExportSettingDTO.PermissionMapping.Add("commenter",
                    ComboBx_Comment.SelectedItem.ToString());
            }

            return isValid;
        }        

        /// <summary>
        /// An ID that is null, empty or has no "@" gets an alert and then an exception with the
        /// same message, so the caller stops; for example "admin" fails and "a@b" is stored as
        /// AdminName.
        /// </summary>
        private void validateAdminID(string p_strAdminID)
        {
            if (string.IsNullOrEmpty(p_strAdminID) || !p_strAdminID.Contains("@"))
            {
                SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_INVALID_ADMINID, Choice.OK, IconType.Error);
                throw new Exception(ResourceFile.MSG_INVALID_ADMINID);
            }
            m_objViewDTO.m_objCloudExportSettingDTO.AdminName = p_strAdminID;
        }

        /// <summary>
        /// An empty or null password gets an alert and an exception; any other value is stored as
        /// AdminPass.
        /// </summary>
        private void validateAdminPWD(string p_strPassword)
        {
            if (string.IsNullOrEmpty(p_strPassword))
            {
                SysUtil.ShowAlert(Common.ProductName, ResourceFile.MSG_INVALID_PASSWORD, Choice.OK, IconType.Error);
                throw new Exception(ResourceFile.MSG_INVALID_PASSWORD);
            }
            m_objViewDTO.m_objCloudExportSettingDTO.AdminPass = p_strPassword;
        }        

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_ExportSetting;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel pnl_Navigation;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Button btn_Prev;
        private System.Windows.Forms.TabControl tbcntl_filters;
        private System.Windows.Forms.TabPage tabpage_doc;
        private System.Windows.Forms.Label lbl_IncludeFileType;
        private System.Windows.Forms.Label lbl_dateVal;
        private System.Windows.Forms.DateTimePicker dt_Todate;
        private System.Windows.Forms.DateTimePicker dt_FromDate;
        private System.Windows.Forms.TableLayoutPanel tlp_Filters;
        private System.Windows.Forms.Panel pnl_Filters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gb_DateFilter;
        private System.Windows.Forms.GroupBox gb_FileFilters;
        private System.Windows.Forms.Panel pnl_navigator;
        private System.Windows.Forms.Panel pnl_filefilters;
        private System.Windows.Forms.Panel pnl_dateFilters;
        private System.Windows.Forms.Label lbl_Note;
        private System.Windows.Forms.CheckBox cb_IsFileTypeFilter;
        private System.Windows.Forms.CheckBox cb_IsDateFilterSelected;
        private System.Windows.Forms.Label label1;
        private WizardBaseUIComponent.Classes.CueTextBox txt_IncludeFileType;
        private SysFramework.Tools.SysPanel.SysPanel sysPanel1;
        private System.Windows.Forms.GroupBox gb_Permission;
        private System.Windows.Forms.TableLayoutPanel tlp_Permissions;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRead;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_write;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.CheckBox cb_Permissions;
        private SysFramework.Tools.SysComboBox.SysComboBox ComboBx_Read;
        private System.Windows.Forms.Label lblComment;
        private SysFramework.Tools.SysComboBox.SysComboBox ComboBx_Write;
        private SysFramework.Tools.SysComboBox.SysComboBox ComboBx_Comment;
        private System.Windows.Forms.Label lbl_Owner;
        private SysFramework.Tools.SysComboBox.SysComboBox ComboBx_Owner;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base class
            // free the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an outer one-cell table holds a two-row table with the filter tab
        /// control (about 88%) above the navigation panel. The document tab stacks the permission
        /// group, the date group and a file type group in a fixed 97-pixel row. Date pickers, the
        /// file type box and all mapping combos start disabled until their checkbox is ticked. The
        /// three checkbox, Previous, Export and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_ExportSetting = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_Navigation = new System.Windows.Forms.Panel();
            this.tlp_Filters = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_Filters = new System.Windows.Forms.Panel();
            this.tbcntl_filters = new System.Windows.Forms.TabControl();
            this.tabpage_doc = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_filefilters = new System.Windows.Forms.Panel();
            this.gb_DateFilter = new System.Windows.Forms.GroupBox();
            this.cb_IsDateFilterSelected = new System.Windows.Forms.CheckBox();
            this.lbl_dateVal = new System.Windows.Forms.Label();
            this.dt_FromDate = new System.Windows.Forms.DateTimePicker();
            this.dt_Todate = new System.Windows.Forms.DateTimePicker();
            this.pnl_dateFilters = new System.Windows.Forms.Panel();
            this.gb_Permission = new System.Windows.Forms.GroupBox();
            this.cb_Permissions = new System.Windows.Forms.CheckBox();
            this.tlp_Permissions = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRead = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblComment = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ComboBx_Read = new SysFramework.Tools.SysComboBox.SysComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ComboBx_Comment = new SysFramework.Tools.SysComboBox.SysComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lbl_write = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lbl_Owner = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.ComboBx_Write = new SysFramework.Tools.SysComboBox.SysComboBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.ComboBx_Owner = new SysFramework.Tools.SysComboBox.SysComboBox();
            this.sysPanel1 = new SysFramework.Tools.SysPanel.SysPanel();
            this.gb_FileFilters = new System.Windows.Forms.GroupBox();
            this.cb_IsFileTypeFilter = new System.Windows.Forms.CheckBox();
            this.lbl_Note = new System.Windows.Forms.Label();
            this.lbl_IncludeFileType = new System.Windows.Forms.Label();
            this.txt_IncludeFileType = new WizardBaseUIComponent.Classes.CueTextBox();
            this.pnl_navigator = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Prev = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tlp_ExportSetting.SuspendLayout();
            this.pnl_Navigation.SuspendLayout();
            this.tlp_Filters.SuspendLayout();
            this.pnl_Filters.SuspendLayout();
            this.tbcntl_filters.SuspendLayout();
            this.tabpage_doc.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnl_filefilters.SuspendLayout();
            this.gb_DateFilter.SuspendLayout();
            this.pnl_dateFilters.SuspendLayout();
            this.gb_Permission.SuspendLayout();
            this.tlp_Permissions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.sysPanel1.SuspendLayout();
            this.gb_FileFilters.SuspendLayout();
            this.pnl_navigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_ExportSetting
            // 
            this.tlp_ExportSetting.ColumnCount = 1;
            this.tlp_ExportSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_ExportSetting.Controls.Add(this.pnl_Navigation, 0, 0);
            this.tlp_ExportSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_ExportSetting.Location = new System.Drawing.Point(0, 0);
            this.tlp_ExportSetting.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_ExportSetting.Name = "tlp_ExportSetting";
            this.tlp_ExportSetting.RowCount = 1;
            this.tlp_ExportSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.33533F));
            this.tlp_ExportSetting.Size = new System.Drawing.Size(684, 462);
            this.tlp_ExportSetting.TabIndex = 0;
            // 
            // pnl_Navigation
            // 
            this.pnl_Navigation.Controls.Add(this.tlp_Filters);
            this.pnl_Navigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Navigation.Location = new System.Drawing.Point(0, 0);
            this.pnl_Navigation.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_Navigation.Name = "pnl_Navigation";
            this.pnl_Navigation.Size = new System.Drawing.Size(684, 462);
            this.pnl_Navigation.TabIndex = 4;
            // 
            // tlp_Filters
            // 
            this.tlp_Filters.ColumnCount = 1;
            this.tlp_Filters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Filters.Controls.Add(this.pnl_Filters, 0, 0);
            this.tlp_Filters.Controls.Add(this.pnl_navigator, 0, 1);
            this.tlp_Filters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Filters.Location = new System.Drawing.Point(0, 0);
            this.tlp_Filters.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Filters.Name = "tlp_Filters";
            this.tlp_Filters.RowCount = 2;
            this.tlp_Filters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.66234F));
            this.tlp_Filters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.33766F));
            this.tlp_Filters.Size = new System.Drawing.Size(684, 462);
            this.tlp_Filters.TabIndex = 4;
            // 
            // pnl_Filters
            // 
            this.pnl_Filters.Controls.Add(this.tbcntl_filters);
            this.pnl_Filters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Filters.Location = new System.Drawing.Point(0, 0);
            this.pnl_Filters.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_Filters.Name = "pnl_Filters";
            this.pnl_Filters.Size = new System.Drawing.Size(684, 405);
            this.pnl_Filters.TabIndex = 0;
            // 
            // tbcntl_filters
            // 
            this.tbcntl_filters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcntl_filters.Controls.Add(this.tabpage_doc);
            this.tbcntl_filters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbcntl_filters.Location = new System.Drawing.Point(28, 22);
            this.tbcntl_filters.Margin = new System.Windows.Forms.Padding(0);
            this.tbcntl_filters.Name = "tbcntl_filters";
            this.tbcntl_filters.SelectedIndex = 0;
            this.tbcntl_filters.Size = new System.Drawing.Size(626, 369);
            this.tbcntl_filters.TabIndex = 3;
            // 
            // tabpage_doc
            // 
            this.tabpage_doc.Controls.Add(this.tableLayoutPanel1);
            this.tabpage_doc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabpage_doc.Location = new System.Drawing.Point(4, 22);
            this.tabpage_doc.Margin = new System.Windows.Forms.Padding(0);
            this.tabpage_doc.Name = "tabpage_doc";
            this.tabpage_doc.Padding = new System.Windows.Forms.Padding(3);
            this.tabpage_doc.Size = new System.Drawing.Size(618, 343);
            this.tabpage_doc.TabIndex = 0;
            this.tabpage_doc.Text = "Document Filter";
            this.tabpage_doc.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnl_filefilters, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnl_dateFilters, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.sysPanel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 57.61317F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.38683F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(612, 337);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // pnl_filefilters
            // 
            this.pnl_filefilters.Controls.Add(this.gb_DateFilter);
            this.pnl_filefilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_filefilters.Location = new System.Drawing.Point(0, 138);
            this.pnl_filefilters.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_filefilters.Name = "pnl_filefilters";
            this.pnl_filefilters.Size = new System.Drawing.Size(612, 101);
            this.pnl_filefilters.TabIndex = 5;
            // 
            // gb_DateFilter
            // 
            this.gb_DateFilter.Controls.Add(this.cb_IsDateFilterSelected);
            this.gb_DateFilter.Controls.Add(this.lbl_dateVal);
            this.gb_DateFilter.Controls.Add(this.dt_FromDate);
            this.gb_DateFilter.Controls.Add(this.dt_Todate);
            this.gb_DateFilter.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gb_DateFilter.Location = new System.Drawing.Point(20, 10);
            this.gb_DateFilter.Margin = new System.Windows.Forms.Padding(0);
            this.gb_DateFilter.Name = "gb_DateFilter";
            this.gb_DateFilter.Size = new System.Drawing.Size(576, 77);
            this.gb_DateFilter.TabIndex = 5;
            this.gb_DateFilter.TabStop = false;
            this.gb_DateFilter.Text = "     Date Filters";
            // 
            // cb_IsDateFilterSelected
            // 
            this.cb_IsDateFilterSelected.AutoSize = true;
            this.cb_IsDateFilterSelected.Location = new System.Drawing.Point(9, 2);
            this.cb_IsDateFilterSelected.Name = "cb_IsDateFilterSelected";
            this.cb_IsDateFilterSelected.Size = new System.Drawing.Size(15, 14);
            this.cb_IsDateFilterSelected.TabIndex = 3;
            this.cb_IsDateFilterSelected.UseVisualStyleBackColor = true;
            this.cb_IsDateFilterSelected.CheckedChanged += new System.EventHandler(this.cb_IsDateFilterSelected_CheckedChanged);
            // 
            // lbl_dateVal
            // 
            this.lbl_dateVal.AutoSize = true;
            this.lbl_dateVal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dateVal.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbl_dateVal.Location = new System.Drawing.Point(21, 34);
            this.lbl_dateVal.Name = "lbl_dateVal";
            this.lbl_dateVal.Size = new System.Drawing.Size(90, 14);
            this.lbl_dateVal.TabIndex = 2;
            this.lbl_dateVal.Text = "Creation Date :";
            // 
            // dt_FromDate
            // 
            this.dt_FromDate.Enabled = false;
            this.dt_FromDate.Location = new System.Drawing.Point(125, 30);
            this.dt_FromDate.Margin = new System.Windows.Forms.Padding(0);
            this.dt_FromDate.Name = "dt_FromDate";
            this.dt_FromDate.Size = new System.Drawing.Size(209, 22);
            this.dt_FromDate.TabIndex = 0;
            // 
            // dt_Todate
            // 
            this.dt_Todate.Enabled = false;
            this.dt_Todate.Location = new System.Drawing.Point(346, 30);
            this.dt_Todate.Margin = new System.Windows.Forms.Padding(0);
            this.dt_Todate.Name = "dt_Todate";
            this.dt_Todate.Size = new System.Drawing.Size(209, 22);
            this.dt_Todate.TabIndex = 1;
            // 
            // pnl_dateFilters
            // 
            this.pnl_dateFilters.Controls.Add(this.gb_Permission);
            this.pnl_dateFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_dateFilters.Location = new System.Drawing.Point(0, 0);
            this.pnl_dateFilters.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_dateFilters.Name = "pnl_dateFilters";
            this.pnl_dateFilters.Size = new System.Drawing.Size(612, 138);
            this.pnl_dateFilters.TabIndex = 6;
            // 
            // gb_Permission
            // 
            this.gb_Permission.Controls.Add(this.cb_Permissions);
            this.gb_Permission.Controls.Add(this.tlp_Permissions);
            this.gb_Permission.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gb_Permission.Location = new System.Drawing.Point(20, 9);
            this.gb_Permission.Margin = new System.Windows.Forms.Padding(0);
            this.gb_Permission.Name = "gb_Permission";
            this.gb_Permission.Size = new System.Drawing.Size(575, 120);
            this.gb_Permission.TabIndex = 0;
            this.gb_Permission.TabStop = false;
            this.gb_Permission.Text = "     Permissions";
            // 
            // cb_Permissions
            // 
            this.cb_Permissions.AutoSize = true;
            this.cb_Permissions.Location = new System.Drawing.Point(10, 1);
            this.cb_Permissions.Margin = new System.Windows.Forms.Padding(0);
            this.cb_Permissions.Name = "cb_Permissions";
            this.cb_Permissions.Size = new System.Drawing.Size(15, 14);
            this.cb_Permissions.TabIndex = 1;
            this.cb_Permissions.UseVisualStyleBackColor = true;
            this.cb_Permissions.CheckedChanged += new System.EventHandler(this.cb_Permissions_CheckedChanged);
            // 
            // tlp_Permissions
            // 
            this.tlp_Permissions.ColumnCount = 4;
            this.tlp_Permissions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Permissions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlp_Permissions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Permissions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlp_Permissions.Controls.Add(this.panel1, 0, 0);
            this.tlp_Permissions.Controls.Add(this.panel2, 0, 1);
            this.tlp_Permissions.Controls.Add(this.panel4, 1, 0);
            this.tlp_Permissions.Controls.Add(this.panel5, 1, 1);
            this.tlp_Permissions.Controls.Add(this.panel7, 2, 0);
            this.tlp_Permissions.Controls.Add(this.panel8, 2, 1);
            this.tlp_Permissions.Controls.Add(this.panel10, 3, 0);
            this.tlp_Permissions.Controls.Add(this.panel11, 3, 1);
            this.tlp_Permissions.Location = new System.Drawing.Point(10, 21);
            this.tlp_Permissions.Name = "tlp_Permissions";
            this.tlp_Permissions.RowCount = 2;
            this.tlp_Permissions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Permissions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Permissions.Size = new System.Drawing.Size(552, 83);
            this.tlp_Permissions.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblRead);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(110, 41);
            this.panel1.TabIndex = 0;
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRead.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblRead.Location = new System.Drawing.Point(14, 15);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(38, 14);
            this.lblRead.TabIndex = 0;
            this.lblRead.Text = "Read";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblComment);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 41);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(110, 42);
            this.panel2.TabIndex = 1;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComment.Location = new System.Drawing.Point(14, 14);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(66, 14);
            this.lblComment.TabIndex = 2;
            this.lblComment.Text = "Comment";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ComboBx_Read);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(110, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(165, 41);
            this.panel4.TabIndex = 3;
            // 
            // ComboBx_Read
            // 
            this.ComboBx_Read.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBx_Read.Enabled = false;
            this.ComboBx_Read.FormattingEnabled = true;
            this.ComboBx_Read.Items.AddRange(new object[] {
            "Read",
            "Write"});
            this.ComboBx_Read.Location = new System.Drawing.Point(11, 12);
            this.ComboBx_Read.Margin = new System.Windows.Forms.Padding(0);
            this.ComboBx_Read.Name = "ComboBx_Read";
            this.ComboBx_Read.Size = new System.Drawing.Size(121, 22);
            this.ComboBx_Read.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ComboBx_Comment);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(110, 41);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(165, 42);
            this.panel5.TabIndex = 4;
            // 
            // ComboBx_Comment
            // 
            this.ComboBx_Comment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBx_Comment.Enabled = false;
            this.ComboBx_Comment.FormattingEnabled = true;
            this.ComboBx_Comment.Items.AddRange(new object[] {
            "Read",
            "Write"});
            this.ComboBx_Comment.Location = new System.Drawing.Point(11, 11);
            this.ComboBx_Comment.Margin = new System.Windows.Forms.Padding(0);
            this.ComboBx_Comment.Name = "ComboBx_Comment";
            this.ComboBx_Comment.Size = new System.Drawing.Size(121, 22);
            this.ComboBx_Comment.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lbl_write);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(275, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(110, 41);
            this.panel7.TabIndex = 6;
            // 
            // lbl_write
            // 
            this.lbl_write.AutoSize = true;
            this.lbl_write.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_write.Location = new System.Drawing.Point(24, 15);
            this.lbl_write.Name = "lbl_write";
            this.lbl_write.Size = new System.Drawing.Size(40, 14);
            this.lbl_write.TabIndex = 1;
            this.lbl_write.Text = "Write";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lbl_Owner);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(275, 41);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(110, 42);
            this.panel8.TabIndex = 7;
            // 
            // lbl_Owner
            // 
            this.lbl_Owner.AutoSize = true;
            this.lbl_Owner.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Owner.Location = new System.Drawing.Point(24, 14);
            this.lbl_Owner.Name = "lbl_Owner";
            this.lbl_Owner.Size = new System.Drawing.Size(47, 14);
            this.lbl_Owner.TabIndex = 1;
            this.lbl_Owner.Text = "Owner";
            this.lbl_Owner.Visible = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.ComboBx_Write);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(385, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(167, 41);
            this.panel10.TabIndex = 9;
            // 
            // ComboBx_Write
            // 
            this.ComboBx_Write.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBx_Write.Enabled = false;
            this.ComboBx_Write.FormattingEnabled = true;
            this.ComboBx_Write.Items.AddRange(new object[] {
            "Read",
            "Write"});
            this.ComboBx_Write.Location = new System.Drawing.Point(29, 12);
            this.ComboBx_Write.Margin = new System.Windows.Forms.Padding(0);
            this.ComboBx_Write.Name = "ComboBx_Write";
            this.ComboBx_Write.Size = new System.Drawing.Size(121, 22);
            this.ComboBx_Write.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.ComboBx_Owner);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(385, 41);
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(167, 42);
            this.panel11.TabIndex = 10;
            // 
            // ComboBx_Owner
            // 
            this.ComboBx_Owner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBx_Owner.Enabled = false;
            this.ComboBx_Owner.FormattingEnabled = true;
            this.ComboBx_Owner.Items.AddRange(new object[] {
            "Read",
            "Write"});
            this.ComboBx_Owner.Location = new System.Drawing.Point(29, 11);
            this.ComboBx_Owner.Margin = new System.Windows.Forms.Padding(0);
            this.ComboBx_Owner.Name = "ComboBx_Owner";
            this.ComboBx_Owner.Size = new System.Drawing.Size(121, 22);
            this.ComboBx_Owner.TabIndex = 1;
            this.ComboBx_Owner.Visible = false;
            // 
            // sysPanel1
            // 
            this.sysPanel1.Controls.Add(this.gb_FileFilters);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(0, 239);
            this.sysPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel1.Size = new System.Drawing.Size(612, 98);
            this.sysPanel1.TabIndex = 7;
            // 
            // gb_FileFilters
            // 
            this.gb_FileFilters.Controls.Add(this.cb_IsFileTypeFilter);
            this.gb_FileFilters.Controls.Add(this.lbl_Note);
            this.gb_FileFilters.Controls.Add(this.lbl_IncludeFileType);
            this.gb_FileFilters.Controls.Add(this.txt_IncludeFileType);
            this.gb_FileFilters.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gb_FileFilters.Location = new System.Drawing.Point(20, 10);
            this.gb_FileFilters.Margin = new System.Windows.Forms.Padding(0);
            this.gb_FileFilters.Name = "gb_FileFilters";
            this.gb_FileFilters.Size = new System.Drawing.Size(576, 78);
            this.gb_FileFilters.TabIndex = 6;
            this.gb_FileFilters.TabStop = false;
            this.gb_FileFilters.Text = "     File Type Filters";
            // 
            // cb_IsFileTypeFilter
            // 
            this.cb_IsFileTypeFilter.AutoSize = true;
            this.cb_IsFileTypeFilter.Location = new System.Drawing.Point(9, 1);
            this.cb_IsFileTypeFilter.Name = "cb_IsFileTypeFilter";
            this.cb_IsFileTypeFilter.Size = new System.Drawing.Size(15, 14);
            this.cb_IsFileTypeFilter.TabIndex = 6;
            this.cb_IsFileTypeFilter.UseVisualStyleBackColor = true;
            this.cb_IsFileTypeFilter.CheckedChanged += new System.EventHandler(this.cb_IsFileTypeFilter_CheckedChanged);
            // 
            // lbl_Note
            // 
            this.lbl_Note.AutoSize = true;
            this.lbl_Note.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Note.Location = new System.Drawing.Point(163, 58);
            this.lbl_Note.Name = "lbl_Note";
            this.lbl_Note.Size = new System.Drawing.Size(294, 56);
            this.lbl_Note.TabIndex = 5;
            this.lbl_Note.Text = "Please provide comma seperated(,) file type values. \r\n\r\n\r\n\r\n";
            // 
            // lbl_IncludeFileType
            // 
            this.lbl_IncludeFileType.AutoSize = true;
            this.lbl_IncludeFileType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IncludeFileType.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbl_IncludeFileType.Location = new System.Drawing.Point(24, 32);
            this.lbl_IncludeFileType.Name = "lbl_IncludeFileType";
            this.lbl_IncludeFileType.Size = new System.Drawing.Size(108, 14);
            this.lbl_IncludeFileType.TabIndex = 3;
            this.lbl_IncludeFileType.Text = "Include File Type :";
            // 
            // txt_IncludeFileType
            // 
            this.txt_IncludeFileType.Cue = "pdf , txt";
            this.txt_IncludeFileType.Enabled = false;
            this.txt_IncludeFileType.Location = new System.Drawing.Point(155, 29);
            this.txt_IncludeFileType.Margin = new System.Windows.Forms.Padding(0);
            this.txt_IncludeFileType.Name = "txt_IncludeFileType";
            this.txt_IncludeFileType.Size = new System.Drawing.Size(400, 22);
            this.txt_IncludeFileType.TabIndex = 4;
            // 
            // pnl_navigator
            // 
            this.pnl_navigator.Controls.Add(this.label1);
            this.pnl_navigator.Controls.Add(this.btn_Prev);
            this.pnl_navigator.Controls.Add(this.btn_Next);
            this.pnl_navigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_navigator.Location = new System.Drawing.Point(0, 405);
            this.pnl_navigator.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_navigator.Name = "pnl_navigator";
            this.pnl_navigator.Size = new System.Drawing.Size(684, 57);
            this.pnl_navigator.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label1.Location = new System.Drawing.Point(148, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(337, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Note : On export button OneDrive credentials will be asked.";
            // 
            // btn_Prev
            // 
            this.btn_Prev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Prev.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Prev.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_Prev.Location = new System.Drawing.Point(495, 19);
            this.btn_Prev.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Prev.Name = "btn_Prev";
            this.btn_Prev.Size = new System.Drawing.Size(75, 23);
            this.btn_Prev.TabIndex = 1;
            this.btn_Prev.Text = "Previous";
            this.btn_Prev.UseVisualStyleBackColor = true;
            this.btn_Prev.Click += new System.EventHandler(this.btn_Prev_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Next.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Next.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_Next.Location = new System.Drawing.Point(579, 19);
            this.btn_Next.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(75, 23);
            this.btn_Next.TabIndex = 0;
            this.btn_Next.Text = "Export";
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Authentication";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Visible = false;
            this.dataGridViewImageColumn1.Width = 180;
            // 
            // CloudExportSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_ExportSetting);
            this.Name = "CloudExportSetting";
            this.Size = new System.Drawing.Size(684, 462);
            this.Load += new System.EventHandler(this.CloudExportSetting_Load);
            this.tlp_ExportSetting.ResumeLayout(false);
            this.pnl_Navigation.ResumeLayout(false);
            this.tlp_Filters.ResumeLayout(false);
            this.pnl_Filters.ResumeLayout(false);
            this.tbcntl_filters.ResumeLayout(false);
            this.tabpage_doc.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnl_filefilters.ResumeLayout(false);
            this.gb_DateFilter.ResumeLayout(false);
            this.gb_DateFilter.PerformLayout();
            this.pnl_dateFilters.ResumeLayout(false);
            this.gb_Permission.ResumeLayout(false);
            this.gb_Permission.PerformLayout();
            this.tlp_Permissions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.sysPanel1.ResumeLayout(false);
            this.gb_FileFilters.ResumeLayout(false);
            this.gb_FileFilters.PerformLayout();
            this.pnl_navigator.ResumeLayout(false);
            this.pnl_navigator.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
