/*
 * Drives the MSG source step of the main window and checks which folders its grid and folder table
 * accept, how Remove empties them, and which message boxes Export shows before any run starts.
 * Each test makes its temp folders before UiThread.Run, opens a MainForm with a DialogDriver, and
 * compares the recorded message box texts in order. Folder dialogs are answered through the
 * driver's Path, which Ui.AddFolders sets before each Add click.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MSGToNSFConverter.Tests.Helpers;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.View;
using Xunit;

namespace MSGToNSFConverter.Tests
{
    /// <summary>
    /// The MSG source step of the main window: adding and removing source folders, and the
    /// checks of the export settings.
    /// </summary>
    public class MsgStepTests
    {
        [Fact]
        public void AddFolderListsFoldersWithMsgFilesBelowThemOnce()
        {
            // The only MSG file sits two sub folders down, and the other folder holds no MSG file
            // at all.
            string strNested = Ui.Folder(@"sub/deeper/a.msg");
            string strNoMsg = Ui.Folder("notes.txt");
            UiThread.Run(() =>
            {
                using (MainForm objForm = new MainForm("DEMO", "100"))
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    MSGToNSFView objView = Ui.ShowMsgStep(objForm);
                    Ui.AddFolders(objView, objDialogs, strNested);
                    // One Add gives one grid row, the folder table holds the chosen path, and
                    // Remove becomes enabled.
                    Assert.Equal(1, objView.dataGridView1.Rows.Count);
                    Assert.Equal(strNested, objView.m_objFolderDataTable.Rows[0]["FolderPath"]);
                    Assert.True(objView.btnRemove.Enabled);

                    // Adding the same folder again, and then the folder without MSG files, each
                    // shows its message and adds no row to the grid or the table.
                    Ui.AddFolders(objView, objDialogs, strNested, strNoMsg);
                    Assert.Equal(new[] { ResourceFile.FOLDER_ALREADY_ADDED, ResourceFile.ADD_FOLDER_HAVING_MSG_FILES }, objDialogs.Messages);
                    Assert.Equal(1, objView.dataGridView1.Rows.Count);
                    Assert.Equal(1, objView.m_objFolderDataTable.Rows.Count);
                    objForm.Close();
                }
            });
        }

        [Fact]
        public void RemoveDropsTheSelectedFolderAndDisablesItselfOnceTheListIsEmpty()
        {
            string strFirst = Ui.Folder("a.msg");
            string strSecond = Ui.Folder("b.msg");
            UiThread.Run(() =>
            {
                using (MainForm objForm = new MainForm("DEMO", "100"))
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    MSGToNSFView objView = Ui.ShowMsgStep(objForm);
                    Ui.AddFolders(objView, objDialogs, strFirst, strSecond);

                    // The selection is cleared first, so only the first row is selected when
                    // Remove is clicked.
                    objView.dataGridView1.ClearSelection();
                    objView.dataGridView1.Rows[0].Selected = true;
                    objView.btnRemove.PerformClick();
                    // The second folder moves up to row 0 in both the grid and the table. Remove
                    // stays enabled while a row is left.
                    Assert.Equal(strSecond, objView.dataGridView1.Rows[0].Cells[0].Value);
                    Assert.Equal(strSecond, objView.m_objFolderDataTable.Rows[0]["FolderPath"]);
                    Assert.True(objView.btnRemove.Enabled);

                    // Removing the last row empties the table and disables Remove.
                    objView.dataGridView1.Rows[0].Selected = true;
                    objView.btnRemove.PerformClick();
                    Assert.Equal(0, objView.m_objFolderDataTable.Rows.Count);
                    Assert.False(objView.btnRemove.Enabled);
                    objForm.Close();
                }
            });
        }

        [Fact]
        public void ExportChecksFoldersDatesAndDestinationBeforeItStarts()
        {
            string strSource = Ui.Folder("a.msg");
            string strDestination = Ui.Folder();
            UiThread.Run(() =>
            {
                using (MainForm objForm = new MainForm("DEMO", "100"))
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    MSGToNSFView objView = Ui.ShowMsgStep(objForm);
                    Button btnExport = Ui.Find<Button>(objView, "btnExport");

                    // With no folder added yet, Export shows ADD_SOURCE_FOLDER_PATH.
                    btnExport.PerformClick();
                    Ui.AddFolders(objView, objDialogs, strSource);

                    // Checking the date filter enables both date pickers.
                    objView.chkBoxDateFilter.Checked = true;
                    Assert.True(objView.dtFromDate.Enabled && objView.dtToDate.Enabled);
                    // A To date of tomorrow draws INVALID_DATE_FILTER, and so does a From date one
                    // day after a To date two days back.
                    objView.dtToDate.Value = DateTime.Today.AddDays(1);
                    btnExport.PerformClick();
                    objView.dtToDate.Value = DateTime.Today.AddDays(-2);
                    objView.dtFromDate.Value = DateTime.Today.AddDays(-1);
                    btnExport.PerformClick();
                    objView.chkBoxDateFilter.Checked = false;

                    // With the filter off and no destination chosen, Export asks for the
                    // destination. Browse then picks a folder that was never created, and Export
                    // asks again.
                    btnExport.PerformClick();
                    objDialogs.Path = Path.Combine(strDestination, "missing");
                    Ui.Find<Button>(objView, "btnBrowse").PerformClick();
                    btnExport.PerformClick();

                    Assert.Equal(new[] { ResourceFile.ADD_SOURCE_FOLDER_PATH, ResourceFile.INVALID_DATE_FILTER, ResourceFile.INVALID_DATE_FILTER,
                        ResourceFile.SELECT_DESTINATION_PATH, ResourceFile.SELECT_DESTINATION_PATH }, objDialogs.Messages);
                    // Every check keeps Export on the MSG step, which is still the control found
                    // by that name.
                    Assert.IsType<MSGToNSFView>(Ui.Find<Control>(objForm, "MSGToNSFView"));
                    objForm.Close();
                }
            });
        }
    }
}
