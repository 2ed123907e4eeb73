/*
 * Keeps the wizard's form data in one process-wide object. There are two records: a credential
 * record with the admin name, password, CSV path and grid table, and an export-settings record
 * with a date range, file-type list, filter flags and permission map. The private constructor and
 * ResetViewDTO both swap in fresh records, so a reset drops every value that earlier pages stored.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace WizardBaseUIComponent.Classes
{
    internal sealed class ViewDTO
    {
        internal class CloudCredentialDTO
        {
            internal string AdminName = "";
            internal string AdminPass = "";
            internal string UserlistCSVPath = "";
            /// <summary>
            /// GridData, IncludeFileType and PermissionMapping start as null until a caller assigns
            /// them.
            /// </summary>
            internal DataTable GridData;
        }
        internal class CloudExportSettingDTO
        {
            internal String AdminName = "";
            internal String AdminPass = "Default";
            internal string UserlistCSVPath = "";
            internal DateTime fromDateTime = DateTime.MinValue;
            internal DateTime ToDateTime = DateTime.MinValue;
            internal List<string> IncludeFileType;
            internal bool IsDateFilterApply = false;
            internal bool IsFileTypeFilterApply = false;
            internal bool IsPermissionMapped = false;
            internal Dictionary<string,string> PermissionMapping;
        }
        
        internal CloudCredentialDTO m_objCloudCredentialDTO;
        internal CloudExportSettingDTO m_objCloudExportSettingDTO;
        /// <summary>
        /// Built once when the type initializes. ViewDTOInstance always returns this same object,
        /// so every presenter reads and writes shared state.
        /// </summary>
        private static readonly ViewDTO objViewDTO = new ViewDTO();
        private ViewDTO()
        {
            ResetViewDTO();
        }
        internal void ResetViewDTO()
        {
            m_objCloudCredentialDTO = new CloudCredentialDTO();
            m_objCloudExportSettingDTO = new CloudExportSettingDTO();

        }
        public static ViewDTO ViewDTOInstance
        {
            get { return objViewDTO; }
        }

    }
}
