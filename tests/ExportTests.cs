/*
 * Drives the main window through whole export runs and checks the report grid, the message boxes
 * and the buttons each run leaves behind. Every test body runs on the shared UI thread through
 * UiThread.Run, opens its own MainForm and DialogDriver, and fills the MSG step through Prepare
 * before it clicks Export. The export goes on while the test body waits, so each test pumps
 * messages with UiThread.WaitUntil until the Home button is enabled again, which marks the end of
 * the run. DialogDriver answers each message box from its Answer function and records its text,
 * and the tests compare those texts in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MSGToNSFConverter.Tests.Helpers;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.View;
using Xunit;

namespace MSGToNSFConverter.Tests
{
    /// <summary>
    /// The export run from the main window and its report. No reader or writer
    /// plug-in can be found here, so every row ends Failed.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own temp
        /// folders. The second source folder holds its MSG file one level down, in a sub folder.
        /// </summary>
        private readonly string m_strFirst = Ui.Folder("a.msg");
        private readonly string m_strSecond = Ui.Folder(@"sub/b.msg");
        /// <summary>
        /// Left empty. The save report test writes its CSV file here.
        /// </summary>
        private readonly string m_strDestination = Ui.Folder();

        /// <summary>
        /// Opens the main window with two source folders and a destination, as a user would.
        /// </summary>
        private MSGToNSFView Prepare(MainForm p_objForm, DialogDriver p_objDialogs)
        {
            MSGToNSFView objView = Ui.ShowMsgStep(p_objForm);
            // The driver reads Path when a dialog appears, so Path is set before each Add click
            // and each folder dialog answers with that folder.
            Ui.AddFolders(objView, p_objDialogs, m_strFirst, m_strSecond);
            // Path stays at the destination after Prepare, so any later folder or file dialog
            // answers with it unless the test sets Path again.
            p_objDialogs.Path = m_strDestination;
            Ui.Find<Button>(objView, "btnBrowse").PerformClick();
            return objView;
        }

        /// <summary>
        /// Reads the Status cell of each report row, top to bottom, as text.
        /// </summary>
        private static string[] Statuses(ExportReport p_objReport)
        {
            return p_objReport.ReportdataGridView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Status"].Value.ToString()).ToArray();
        }

        [Fact]
        public void ExportShowsTheReportAndEndsWithEveryFolderFailed()
        {
            UiThread.Run(() =>
            {
                using (MainForm objForm = new MainForm("DEMO", "100"))
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    MSGToNSFView objView = Prepare(objForm, objDialogs);
                    int iExportImages = 0;
                    // Counts how often the form raises eAddExportStepImage. One click on Export
                    // must raise it exactly once.
                    objForm.eAddExportStepImage += () => iExportImages++;
                    ExportReport objReport = objForm.m_objExportReport;
                    // Once the report shows its finished state, the export thread may reach the
                    // grid only through the form's thread, as Windows demands where it checks.
                    objReport.btnClose.EnabledChanged += (s, e) => Control.CheckForIllegalCrossThreadCalls = objReport.btnClose.Enabled;

                    Ui.Find<Button>(objView, "btnExport").PerformClick();
                    Assert.Equal(1, iExportImages);
                    // The report placed in the window is the form's own m_objExportReport
                    // instance. It lists the source folders in the order they were added.
                    Assert.Same(objReport, Ui.Find<Control>(objForm, "ExportReport"));
                    Assert.Equal(new[] { m_strFirst, m_strSecond }, objReport.ReportdataGridView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FilePath"].Value));

                    // WaitUntil pumps the UI thread's messages while it waits and gives false
                    // after its 20 second default.
                    Assert.True(UiThread.WaitUntil(() => objForm.toolStripBtnHome.Enabled));
                    // The flag is static, so it is turned off again before the test goes on and is
                    // not left on for later tests.
                    Control.CheckForIllegalCrossThreadCalls = false;
                    Assert.Equal(new[] { "Failed", "Failed" }, Statuses(objReport));
                    // The demo warning comes first and the failure message last. The default
                    // Answer says Yes to both.
                    Assert.Equal(new[] { ResourceFile.DEMO_VERSION_LIMITATION_WARNING, ResourceFile.UNABLE_TO_EXPORT_FILES }, objDialogs.Messages);
                    // In the finished state Close is enabled, Save Report is shown and Pause is
                    // hidden.
                    Assert.True(objReport.btnClose.Enabled);
                    Assert.True(objReport.btnSaveReport.Visible);
                    Assert.False(objReport.btnPause.Visible);
                    objForm.Close();
                }
            });
        }

        [Fact]
        public void StopAsksFirstAndEndsTheRunWithoutFailingItsRows()
        {
            UiThread.Run(() =>
            {
                using (MainForm objForm = new MainForm("DEMO", "100"))
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    MSGToNSFView objView = Prepare(objForm, objDialogs);
                    Button btnExport = Ui.Find<Button>(objView, "btnExport");
                    ExportReport objReport = objForm.m_objExportReport;
                    // A first run is finished and Home is pressed, so the stop is tested on a
                    // second run from a fresh MSG step. objView is found again by name after Home,
                    // and Prepare fills that step once more.
                    btnExport.PerformClick();
                    Assert.True(UiThread.WaitUntil(() => objForm.toolStripBtnHome.Enabled));
                    objForm.toolStripBtnHome.PerformClick();
                    objView = Ui.Find<MSGToNSFView>(objForm, "MSGToNSFView");
                    Prepare(objForm, objDialogs);

                    // The second run waits at the demo warning while the user stops it.
                    bool blWarned = false;
                    int iStopQuestions = 0;
                    // The first stop question is answered No and every later one Yes. While fewer
                    // than two stop questions have been asked, the demo warning gets null, which
                    // the driver leaves open and looks at again on each pass, so the run waits at
                    // it. After the second question the warning is answered Yes and only then
                    // recorded.
                    objDialogs.Answer = p_strText =>
                    {
                        if (p_strText == ResourceFile.STOP_CURRENT_EXPORT_PROCESS) { return ++iStopQuestions == 1 ? DialogResult.No : DialogResult.Yes; }
                        if (p_strText == ResourceFile.DEMO_VERSION_LIMITATION_WARNING && iStopQuestions < 2) { blWarned = true; return null; }
                        return DialogResult.Yes;
                    };
                    // Messages of the first run are cleared, so the list checked below holds only
                    // the second run's.
                    objDialogs.Messages.Clear();
                    Ui.Find<Button>(objView, "btnExport").PerformClick();
                    Assert.True(UiThread.WaitUntil(() => blWarned));
                    // A message box of the export thread leaves the main window usable on Windows;
                    // Mono disables it, so the test enables it again as Windows leaves it.
                    objForm.Enabled = true;
                    // Each Pause click asks the stop question. The No to the first leaves
                    // m_ISStopExportProcess unset, and the Yes to the second sets it.
                    objReport.btnPause.PerformClick();
                    Assert.False(objForm.m_ISStopExportProcess);
                    objReport.btnPause.PerformClick();
                    Assert.True(objForm.m_ISStopExportProcess);

                    Assert.True(UiThread.WaitUntil(() => objForm.toolStripBtnHome.Enabled));
                    // The demo warning is listed last because the driver records a message box
                    // only when it answers it.
                    Assert.Equal(new[] { ResourceFile.STOP_CURRENT_EXPORT_PROCESS, ResourceFile.STOP_CURRENT_EXPORT_PROCESS, ResourceFile.DEMO_VERSION_LIMITATION_WARNING }, objDialogs.Messages);
                    // Once the released warning lets the run end, the first row reads PENDING and
                    // the second STOPPED, and m_ISStopExportProcess is false again.
                    Assert.Equal(new[] { ResourceFile.PENDING, ResourceFile.STOPPED }, Statuses(objReport));
                    Assert.False(objForm.m_ISStopExportProcess);
                    Assert.True(objReport.btnClose.Enabled);
                    objForm.Close();
                }
            });
        }

        [Fact]
        public void SaveReportWritesTheRowsToTheChosenCsvFile()
        {
            // The CSV goes into the destination folder that this instance made for the test.
            string strReport = Path.Combine(m_strDestination, "report.csv");
            UiThread.Run(() =>
            {
                using (MainForm objForm = new MainForm("DEMO", "100"))
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    Ui.Find<Button>(Prepare(objForm, objDialogs), "btnExport").PerformClick();
                    Assert.True(UiThread.WaitUntil(() => objForm.toolStripBtnHome.Enabled));
                    // Path is set only after the run, so the save dialog is answered with this
                    // file name. The driver types the name into the file dialog and presses its
                    // open or save button.
                    objDialogs.Path = strReport;
                    objForm.m_objExportReport.btnSaveReport.PerformClick();
                    Assert.Equal(ResourceFile.EXPORT_REPORT_SAVED_SUCCESSFULLY, objDialogs.Messages.Last());
                    objForm.Close();
                }
            });
            // The file is read after UiThread.Run returns, when the form and the driver have been
            // disposed.
            string[] strLines = File.ReadAllLines(strReport);
            // A header line plus one line per folder gives three lines. The first folder's line
            // has zero in each number column, an empty Duration and Failed, with values joined by
            // commas.
            Assert.Equal("File Path,Size (MB),Mails,Contacts,Calendars,Tasks,Journals,Progress (%),Duration,Status", strLines[0]);
            Assert.Equal(m_strFirst + ",0,0,0,0,0,0,0,,Failed", strLines[1]);
            Assert.Equal(3, strLines.Length);
        }

        [Fact]
        public void HomeBringsBackAnEmptyFirstStepWithItsImage()
        {
            UiThread.Run(() =>
            {
                using (MainForm objForm = new MainForm("DEMO", "100"))
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    Ui.Find<Button>(Prepare(objForm, objDialogs), "btnExport").PerformClick();
                    // Home is disabled as soon as the run starts and is enabled again only when it
                    // ends.
                    Assert.False(objForm.toolStripBtnHome.Enabled);
                    Assert.True(UiThread.WaitUntil(() => objForm.toolStripBtnHome.Enabled));
                    int iFirstImages = 0;
                    // The handler is added only after the run, so the count covers the Home click
                    // alone.
                    objForm.eAddFirstStepImage += () => iFirstImages++;
                    objForm.toolStripBtnHome.PerformClick();
                    Assert.Equal(1, iFirstImages);
                    // The MSG step found after Home has no folders, though two were added before
                    // the run.
                    Assert.Equal(0, Ui.Find<MSGToNSFView>(objForm, "MSGToNSFView").m_objFolderDataTable.Rows.Count);
                    objForm.Close();
                }
            });
        }

        [Fact]
        public void ClosingDuringAnExportAsksFirst()
        {
            UiThread.Run(() =>
            {
                using (MainForm objForm = new MainForm("DEMO", "100"))
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    MSGToNSFView objView = Prepare(objForm, objDialogs);
                    bool blWarned = false, blRelease = false;
                    // The demo warning is held open until blRelease is set, which keeps the export
                    // running. The close question is answered No and anything else Yes.
                    objDialogs.Answer = p_strText =>
                    {
                        if (p_strText == ResourceFile.DEMO_VERSION_LIMITATION_WARNING && !blRelease) { blWarned = true; return null; }
                        return p_strText == ResourceFile.APPLICATION_CLOSE_WARNING ? DialogResult.No : DialogResult.Yes;
                    };
                    Ui.Find<Button>(objView, "btnExport").PerformClick();
                    Assert.True(UiThread.WaitUntil(() => blWarned));
                    // A message box of the export thread leaves the main window usable on Windows;
                    // Mono disables it, so the test enables it again as Windows leaves it.
                    objForm.Enabled = true;
                    // Closing during the run asks APPLICATION_CLOSE_WARNING, and the No keeps the
                    // form visible. The held demo warning is not in Messages because a box left
                    // unanswered is not recorded.
                    objForm.Close();
                    Assert.Equal(new[] { ResourceFile.APPLICATION_CLOSE_WARNING }, objDialogs.Messages);
                    Assert.True(objForm.Visible);

                    // Releasing lets the driver answer the demo warning Yes on its next pass so
                    // the run can end. The second Close, after the run, hides the form.
                    blRelease = true;
                    Assert.True(UiThread.WaitUntil(() => objForm.toolStripBtnHome.Enabled));
                    objForm.Close();
                    Assert.False(objForm.Visible);
                }
            });
        }
    }
}
