/*
 * Checks a user's sign-in by building a Graph client for the user name through the shared
 * AuthenticationHelper and requesting the drive root. A non-null root counts as a valid user, and
 * any failure counts as invalid. AuthenticateUser runs this async check on a thread-pool task and
 * blocks until it finishes. The helper's static client and token fields are cleared first and then
 * keep the new client.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TORTEZA.MailExaminerCommon;
using IUserManagement;
using Microsoft.Graph;
using Newtonsoft.Json;

namespace OneDrive_Writer
{
    class OneDriveUserManagement : IUserManagement.IUserManagement
    {
        public bool AuthenticateUser(UserInfoParams p_objUserInfoParams)
        {
            Task<bool> task = Task.Run(async () =>
            {
                return await GetAuthenticatedClient(p_objUserInfoParams.UserID,p_objUserInfoParams.UserPwd);
            });

            // Result blocks the calling thread and wraps any exception from the task, such as one
            // from a null parameter object, in an AggregateException.
            return task.Result;
        }

        public List<IUserManagement.User> getUserInfoList(UserInfoParams p_objUserInfoParams)
        {
            // Listing users is not offered here, so callers always get NotSupportedException.
            throw new NotSupportedException();
        }

        private async Task<bool> GetAuthenticatedClient(string p_strUserName,string p_strUserPwd)
        {
            try
            {
                bool blnIsValidUser = false;
                // OData expand value that returns the root's thumbnails and its children, each
                // with their own thumbnails.
                string selectQuery = "thumbnails,children($expand=thumbnails)";
                
                // Clears the helper's shared static state so that a client or tokens from an
                // earlier user are not carried into this attempt.
                AuthenticationHelper.m_graphClient = null;
                AuthenticationHelper.TokenForUser = string.Empty;
                AuthenticationHelper.RefreshTokenForUser = string.Empty;
                try
                {
                    AuthenticationHelper.m_graphClient = AuthenticationHelper.GetAuthenticatedClient(p_strUserName);
                    // Any exception from building the client or from this request falls into the
                    // inner catch and leaves the result false.
                    DriveItem drive = await AuthenticationHelper.m_graphClient.Me.Drive.Root.Request().Expand(selectQuery).GetAsync();

                    if(drive != null)
                        blnIsValidUser = true;
                }
                catch (Exception)
                {
                }

                return blnIsValidUser;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
