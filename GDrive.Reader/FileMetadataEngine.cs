/*
 * Holds three boolean flags, a user ID and a private class-name string; the constructor sets only
 * the name.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Drive.v2;
using Google.Apis.Download;
using Google.Apis.Util.Store;
using System.Data.SqlClient;
using System.Data.Common;
using SysMessagingItems;
using Microsoft.Win32;
using Google.Apis.Admin.Directory.directory_v1;
using NorsaRex.Audit.CloudUserManagement;
using MailExaminerCommon;

namespace GDrive.Reader
{
    internal partial class FileMetadataEngine
    {
        private string ClassName;
        internal bool m_IsAdminAccount;
        internal bool m_ReadPermissions;
        internal bool m_ReadMetaData;
        internal string m_UserID;

        /// <summary>
        /// The flags start false and the user ID null until other code assigns them.
        /// </summary>
        internal FileMetadataEngine()
        {
            ClassName = "FileMetadataEngine";
        }
    }
}
