/*
 * Lists the sharing permissions of one Google Drive file through the Drive v2 API and copies each
 * one into a FilePermission. The Drive service is obtained first, through the service-account path
 * when m_IsAdminAccount is set and the user path otherwise. Errors are logged rather than thrown,
 * so callers get a list that may be partial or empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Google.Apis.Drive.v2;
using Google.Apis.Drive.v2.Data;

namespace GDrive.Reader
{
    partial class FileMetadataEngine
    {
        #region PRIVATE METHODS
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<FilePermission> ReadFilePermissions(File p_File, string p_UserID, ref GServiceEngine p_ServiceEngine)
        {
            List<FilePermission> objFilePermissionsList = null;

            try
            {
                // The list is created before any API call, so a failure in getting the service or
                // listing permissions still returns an empty list rather than null.
                objFilePermissionsList = new List<FilePermission>();

                // This instance is passed by ref, so the chosen engine method can supply the
                // service that the List call below actually uses.
                DriveService service = new DriveService();

                if (m_IsAdminAccount)
                {
                    p_ServiceEngine.GetDriveServiceFromServiceAccount(
                                            p_UserID,
                                            ref service,
                                            0);
                }
                else
                {
                    p_ServiceEngine.GetGoogleDriveService(
                                        p_UserID,
                                        ref service,
                                        0);
                }

                // A single List request is made for the file's Id. If Items comes back null, the
                // foreach throws, and the outer catch returns the empty list.
                PermissionList permissions = service.Permissions.List(p_File.Id).Execute();
                FilePermission item;

                foreach (Google.Apis.Drive.v2.Data.Permission perms in permissions.Items)
                {
                    // A failure while copying one permission is logged and skips only that entry,
                    // so the remaining permissions are still collected.
                    try
                    {
                        item = new FilePermission();
                        item.AdditionalRoles = perms.AdditionalRoles;
                        item.AuthKey = perms.AuthKey;
                        item.Domain = perms.Domain;
                        item.EmailID = perms.EmailAddress;
                        item.Etag = perms.ETag;
                        item.ExpireDate = perms.ExpirationDate;
                        item.ExpireDTRaw = perms.ExpirationDateRaw;
                        item.PermsionID = perms.Id;
                        item.Kind = perms.Kind;
                        item.Name = perms.Name;
                        item.Photolink = perms.PhotoLink;
                        item.Role = perms.Role;
                        item.SelfLink = perms.SelfLink;
                        item.Type = perms.Type;
                        item.value = perms.Value;
                        item.Withlink = perms.WithLink;

                        objFilePermissionsList.Add(item);
                    }
                    catch (Exception ex)
                    {
                        CommonClass.ObjLogger.LogError(
                                    ClassName,
                                    "ReadFilePermissions :: foreach ::",
                                    ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, execution falls through to the return, handing back whatever
                // entries were added before the failure.
                CommonClass.ObjLogger.LogError(
                                            ClassName,
                                            "ReadFilePermissions",
                                            ex);
            }

            return objFilePermissionsList;
        }

        #endregion //PRIVATE METHODS
    }
}
