using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace MSGToNSFConverter.Tests.Helpers
{
    /// <summary>
    /// Runs every test body on one long-lived UI thread, as the program runs on its main thread,
    /// so the forms and the views that the singletons cache all belong to the same thread.
    /// </summary>
    internal static class UiThread
    {
        private static readonly BlockingCollection<Action> s_objQueue = new BlockingCollection<Action>();

        static UiThread()
        {
            Thread objThread = new Thread(() => { foreach (Action objAction in s_objQueue.GetConsumingEnumerable()) objAction(); });
            objThread.IsBackground = true;
            objThread.SetApartmentState(ApartmentState.STA);
            objThread.Start();
        }

        public static void Run(Action p_objBody)
        {
            Exception objError = null;
            using (ManualResetEventSlim objDone = new ManualResetEventSlim())
            {
                s_objQueue.Add(() =>
                {
                    try { p_objBody(); }
                    catch (Exception ex) { objError = ex; }
                    finally { objDone.Set(); }
                });
                objDone.Wait();
            }
            if (objError != null)
            {
                ExceptionDispatchInfo.Capture(objError).Throw();
            }
        }

        /// <summary>
        /// Pumps the UI thread's messages until the condition holds; false after the timeout.
        /// </summary>
        public static bool WaitUntil(Func<bool> p_objCondition, int p_iSeconds = 20)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(p_iSeconds);
            while (!p_objCondition())
            {
                if (DateTime.Now > dtEnd)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
