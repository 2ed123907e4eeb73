/*
 * A page for the MSG-to-NSF step: the grid lists source folders, two pickers bound a date range,
 * and a read-only box holds the destination. Its button handlers pass the work to the presenter
 * built in the constructor. Export asks that presenter for the export parameters and the folder
 * table, and passes both to the main form only when parameters come back. Any exception raised
 * during export is logged and not thrown back to the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using log4net;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.Presenter;

namespace WizardBaseUIComponent.View
{
    /// <summary>
    /// The MSG source step: the folders to convert, an optional date range, the destination and
    /// whether the folder hierarchy is kept. Its presenter checks them; Export hands the checked
    /// parameters to the main form.
    /// </summary>
    public partial class MSGToNSFView : UserControl
    {
        #region Member Variable
        private string CLASS_NAME = "MSGToNSFView";
        private static readonly ILog m_objLogFile = LogManager.GetLogger("MSGToNSFView");
        private MSGToNSFPresenter m_objMSGToNSFPresenter;
        private WizardMainForm m_objMainForm;

        /// <summary>
        /// The listed folders, one FolderPath per row, kept in step with the grid.
        /// </summary>
        internal DataTable m_objFolderDataTable;
        /// <summary>
        /// Copied once from the main form at construction; because it is a bool, a later change on
        /// the form does not reach this view.
        /// </summary>
        internal bool m_ISDemoVersion;
        #endregion

        #region Constructor
        public MSGToNSFView(WizardMainForm p_objMainForm)
        {
            InitializeComponent();
            m_objMainForm = p_objMainForm;
            m_ISDemoVersion = p_objMainForm.m_ISDemoVersion;
            // The table and its single FolderPath column exist before the presenter is built, so
            // the view handed to the presenter already carries them.
            m_objFolderDataTable = new DataTable();
            m_objFolderDataTable.Columns.Add("FolderPath");
            m_objMSGToNSFPresenter = new MSGToNSFPresenter(this);
        }
        #endregion

        #region Event Handlers
        private void btnAdd_Click(object sender, EventArgs e)
        {
            m_objMSGToNSFPresenter.AddFolder();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            m_objMSGToNSFPresenter.RemoveFile();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog objBrowser = new FolderBrowserDialog())
            {
                // On Cancel the destination keeps its old text; the box is read-only, so this
                // dialog is the only way the user can set it.
                if (objBrowser.ShowDialog() == DialogResult.OK)
                {
                    txtBoxDestinationPath.Text = objBrowser.SelectedPath;
                }
            }
        }

        private void chkBoxDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts both pickers disabled and the box unchecked, so tying Enabled to
            // Checked keeps them in step from the start.
            dtFromDate.Enabled = chkBoxDateFilter.Checked;
            dtToDate.Enabled = chkBoxDateFilter.Checked;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string METHOD_NAME = "btnExport_Click";
            try
            {
                DataTable objFolderTable;
                ExportThreadParams objThreadParams = m_objMSGToNSFPresenter.GetExportParams(out objFolderTable);
                // A null result means no export starts, and the out table is then not used.
                if (objThreadParams != null)
                {
                    m_objMainForm.StartExport(objThreadParams, objFolderTable);
                }
            }
            catch (Exception ex)
            {
                // The error is only written to the log with the class and method names, so a
                // failed Export click shows nothing to the user from this handler.
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        #endregion
    }
}
