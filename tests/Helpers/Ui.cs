using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WizardBaseUIComponent.View;

namespace MSGToNSFConverter.Tests.Helpers
{
    /// <summary>
    /// Finds the controls of a window by name, as a user finds them on screen, and makes the
    /// folders and files the tests feed to the dialogs.
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control p_objRoot, string p_strName) where T : Control
        {
            return (T)p_objRoot.Controls.Find(p_strName, true)[0];
        }

        /// <summary>
        /// Shows the main window and returns its MSG source step.
        /// </summary>
        public static MSGToNSFView ShowMsgStep(MainForm p_objForm)
        {
            p_objForm.Show();
            return Find<MSGToNSFView>(p_objForm, "MSGToNSFView");
        }

        /// <summary>
        /// Clicks Add once for each folder, choosing it in the folder dialog.
        /// </summary>
        public static void AddFolders(MSGToNSFView p_objView, DialogDriver p_objDialogs, params string[] p_strFolders)
        {
            foreach (string strFolder in p_strFolders)
            {
                p_objDialogs.Path = strFolder;
                Find<Button>(p_objView, "btnAdd").PerformClick();
            }
        }

        public static object Invoke(object p_objTarget, string p_strMethod, params object[] p_objArgs)
        {
            return p_objTarget.GetType().GetMethod(p_strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p_objTarget, p_objArgs);
        }

        /// <summary>
        /// A new empty folder under the temp folder; each relative file name given is created in
        /// it, sub folders included.
        /// </summary>
        public static string Folder(params string[] p_strFiles)
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "msgtonsf-" + Path.GetRandomFileName());
            Directory.CreateDirectory(strFolder);
            foreach (string strFile in p_strFiles)
            {
                string strPath = Path.Combine(strFolder, strFile);
                Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                File.WriteAllText(strPath, "x");
            }
            return strFolder;
        }
    }
}
