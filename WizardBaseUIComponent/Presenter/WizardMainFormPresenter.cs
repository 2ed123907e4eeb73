/*
 * Runs an export from a WizardMainForm and shows its progress in the export report grid. Export
 * walks a task table and builds a new WizardManager for each row. It hooks the manager's four
 * progress events to the handlers below, then starts the migration with one shared
 * ExportThreadParams. The handlers may be raised off the form's thread, so each re-posts itself
 * with BeginInvoke and then edits the grid row whose FilePath matches. After the rows, Export uses
 * Invoke to run the closing steps on the forms, and a stop click sets the view's stop flag, which
 * Export checks before each row and EnableHomeTab clears at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.View;
using SysFramework.Tools;
using WizardBaseUIComponent.Classes;
using log4net;

namespace WizardBaseUIComponent.Presenter
{
    public class WizardMainFormPresenter
    {
        /// <summary>
        /// The view whose report form, stop and demo flags, and reader and writer types the
        /// presenter reads and updates; the constructor sets it, and every method dereferences it.
        /// </summary>
        public WizardMainForm m_objSourceView;
        /// <summary>
        /// Manager for the task row being exported. Export replaces it for each row, and the stop
        /// handler calls StopReader on whichever one is current.
        /// </summary>
        private WizardManager m_objWizardMgr;
        /// <summary>
        /// Static, so every presenter instance shares one logger; each catch block writes the
        /// message and stack trace here instead of rethrowing.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("WizardMainFormPresenter");
        #region Constructor
        #region WizardMainFormPresenter(WizardMainForm p_objView)
        public WizardMainFormPresenter(WizardMainForm p_objView)
        {
            // Used only as the prefix of log lines.
            CLASS_NAME = "WizardMainFormPresenter";
            m_objSourceView = p_objView;
        }
        #endregion
        #endregion

        #region Delegate
        /// <summary>
        /// These delegate types wrap the private UI helpers so that Export can pass them to
        /// Control.Invoke.
        /// </summary>
        public delegate void EnableOkButton();
        public delegate void EnableHomeTabButton();
        public delegate void ShowPopupMessage(string p_strMessage);
        #endregion

        #region Variables
        #region Class Name
        private String CLASS_NAME;
        #endregion
        #endregion

        #region Methods

        #region Export Action
        #region Export(object p_objArr)
        /// <summary>
        /// Expects p_objArr to be an object array of exactly two items: the ExportThreadParams,
        /// then the task DataTable. With any other length nothing is read, dtTask stays null and
        /// the method returns without exporting or touching the UI. A wrong item type throws a cast
        /// exception, which is logged like any other and not rethrown.
        /// </summary>
        public void Export(object p_objArr)
        {
            string METHOD_NAME = "Export";
            ExportThreadParams objThrPar = null;
            DataTable dtTask = null;

            try
            {
                // Removed before it is added, so after several exports one stop click still runs
                // the handler once.
                m_objSourceView.m_objExportReport.eStopExportProcess -= new ExportReport.StopExportProcess(m_objExportReport_eStopExportProcess);
                m_objSourceView.m_objExportReport.eStopExportProcess += new ExportReport.StopExportProcess(m_objExportReport_eStopExportProcess);
                object[] arrTaskInfo = (object[])p_objArr;
                if (arrTaskInfo.Length == 2)
                {
                    objThrPar = (ExportThreadParams)arrTaskInfo[0];
                    dtTask = (DataTable)arrTaskInfo[1];
                }
                if (dtTask != null)
                {
                    // In demo mode a notice is shown once before the loop, and the export goes on
                    // after it either way.
                    if (m_objSourceView.m_ISDemoVersion)
                    {
                        SysUtil.ShowAlert(Common.ProductName, ResourceFile.DEMO_VERSION_LIMITATION_WARNING, Choice.YesNo, IconType.Info);
                    }
                    foreach (DataRow dr in dtTask.Rows)
                    {
                        // Checked only between rows. A stop during a row goes through StopReader
                        // on the current manager, and this check then skips any remaining rows.
                        if (m_objSourceView.m_ISStopExportProcess)
                        {
                            break;
                        }
                        // Each row gets a new manager, so its four handlers are attached once to a
                        // fresh object rather than piling up on one instance.
                        m_objWizardMgr = new WizardManager(m_objSourceView.ReaderType, m_objSourceView.WriterType, m_objSourceView.m_ISDemoVersion);
                        m_objWizardMgr.eUpdateCount += new WizardManager.UpdateCountDelegate(f_objWizardMgr_eUpdateCount);
                        m_objWizardMgr.eUpdatePercentage += new WizardManager.UpdatePercentageDel(f_objWizardMgr_eUpdatePercentage);
                        m_objWizardMgr.eUpdateFileRecord += new WizardManager.UpdateFileRecord(f_objWizardMgr_eUpdateFileRecord);
                        m_objWizardMgr.eUpdateStatus += new WizardManager.UpdateStatus(f_objWizardMgr_eUpdateStatus);
                        // Only for MSG readers is the source path taken from the row's FolderPath
                        // column. The same objThrPar is reused for every row, so this overwrites
                        // the previous row's path; for other readers every row runs with the path
                        // already in objThrPar.
                        if (m_objSourceView.ReaderType == Reader.MSG)
                        {
                            objThrPar.SourceFilePath = dr["FolderPath"].ToString();
                        }
                        m_objWizardMgr.StartMigration(objThrPar);
                    }

                    // Invoke runs the call on the report form's thread and waits for it, so the
                    // buttons are switched before the status tally below.
                    m_objSourceView.m_objExportReport.Invoke(new EnableOkButton(EnableOKButton));
                    int iScanStatus;
                    // After a stop, the tally and both popups are skipped; only the buttons and
                    // the home tab are restored.
                    if (!m_objSourceView.m_ISStopExportProcess)
                    {
                        // Zero means every grid row reads Completed. For example, three rows with
                        // one not Completed give 1 and take the failure branch.
                        iScanStatus = (int)m_objSourceView.m_objExportReport.Invoke(new Func<int>(checkDataGridStatus));
                        if (iScanStatus == 0)
                        {
                            m_objSourceView.m_objExportReport.Invoke(new ShowPopupMessage(ShowPopupMsg), ResourceFile.EXPORT_COMPLETED_SUCCESSFULLY);
                        }
                        else
                        {
                            // Unfinished rows are set to Failed before the failure message
                            // appears, so the grid already shows the outcome when the message is
                            // read.
                            m_objSourceView.m_objExportReport.Invoke(new MethodInvoker(UpdatePendingRowsToError));
                            m_objSourceView.m_objExportReport.Invoke(new ShowPopupMessage(ShowPopupMsg), ResourceFile.UNABLE_TO_EXPORT_FILES);
                        }
                    }
                    // Runs even after a stop, and this call is what clears the stop flag for the
                    // next export.
                    m_objSourceView.Invoke(new EnableHomeTabButton(EnableHomeTab));

                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }

        }

        /// <summary>
        /// Raised by the report form's stop event. The flag is set before StopReader, so Export's
        /// loop check sees it once the current row returns. If no manager exists yet, the click
        /// changes nothing and the flag stays false.
        /// </summary>
        private void m_objExportReport_eStopExportProcess()
        {
            string METHOD_NAME = "m_objExportReport_eStopExportProcess";
            try
            {
                if (m_objWizardMgr != null)
                {
                    m_objSourceView.m_ISStopExportProcess = true;
                    m_objWizardMgr.StopReader();
                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }

        }
        #endregion
        #region checkDataGridStatus()
        /// <summary>
        /// Counts grid rows whose status is anything other than the exact string Completed. An
        /// empty grid returns 0, which Export treats as success.
        /// </summary>
        public int checkDataGridStatus()
        {
            string METHOD_NAME = "checkDataGridStatus";

            int errorCount = 0;
            try
            {
                String status;
                foreach (DataGridViewRow dr in m_objSourceView.m_objExportReport.ReportdataGridView.Rows)
                {
                    status = dr.Cells[ResourceFile.EXPORT_REP_STATUS_COLNAME].Value.ToString();
                    if (status != "Completed")
                    {
                        errorCount++;
                    }
                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
            return errorCount;
        }
        #endregion
        #region UpdatePendingRowsToError()
        /// <summary>
        /// Sets every status that is not Completed to Failed and leaves completed rows as they are.
        /// It touches the grid, so it must run on the report form's thread, which Export ensures
        /// with Invoke.
        /// </summary>
        public void UpdatePendingRowsToError()
        {
            string METHOD_NAME = "UpdatePendingRowsToError";
            try
            {
                foreach (DataGridViewRow dr in m_objSourceView.m_objExportReport.ReportdataGridView.Rows)
                {
                    if (dr.Cells[ResourceFile.EXPORT_REP_STATUS_COLNAME].Value.ToString() != "Completed")
                    {
                        dr.Cells[ResourceFile.EXPORT_REP_STATUS_COLNAME].Value = "Failed";
                    }
                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
        }
        #endregion
        #region EnableOKButton()
        /// <summary>
        /// Puts the report form in its finished state: Close becomes usable, Save Report appears
        /// and Pause is hidden.
        /// </summary>
        private void EnableOKButton()
        {
            string METHOD_NAME = "EnableOKButton";
            try
            {
                m_objSourceView.m_objExportReport.btnClose.Enabled = true;
                m_objSourceView.m_objExportReport.btnSaveReport.Visible = true;
                m_objSourceView.m_objExportReport.btnPause.Visible = false;
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
        }
        #endregion
        #region ShowPopupMsg(string p_strMessage)
        /// <summary>
        /// A null or empty message is dropped without calling the report form.
        /// </summary>
        private void ShowPopupMsg(string p_strMessage)
        {
            string METHOD_NAME = "ShowPopupMessage";
            try
            {
                if (!string.IsNullOrEmpty(p_strMessage))
                {
                    m_objSourceView.m_objExportReport.ShowPopupMessage(p_strMessage);
                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
        }
        #endregion
        #region EnableHomeTab()
        /// <summary>
        /// Resetting m_ISStopExportProcess here is what lets a later Export process its rows after
        /// an earlier run was stopped.
        /// </summary>
        private void EnableHomeTab()
        {
            string METHOD_NAME = "EnableHomeTab";
            try
            {
                m_objSourceView.toolStripBtnHome.Enabled = true;
                m_objSourceView.m_ISStopExportProcess = false;
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
        }
        #endregion
        #endregion


        #region Event Handlers
        #region f_objWizardMgr_eUpdateStatus
        /// <summary>
        /// On the form's thread, updates the row for p_strFilePath. A row already marked Completed
        /// keeps that status, so a status arriving after the file-record handler finished the row
        /// cannot replace it, but the size is always refreshed. Off-thread calls use BeginInvoke,
        /// so the export thread does not wait for the grid.
        /// </summary>
        private void f_objWizardMgr_eUpdateStatus(string p_strFilePath, string p_strStatus, float p_SizeInMB)
        {
            string METHOD_NAME = "f_objWizardMgr_eUpdateStatus";
            try
            {
                if (m_objSourceView.m_objExportReport.InvokeRequired)
                {
                    m_objSourceView.m_objExportReport.BeginInvoke(new WizardManager.UpdateStatus(f_objWizardMgr_eUpdateStatus), p_strFilePath, p_strStatus, p_SizeInMB);
                    return;
                }
                foreach (DataGridViewRow dr in m_objSourceView.m_objExportReport.ReportdataGridView.Rows)
                {

                    // Only the first row with an equal FilePath value is updated, so a duplicate
                    // path leaves later rows unchanged, and with no match nothing changes.
                    if (dr.Cells["FilePath"].Value.Equals(p_strFilePath))
                    {
                        if (dr.Cells["Status"].Value.ToString() != "Completed")
                        {
                            dr.Cells["Status"].Value = p_strStatus;
                        }
                        dr.Cells["FileSize"].Value = p_SizeInMB;
                        break;
                    }
                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
        }
        #endregion

        #region f_objWizardMgr_eUpdateFileRecord
        /// <summary>
        /// Marks a file as finished by writing size, formatted duration, Completed and progress 100
        /// to its row. Completed is the same string that checkDataGridStatus and
        /// UpdatePendingRowsToError test for.
        /// </summary>
        private void f_objWizardMgr_eUpdateFileRecord(string p_strFilePath, long p_TimeInSeconds, float p_SizeInMB)
        {
            string METHOD_NAME = "f_objWizardMgr_eUpdateFileRecord";

            try
            {
                if (m_objSourceView.m_objExportReport.InvokeRequired)
                {
                    m_objSourceView.m_objExportReport.BeginInvoke(new WizardManager.UpdateFileRecord(f_objWizardMgr_eUpdateFileRecord), p_strFilePath, p_TimeInSeconds, p_SizeInMB);
                    return;
                }
                foreach (DataGridViewRow dr in m_objSourceView.m_objExportReport.ReportdataGridView.Rows)
                {

                    if (dr.Cells["FilePath"].Value.Equals(p_strFilePath))
                    {
                        dr.Cells["FileSize"].Value = p_SizeInMB;
                        dr.Cells["Duration"].Value = GetTime(p_TimeInSeconds);
                        dr.Cells["Status"].Value = "Completed";
                        dr.Cells["Progress"].Value = 100;
                        break;
                    }

                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
        }
        #endregion

        #region f_objWizardMgr_eUpdatePercentage
        /// <summary>
        /// Like the other progress handlers, it runs again on the form's thread when the export
        /// thread raises it, and updates the grid there.
        /// </summary>
        private void f_objWizardMgr_eUpdatePercentage(int p_Percentage, string p_SourceFilePath, long p_TimeInSeconds)
        {
            string METHOD_NAME = "f_objWizardMgr_eUpdatePercentage";

            try
            {
                if (m_objSourceView.m_objExportReport.InvokeRequired)
                {
                    m_objSourceView.m_objExportReport.BeginInvoke(new WizardManager.UpdatePercentageDel(f_objWizardMgr_eUpdatePercentage), p_Percentage, p_SourceFilePath, p_TimeInSeconds);
                    return;
                }
                foreach (DataGridViewRow dr in m_objSourceView.m_objExportReport.ReportdataGridView.Rows)
                {

                    // Only Progress and Duration change here; the status column is left to the
                    // status and file-record handlers.
                    if (dr.Cells["FilePath"].Value.Equals(p_SourceFilePath))
                    {
                        dr.Cells["Progress"].Value = p_Percentage;
                        dr.Cells["Duration"].Value = GetTime(p_TimeInSeconds);
                        break;
                    }

                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
        }
        #endregion

        #region f_objWizardMgr_eUpdateCount
        /// <summary>
        /// p_ItemColName names the grid column that receives the count, so the caller chooses which
        /// item column changes. A column name the grid lacks makes the cell lookup throw, which is
        /// logged.
        /// </summary>
        private void f_objWizardMgr_eUpdateCount(int p_MailCount, string p_ItemColName, string p_SourceFilePath, long p_TimeInSeconds)
        {
            string METHOD_NAME = "f_objWizardMgr_eUpdateCount";
            try
            {
                if (m_objSourceView.m_objExportReport.InvokeRequired)
                {
                    m_objSourceView.m_objExportReport.BeginInvoke(new WizardManager.UpdateCountDelegate(f_objWizardMgr_eUpdateCount), p_MailCount, p_ItemColName, p_SourceFilePath, p_TimeInSeconds);
                    return;
                }
                foreach (DataGridViewRow dr in m_objSourceView.m_objExportReport.ReportdataGridView.Rows)
                {
                    if (dr.Cells["FilePath"].Value.Equals(p_SourceFilePath))
                    {
                        dr.Cells[p_ItemColName].Value = p_MailCount;
                        dr.Cells["Duration"].Value = GetTime(p_TimeInSeconds);
                        break;
                    }
                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
        }
        #endregion
        #endregion


        #region GetTime(long p_Seconds)
        /// <summary>
        /// Formats seconds as hours, minutes and seconds, padding each to two digits when below 10.
        /// For example, 3725 seconds gives 62 minutes and 1 hour, then 5 seconds and 2 minutes
        /// after the modulo: 01 hrs: 02 mins: 05 Seconds. Hours are not capped, so 360000 seconds
        /// gives 100 hrs: 00 mins: 00 Seconds.
        /// </summary>
        private string GetTime(long p_Seconds)
        {
            string METHOD_NAME = "GetTime";
            string strTime = "";
            try
            {
                long iMinutes = p_Seconds / 60; // Minutes
                long iHours = iMinutes / 60; // Hours
                long iSeconds = p_Seconds % 60; // Seconds
                // Reduced to 0 through 59 only after iHours has been taken from the full minute
                // count.
                iMinutes = iMinutes % 60;

                if (iHours < 10)
                {
                    strTime = "0" + iHours.ToString() + " hrs: ";
                }
                else
                {
                    strTime = iHours.ToString() + " hrs: ";
                }

                if (iMinutes < 10)
                {
                    strTime = strTime + "0" + iMinutes.ToString() + " mins: ";
                }
                else
                {
                    strTime = strTime + iMinutes.ToString() + " mins: ";
                }
                if (iSeconds < 10)
                {
                    strTime = strTime + "0" + iSeconds.ToString() + " Seconds";
                }
                else
                {
                    strTime = strTime + iSeconds.ToString() + " Seconds";
                }
            }
            catch (System.Exception f_objEx)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + f_objEx.Message);
                m_objLogFile.Error("Stack Trace : " + f_objEx.StackTrace);
            }
            return strTime;
        }
        #endregion


        #endregion
    }
}
