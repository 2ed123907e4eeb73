using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MSGToNSFConverter.Tests.Helpers
{
    /// <summary>
    /// Plays the user at the modal dialogs the program opens while it lives, from a thread of its
    /// own, so that no dialog blocks a test: message boxes are recorded and answered, folder and
    /// file dialogs get Path (or are cancelled), and any other form is handed to OnForm on its own
    /// thread.
    /// </summary>
    internal sealed class DialogDriver : IDisposable
    {
        private const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly HashSet<Form> m_objSeen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        private readonly Thread m_objThread;
        private volatile bool m_blStop;

        /// <summary>The texts of the message boxes shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();

        /// <summary>How a message box is answered, from its text; null leaves it open for now.</summary>
        public Func<string, DialogResult?> Answer = p_strText => DialogResult.Yes;

        /// <summary>What the next folder or file dialog answers; null cancels it.</summary>
        public string Path;

        public Action<Form> OnForm = p_objForm => { };

        public DialogDriver()
        {
            m_objThread = new Thread(Watch);
            m_objThread.IsBackground = true;
            m_objThread.Start();
        }

        private void Watch()
        {
            while (!m_blStop)
            {
                Thread.Sleep(50);
                try
                {
                    foreach (Form objForm in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!m_objSeen.Contains(objForm) && Handle(objForm))
                        {
                            m_objSeen.Add(objForm);
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                    // The list of open forms changed while it was read, or a handle is not made
                    // yet: look again on the next pass.
                }
            }
        }

        /// <summary>
        /// Returns false to look at the form again on a later pass.
        /// </summary>
        private bool Handle(Form p_objForm)
        {
            FieldInfo objText = p_objForm.GetType().GetField("msgbox_text", PRIVATE);
            if (objText != null)
            {
                string strText = (string)objText.GetValue(p_objForm);
                DialogResult? objAnswer = Answer(strText);
                if (objAnswer == null)
                {
                    return false;
                }
                lock (Messages) Messages.Add(strText);
                p_objForm.BeginInvoke((Action)(() => p_objForm.DialogResult = objAnswer.Value));
                return true;
            }
            if (p_objForm.GetType().Name == "DialogForm")
            {
                object objDialog = p_objForm.GetType().GetField("owner", PRIVATE).GetValue(p_objForm);
                string strPath = Path;
                p_objForm.BeginInvoke((Action)(() => AnswerDialog(p_objForm, objDialog, strPath)));
                return true;
            }
            p_objForm.BeginInvoke((Action)(() => OnForm(p_objForm)));
            return true;
        }

        private static void AnswerDialog(Form p_objForm, object p_objDialog, string p_strPath)
        {
            if (p_strPath == null)
            {
                p_objForm.DialogResult = DialogResult.Cancel;
            }
            else if (p_objDialog is FolderBrowserDialog)
            {
                typeof(FolderBrowserDialog).GetField("selectedPath", PRIVATE).SetValue(p_objDialog, p_strPath);
                p_objForm.DialogResult = DialogResult.OK;
            }
            else
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", PRIVATE).GetValue(p_objDialog)).Text = p_strPath;
                ((Button)typeof(FileDialog).GetField("openSaveButton", PRIVATE).GetValue(p_objDialog)).PerformClick();
            }
        }

        public void Dispose()
        {
            m_blStop = true;
            m_objThread.Join();
        }
    }
}
