/*
 * Drives the MSG-to-NSF view: it collects source folders that contain .msg files, removes selected
 * folders, and turns the view's controls into ExportThreadParams for an export. It reads and
 * writes the view's public fields directly, and it keeps m_objFolderDataTable and dataGridView1 in
 * step row for row, so anything that edits one must edit the other the same way. GetExportParams
 * checks the folders, the optional date filter, the destination and, outside the demo version, the
 * free space, and it stops at the first check that fails. Exceptions are logged and never
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WizardBaseUIComponent.View;
using WizardBaseUIComponent.Model;
using log4net;

namespace WizardBaseUIComponent.Presenter
{
    class MSGToNSFPresenter
    {
        string CLASS_NAME = "MSGToNSFPresenter";

        /// <summary>
        /// Used to create log file to record errors and essential information
        /// based on the log settings
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("MSGToNSFPresenter");

        /// <summary>
        /// Set once by the constructor; every method reads it without a null check.
        /// </summary>
        private MSGToNSFView m_objSourceView = null;

        public MSGToNSFPresenter(MSGToNSFView p_objSourceView)
        {
            m_objSourceView = p_objSourceView;
        }

        /// <summary>
        /// Asks the user for one folder and adds it only if it is new and holds at least one .msg
        /// file at any depth; otherwise a warning explains why nothing was added.
        /// </summary>
        public void AddFolder()
        {
            string METHOD_NAME = "AddFolder";
            try
            {
                using (FolderBrowserDialog objBrowser = new FolderBrowserDialog())
                {
                    objBrowser.ShowNewFolderButton = false;
                    DialogResult result = objBrowser.ShowDialog();
                    if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(objBrowser.SelectedPath))
                    {
                        //TFS Bug#13304 : Unable to specify the same folder path as msg file source.
                        //Only ensure to add unique folder paths to the view
                        DataRow[] objRow = m_objSourceView.m_objFolderDataTable.Select("FolderPath='" + objBrowser.SelectedPath.Replace("'", "''") + "'");
                        // The filter above doubles single quotes so a path containing an
                        // apostrophe stays a valid string literal in the Select expression; a
                        // match means the folder is already listed.
                        if (objRow.Length== 0)
                        {
                            //Check if the folder has any .msg files:
                            string[] msgFiles = Directory.GetFiles(objBrowser.SelectedPath, "*.msg", SearchOption.AllDirectories);

                            // Subfolders are searched too, so a folder whose only .msg files are
                            // nested still counts; a subfolder that cannot be read throws, the
                            // catch logs it, and the folder is not added.
                            if (msgFiles != null && msgFiles.Length > 0)
                            {
                                if (!m_objSourceView.btnRemove.Enabled)
                                {
                                    m_objSourceView.btnRemove.Enabled = true;
                                }
                                // The same path is appended to the table and the grid in the same
                                // order, so their row indexes stay equal; RemoveFile relies on
                                // this.
                                m_objSourceView.m_objFolderDataTable.Rows.Add(objBrowser.SelectedPath);
                                m_objSourceView.dataGridView1.Rows.Add(objBrowser.SelectedPath);
                            }
                            else
                            {
                                SysFramework.Tools.SysUtil.ShowLongAlert("", Classes.Common.ProductName, WizardBaseUIComponent.Model.ResourceFile.ADD_FOLDER_HAVING_MSG_FILES, SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.WARNING);
                            }
                        }
                        else
                        {
                            SysFramework.Tools.SysUtil.ShowLongAlert("", Classes.Common.ProductName, WizardBaseUIComponent.Model.ResourceFile.FOLDER_ALREADY_ADDED, SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.WARNING);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns null after showing an alert when any check fails, and null when a check throws;
        /// p_objDataTable is the view's
        /// own folder table, not a copy, once folders exist.
        /// </summary>
        public ExportThreadParams GetExportParams(out DataTable p_objDataTable)
        {
            string METHOD_NAME = "GetExportParams";
            ExportThreadParams objThreadParams = null;
            // Starts as a new empty table so the out value is set even when a check returns early.
            p_objDataTable =new DataTable();
            try
            {
                objThreadParams = new ExportThreadParams();
                objThreadParams.FilterOptions = new FilterOptions();

                if (m_objSourceView.m_objFolderDataTable.Rows.Count == 0)
                {
                    SysFramework.Tools.SysUtil.ShowAlert(Classes.Common.ProductName, WizardBaseUIComponent.Model.ResourceFile.ADD_SOURCE_FOLDER_PATH, SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.WARNING);
                    return null;
                }
                else
                {
                    p_objDataTable = m_objSourceView.m_objFolderDataTable;
                }

                if (m_objSourceView.chkBoxDateFilter.Checked)
                {
                    // Only the date parts are compared. A from or to date later than today is
                    // rejected, and so is a from date after the to date; equal dates are allowed.
                    if ((m_objSourceView.dtFromDate.Value.Date) > DateTime.Now.Date || (m_objSourceView.dtToDate.Value.Date) > DateTime.Now.Date)
                    {
                        SysFramework.Tools.SysUtil.ShowAlert(Classes.Common.ProductName, WizardBaseUIComponent.Model.ResourceFile.INVALID_DATE_FILTER, SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.WARNING);
                        return null;
                    }
                    else if (m_objSourceView.dtFromDate.Value.Date > m_objSourceView.dtToDate.Value.Date)
                    {
                        SysFramework.Tools.SysUtil.ShowAlert(Classes.Common.ProductName, WizardBaseUIComponent.Model.ResourceFile.INVALID_DATE_FILTER, SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.WARNING);
                        return null;
                    }

                    // The filter values are stored as midnight of each chosen day.
                    objThreadParams.FilterOptions.EmailDateFilter = true;
                    objThreadParams.FilterOptions.EmailFrom = m_objSourceView.dtFromDate.Value.Date;
                    objThreadParams.FilterOptions.EmailTo = m_objSourceView.dtToDate.Value.Date;
                }

                if (string.IsNullOrEmpty(m_objSourceView.txtBoxDestinationPath.Text))
                {
                    SysFramework.Tools.SysUtil.ShowAlert(Classes.Common.ProductName, WizardBaseUIComponent.Model.ResourceFile.SELECT_DESTINATION_PATH, SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.WARNING);
                    return null;
                }

                // The destination must already exist; the same alert is shown whether the text is
                // empty or names a missing directory.
                if (!Directory.Exists(m_objSourceView.txtBoxDestinationPath.Text))
                {
                    SysFramework.Tools.SysUtil.ShowAlert(Classes.Common.ProductName, WizardBaseUIComponent.Model.ResourceFile.SELECT_DESTINATION_PATH, SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.WARNING);
                    return null;
                }

                objThreadParams.DestFolderPath = m_objSourceView.txtBoxDestinationPath.Text;
                objThreadParams.IsMaintainFolderHierarchy = m_objSourceView.chkBoxMaintainFoldHierarchy.Checked;

                // The free-space check is skipped for the demo version.
                if (!m_objSourceView.m_ISDemoVersion)
                {
                    long SourceFileSize = 0;

                    DirectoryInfo objSourceDir = null;

                    //Check if source file size exceeds free space in the export location
                    foreach (DataRow objRow in m_objSourceView.m_objFolderDataTable.Rows)
                    {
                        objSourceDir = new DirectoryInfo(objRow["FolderPath"].ToString());
                        // Sizes are in KB: each folder's .msg bytes are summed and then
                        // integer-divided by 1024, so 3000 bytes counts as 2 KB. A folder listed
                        // together with its parent is counted twice.
                        SourceFileSize = SourceFileSize + objSourceDir.GetFiles("*.msg", SearchOption.AllDirectories).Sum(file => file.Length) / 1024;
                    }

                    //if free space does not accomodate the source file size then show alert
                    if ((SourceFileSize > 0) && (GetFreeSpace(objThreadParams.DestFolderPath) <= SourceFileSize))
                    {
                        // This alert is shown when free KB is at or below the source KB. Because
                        // GetFreeSpace returns 0 on error, any non-zero source size also fails the
                        // check then.
                        SysFramework.Tools.SysUtil.ShowAlert(Classes.Common.ProductName, WizardBaseUIComponent.Model.ResourceFile.REQUIRED_FREE_SPACE_IS_NOT_AVAILABLE, SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.WARNING);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
                objThreadParams = null;
            }

            return objThreadParams;
        }

        /// <summary>
        /// Returns the free bytes of the drive at the destination's path root, divided by 1024 as a
        /// double, so fractions of a KB are kept; it returns 0 when the drive cannot be read.
        /// </summary>
        private double GetFreeSpace(string p_strDestPath)
        {
            string METHOD_NAME = "GetFreeSpace";
            double dblFreeSpace = 0;
            double dblFreeSpaceInKb = 0;

            try
            {

                DriveInfo objDrive = new DriveInfo(Path.GetPathRoot(p_strDestPath));
                // TotalFreeSpace is the drive's whole free space and does not take the current
                // user's disk quota into account.
                dblFreeSpace = objDrive.TotalFreeSpace;

                dblFreeSpaceInKb = (dblFreeSpace / 1024);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
            return dblFreeSpaceInKb;
        }

        /// <summary>
        /// Deletes every row selected in the grid from both the grid and the folder table.
        /// </summary>
        public void RemoveFile()
        {
            string METHOD_NAME = "RemoveFile";
            try
            {
                //TFS Bug# 13722
                //Using Selected Rows collection instead of Selected Cells collection as the user might select any cell within a row that needs to be deleted
                DataGridViewSelectedRowCollection selectedRows = m_objSourceView.dataGridView1.SelectedRows;

                for (int i = 0; i < selectedRows.Count; i++)
                {
                    // The table row is removed at the grid row's index because AddFolder keeps
                    // both collections in the same order.
                    m_objSourceView.m_objFolderDataTable.Rows.RemoveAt(selectedRows[i].Index);
                    m_objSourceView.dataGridView1.Rows.RemoveAt(selectedRows[i].Index);
                    m_objSourceView.dataGridView1.RefreshEdit();

                    // The remove button is disabled once the grid is empty; AddFolder enables it
                    // again when it adds a folder.
                    if (m_objSourceView.dataGridView1.Rows.Count == 0)
                    {
                        m_objSourceView.btnRemove.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->" + METHOD_NAME + ": " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
    }
}
