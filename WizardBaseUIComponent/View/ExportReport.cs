using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using SysFramework.Tools;
using WizardBaseUIComponent.Classes;
using WizardBaseUIComponent.Model;

namespace WizardBaseUIComponent.View
{
    /// <summary>
    /// The export step: one row per source folder, which the presenter updates as the export runs.
    /// While it runs the Stop button is shown; once it ends, Close and Save Report are.
    /// </summary>
    public partial class ExportReport : UserControl, IView.IView
    {
        #region Delegates and Events
        public delegate void StopExportProcess();
        public event StopExportProcess eStopExportProcess;
        #endregion

        #region Member Variable
        private string CLASS_NAME = "ExportReport";
        private static readonly ILog m_objLogFile = LogManager.GetLogger("ExportReport");
        #endregion

        #region Constructor
        public ExportReport()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Fills the grid with one Pending row per folder of the table and puts the buttons in
        /// their running state.
        /// </summary>
        internal void StartReport(DataTable p_objFolderTable)
        {
            ReportdataGridView.Rows.Clear();
            foreach (DataRow objRow in p_objFolderTable.Rows)
            {
                ReportdataGridView.Rows.Add(objRow["FolderPath"], 0, 0, 0, 0, 0, 0, 0, "", ResourceFile.PENDING);
            }
            btnClose.Enabled = false;
            btnSaveReport.Visible = false;
            btnPause.Visible = true;
        }

        public void ShowPopupMessage(string p_strMessage)
        {
            SysUtil.ShowAlert(Common.ProductName, p_strMessage, Choice.OK, IconType.SQLWIZ_INFO);
        }
        #endregion

        #region Event Handlers
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (SysUtil.ShowAlert(Common.ProductName, ResourceFile.STOP_CURRENT_EXPORT_PROCESS, Choice.YESNO, IconType.WARNING) == DialogResult.Yes && eStopExportProcess != null)
            {
                eStopExportProcess();
            }
        }

        /// <summary>
        /// Writes the grid to a CSV file the user picks: the column titles, then one line per row.
        /// </summary>
        private void btnSaveReport_Click(object sender, EventArgs e)
        {
            string METHOD_NAME = "btnSaveReport_Click";
            try
            {
                using (SaveFileDialog objSaveDialog = new SaveFileDialog())
                {
                    objSaveDialog.Filter = "CSV Files (*.csv)|*.csv";
                    if (objSaveDialog.ShowDialog() == DialogResult.OK)
                    {
                        using (StreamWriter objWriter = new StreamWriter(objSaveDialog.FileName))
                        {
                            objWriter.WriteLine(string.Join(",", ReportdataGridView.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
                            foreach (DataGridViewRow objRow in ReportdataGridView.Rows)
                            {
                                objWriter.WriteLine(string.Join(",", objRow.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
                            }
                        }
                        SysUtil.ShowAlert(Common.ProductName, ResourceFile.EXPORT_REPORT_SAVED_SUCCESSFULLY, Choice.OK, IconType.SQLWIZ_INFO);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            FindForm().Close();
        }
        #endregion
    }
}
