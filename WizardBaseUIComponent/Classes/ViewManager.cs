/*
 * Caches wizard views by name and creates them on first request. Only CloudCredential and
 * CloudExportSetting can be built here; any other name gives null. GetRequestedViewObject passes
 * the view to OnUpdateUI subscribers, while GetViewObjects returns it directly. ResetViewManager
 * empties the cache, so the next request builds new instances. Exceptions are logged and turn into
 * a null view rather than propagating.
 */
using System;
using System.Collections.Generic;
using WizardBaseUIComponent.View;
using WizardBaseUIComponent.Classes;
using WizardBaseUIComponent.IView;
using System.Collections;

namespace WizardBaseUIComponent.Classes
{
    //Singleton View Presenter Class
    internal sealed class ViewManager
    {
        #region "Singleton"
        private static readonly ViewManager objViewManager = new ViewManager();
        private ViewManager()
        {
            // The key is ViewNames.ToString() and the value is the view instance.
            m_ObjHashtable = new Hashtable();
        }

        public static ViewManager ViewManagerInstance
        {
            get
            {
                return objViewManager;
            }
        }
        #endregion

        #region "Variable Declaration"
        private string Class_Name = "ViewManager";
        private Hashtable m_ObjHashtable;
        private CloudCredential m_objCloudCredentialView;
        private CloudExportSetting m_objCloudExportSettingView;
        private ExportReport m_objExportReportView;
        public static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("ViewManager");
        #endregion

        /// <summary>
        /// After this, createandRegister finds no entry and constructs fresh views.
        /// </summary>
        internal void ResetViewManager()
        {
            m_ObjHashtable.Clear();
            m_objCloudCredentialView = null;
            m_objCloudExportSettingView = null;
            m_objExportReportView = null;
        }
        /// <summary>
        /// Only looks up the cache and never creates; a name that was never registered gives null.
        /// </summary>
        private IView.IView GetViewObject(ViewNames p_ViewName)
        {
            IView.IView objActualView = null;
            try
            {
                objActualView = lookUpHashTable(p_ViewName);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(Class_Name + " -> GetViewObject : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }

            return objActualView;
        }

        /// <summary>
        /// Returns the cached view if there is one. Otherwise it builds one for the two supported
        /// names and registers it. For example, the first CloudCredential call creates and stores
        /// the view under "CloudCredential", and later calls return that same instance. Any other
        /// name, such as ExportReport, falls through and returns null.
        /// </summary>
        private IView.IView createandRegister(ViewNames p_ViewName)
        {
            IView.IView objActualView = lookUpHashTable(p_ViewName);
            try
            {
                if (objActualView == null)
                {
                    switch (p_ViewName)
                    {
                        case ViewNames.CloudCredential:
                            m_objCloudCredentialView = new CloudCredential();
                            // The lookup above has found no entry for this key. If Hashtable.Add
                            // still throws on a duplicate, the catch logs it and the method
                            // returns null, even though the field has already been set.
                            m_ObjHashtable.Add(p_ViewName.ToString(), m_objCloudCredentialView);
                            return m_objCloudCredentialView;
                        case ViewNames.CloudExportSetting:
                            m_objCloudExportSettingView = new CloudExportSetting();
                            m_ObjHashtable.Add(p_ViewName.ToString(), m_objCloudExportSettingView);
                            return m_objCloudExportSettingView;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(Class_Name + " -> createandRegister : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
            return objActualView;
        }
        // Called to find out whether particular view is present or not 
        private IView.IView lookUpHashTable(ViewNames p_view)
        {
            IView.IView objActualView = null;
            try
            {
                // The key is the enum member's name. The 'as' cast yields null for a stored value
                // that does not implement IView.
                if (m_ObjHashtable.ContainsKey(p_view.ToString()))
                {
                    objActualView = m_ObjHashtable[p_view.ToString()] as IView.IView;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(Class_Name + " -> lookUpHashTable : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
            return objActualView;
        }
        /// <summary>
        /// The view handed to subscribers may be null for names that cannot be created.
        /// </summary>
        public void GetRequestedViewObject(ViewNames p_specificView)
        {
            IView.IView objViewReturned = createandRegister(p_specificView);
            try
            {
                // Invoking an event with no handlers would throw NullReferenceException, hence the
                // check. Exceptions from a handler are logged and not rethrown.
                if (OnUpdateUI != null)
                    OnUpdateUI(p_specificView,objViewReturned);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(Class_Name + " -> GetRequestedViewObject : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Uses the same creation path as GetRequestedViewObject, but returns the view instead of
        /// raising OnUpdateUI.
        /// </summary>
        internal IView.IView GetViewObjects(ViewNames p_specificView)
        {
            IView.IView objViewReturned = null;
            try
            {
                objViewReturned = createandRegister(p_specificView);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(Class_Name + " -> GetViewObjects : " + ex.Message);
                m_objLogFile.Error("Stack Trace : " + ex.StackTrace);
            }
            return objViewReturned;
        }

        #region "Delegate's"
        public delegate void updateUI(ViewNames p_objView, IView.IView obj);
        #endregion

        #region "Event's"
        public event ViewManager.updateUI OnUpdateUI;
        #endregion

    }
}
