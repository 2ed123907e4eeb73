using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using log4net;
using SysFramework.Tools;
using SYSLocalLibrary;
using WizardBaseUIComponent.Classes;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.Presenter;

namespace WizardBaseUIComponent.View
{
    /// <summary>
    /// The wizard's main window: a step image over the current step. It opens the first step of
    /// its ReaderType, shows the steps that ViewManager raises, and runs an export on its own
    /// thread while the export report shows.
    /// </summary>
    public partial class WizardMainForm : BaseForm
    {
        #region Delegates and Events
        public delegate void AddExportStepImage();
        public event AddExportStepImage eAddExportStepImage;
        public event AddExportStepImage eAddFirstStepImage;
        #endregion

        #region Member Variable
        private string CLASS_NAME = "WizardMainForm";
        private static readonly ILog m_objLogFile = LogManager.GetLogger("WizardMainForm");

        /// <summary>
        /// Starts in the demo state; only a licence check that allows the full version clears it.
        /// </summary>
        public bool m_ISDemoVersion = true;
        public bool m_ISStopExportProcess = false;
        public ExportReport m_objExportReport;
        private WizardMainFormPresenter m_objWizardMainFormPresenter;
        private Thread m_objExportThread;
        #endregion

        #region Constructor
        public WizardMainForm()
        {
            InitializeComponent();
            m_objExportReport = new ExportReport();
            m_objWizardMainFormPresenter = new WizardMainFormPresenter(this);
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Joins what the steps read before any of them runs (the string table and the reader
        /// type), then opens the first step.
        /// </summary>
        public void LaunchApplication()
        {
            string METHOD_NAME = "LaunchApplication";
            try
            {
                ResourceFile.ResourceStrManager = new ClassResourceManager("WizardBaseUIComponent.Model.ResourceStrings", typeof(ResourceFile).Assembly);
                Common.ReaderType = ReaderType;
                ViewManager.ViewManagerInstance.OnUpdateUI -= new ViewManager.updateUI(ViewManager_OnUpdateUI);
                ViewManager.ViewManagerInstance.OnUpdateUI += new ViewManager.updateUI(ViewManager_OnUpdateUI);
                ShowFirstStep();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the report with one Pending row per source folder and starts the export thread;
        /// Home stays disabled until the presenter ends the export.
        /// </summary>
        internal void StartExport(ExportThreadParams p_objThreadParams, DataTable p_objFolderTable)
        {
            string METHOD_NAME = "StartExport";
            try
            {
                m_objExportReport.StartReport(p_objFolderTable);
                ShowExportReport();
                toolStripBtnHome.Enabled = false;
                m_objExportThread = new Thread(new ParameterizedThreadStart(m_objWizardMainFormPresenter.Export));
                m_objExportThread.IsBackground = true;
                m_objExportThread.Start(new object[] { p_objThreadParams, p_objFolderTable });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Starts a new wizard: the cloud steps and their settings are dropped, and the first step
        /// of the reader type shows.
        /// </summary>
        private void ShowFirstStep()
        {
            ViewManager.ViewManagerInstance.ResetViewManager();
            ViewDTO.ViewDTOInstance.ResetViewDTO();
            if (ReaderType == Reader.GDRIVE)
            {
                ViewManager.ViewManagerInstance.GetRequestedViewObject(ViewNames.CloudCredential);
            }
            else
            {
                ShowView(new MSGToNSFView(this));
            }
        }

        private void ShowExportReport()
        {
            ShowView(m_objExportReport);
            if (eAddExportStepImage != null)
            {
                eAddExportStepImage();
            }
        }

        private void ShowView(Control p_objView)
        {
            pnlView.Controls.Clear();
            p_objView.Dock = DockStyle.Fill;
            pnlView.Controls.Add(p_objView);
        }

        private void ViewManager_OnUpdateUI(ViewNames p_objView, IView.IView obj)
        {
            if (p_objView == ViewNames.ExportReport)
            {
                ShowExportReport();
            }
            else if (obj != null)
            {
                ShowView((Control)obj);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Home starts a new export: the first step shows again with its image.
        /// </summary>
        private void toolStripBtnHome_Click(object sender, EventArgs e)
        {
            string METHOD_NAME = "toolStripBtnHome_Click";
            try
            {
                ShowFirstStep();
                if (eAddFirstStepImage != null)
                {
                    eAddFirstStepImage();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " -> " + METHOD_NAME + " : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (m_objExportThread != null && m_objExportThread.IsAlive &&
                SysUtil.ShowAlert(Common.ProductName, ResourceFile.APPLICATION_CLOSE_WARNING, Choice.YESNO, IconType.WARNING) == DialogResult.No)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ViewManager.ViewManagerInstance.OnUpdateUI -= new ViewManager.updateUI(ViewManager_OnUpdateUI);
            base.OnFormClosed(e);
        }
        #endregion
    }
}
