/*
 * Signs in to Google Workspace and lists a domain's users or checks Drive access. Sign-in uses
 * either an OAuth user token cached on disk or a service account that impersonates a user through
 * a P12 certificate. The public methods getUserInfoList and AuthenticateUser unpack a
 * GDriveUserInfoParams object and pass its fields to internal helpers. AuthenticateAdminUser tries
 * the cached OAuth token first, which GetAuthToken keeps per admin under a SRCAD or DSTAD
 * subfolder. It then probes the service account and reports the outcome through ref flags that
 * AuthenticateUser writes back onto the parameter object. Failures are caught and logged, so
 * callers of the public methods get null or false instead of an exception.
 */
using TORTEZA.MailExaminerCommon;
using CloudReaderDll;
using Google.Apis.Admin.Directory.directory_v1;
using Google.Apis.Admin.Directory.directory_v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using IUserManagement;
using Logger;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using User = IUserManagement.User;

namespace GDrive.Reader
{
     /// <summary>
     /// Implements the IUserManagement contract for Google Drive. Apart from the log tag it keeps
     /// no state, so each call builds its own credentials and service clients from its arguments.
     /// </summary>
     class GDriveUserManagement : IUserManagement.IUserManagement
     {
        /// <summary>
        /// Source tag passed to every LogError call in this class, set once in the constructor.
        /// </summary>
        private string CLASS_NAME;
 
        public GDriveUserManagement()
          {
            CLASS_NAME = "GDriveUserManagement";
         }

        /// <summary>
        /// Lists the domain's users by impersonating p_UserID through the service account and its
        /// P12 key. It then queries the Directory API for the domain taken from p_UserID, and
        /// returns null if any step throws or the domain has no users.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<IUserManagement.User> fetchUserList(string p_ServiceAccoutEmail, string p_UserID, string p_P12Password, byte[] p_p12Key)
        {
            byte[] l_p12Key = p_p12Key;
            string serviceAccountEmail = p_ServiceAccoutEmail;
            List<string> Scopes = new List<string>();
            List<IUserManagement.User> objUserInfoList = null;
            try
            {
                // Users.List below needs the AdminDirectoryUser scope; the Drive scopes are
                // requested in the same token request.
                Scopes.Add(DriveService.Scope.Drive);
                Scopes.Add(DriveService.Scope.DriveMetadata);
                Scopes.Add(DriveService.Scope.DriveAppdata);
                Scopes.Add(DriveService.Scope.DriveFile);
                Scopes.Add(DirectoryService.Scope.AdminDirectoryUser);
                // MachineKeySet stores the imported private key in the machine key store rather
                // than in the current user's profile.
                var certificate = new X509Certificate2(l_p12Key, p_P12Password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
                ServiceAccountCredential credential = null;

                 // Setting User makes the service account act as that user (domain-wide
                 // delegation). No network call happens here; the token is fetched on the first
                 // API request.
                 credential = new ServiceAccountCredential(new ServiceAccountCredential.Initializer(serviceAccountEmail)
                 {
                     User = p_UserID,
                     Scopes = Scopes
                 }.FromCertificate(certificate)); //EXTRACT P12 CERTIFICATE
                
              
                DirectoryService service = new DirectoryService(new BaseClientService.Initializer
                {
                    HttpClientInitializer = credential,
                    ApplicationName = "",
                });

                // The domain is the text after the first "@". With no "@", IndexOf returns -1, the
                // start index becomes 0, and the whole string is used as the domain.
                string domainName = p_UserID.Substring(p_UserID.IndexOf("@") + 1);
                objUserInfoList = getUserList(service, domainName);

            }
            catch (Exception ex)
            {
                CommonClass.ObjLogger.LogError(CLASS_NAME, " AuthenticateServiceAccount ", ex);
            }
            
            return objUserInfoList;
        }


        /// <summary>
        /// Builds a Drive client that impersonates p_UserID and proves it works with one request.
        /// Returns the client on success and null if the certificate, credential or probe fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DriveService AuthenticateServiceAccount(string p_ServiceAccoutEmail, string p_UserID, string p_AppName, string p_P12Password, byte[] p_p12Key)
        {
            DriveService retService = null;
            byte[] l_p12Key = null;
            string serviceAccountEmail = string.Empty;
            List<string> Scopes = new List<string>();

            try
           
            {
                Scopes.Add(DriveService.Scope.Drive);
                Scopes.Add(DriveService.Scope.DriveMetadata);
                Scopes.Add(DriveService.Scope.DriveAppdata);
                Scopes.Add(DriveService.Scope.DriveFile);
                serviceAccountEmail = p_ServiceAccoutEmail;
                l_p12Key = p_p12Key;
                var certificate = new X509Certificate2(l_p12Key, p_P12Password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
                ServiceAccountCredential credential = null;
                // A credential failure is logged here but not rethrown, so the service is still
                // built with a null credential and the probe below decides the result.
                try
                {
                    credential = new ServiceAccountCredential(new ServiceAccountCredential.Initializer(serviceAccountEmail)
                    {
                        User = p_UserID,
                        Scopes = Scopes
                    }.FromCertificate(certificate)); //EXTRACT P12 CERTIFICATE
                }
                catch(Exception credEx)
                {
                    CommonClass.ObjLogger.LogError(CLASS_NAME, " AuthenticateServiceAccount ", credEx);
                }
                try
                {
                    retService = new DriveService(
                        new BaseClientService.Initializer()
                        {
                            ApplicationName = p_AppName,
                            HttpClientInitializer = credential,
                        });

                    // Building the client does not contact Google, so fetching the root folder's
                    // metadata is what forces the token exchange and exposes bad keys, missing
                    // delegation or missing scopes.
                    var request = retService.Files.Get("root");
                    request.Execute();
                }
                catch(Exception sEX)
                {
                    CommonClass.ObjLogger.LogError(CLASS_NAME, " AuthenticateServiceAccount ", sEX);
                    // Clearing the client when the probe fails means callers only receive a client
                    // that has completed one authorized request.
                    retService = null;
                }
                
            }
            catch (Exception ex)
            {
                CommonClass.ObjLogger.LogError(CLASS_NAME, " AuthenticateServiceAccount ", ex);
            }
            return retService;            
        }

        /// <summary>
        /// Overload that lists domain users with an OAuth token cached under p_strTokenPath instead
        /// of a service account. AuthenticateGoogleAcc may throw, which is logged here and yields
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<User> fetchUserList(string p_strTokenPath, string p_strUserID, string p_strClientID, string p_strSecretKey)
        {
            string l_TokenPath = p_strTokenPath;
            string l_UserID = p_strUserID;
            List<User> objUserInfoList = null;
            try
            {
                DirectoryService service = AuthenticateGoogleAcc(p_strClientID, p_strSecretKey, l_TokenPath, l_UserID);
                string domainName = l_UserID.Substring(l_UserID.IndexOf("@") + 1);
                objUserInfoList = getUserList(service, domainName);
            }
            catch (Exception ex)
            {
                CommonClass.ObjLogger.LogError(CLASS_NAME, "getUserInfoList", ex);
            }
            return objUserInfoList;
        }

        /// <summary>
        /// Returns a Directory client for f_AdminID through the installed-app OAuth flow. The token
        /// is read from or written to the store at f_TokenPath, keyed by the admin ID. If none is
        /// stored, AuthorizeAsync runs the interactive consent flow, and .Result blocks until it
        /// finishes; exceptions go to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DirectoryService AuthenticateGoogleAcc(string p_strClientID, string p_strSecretKey, string f_TokenPath, string f_AdminID)
        {
            List<string> Scopes = new List<string>();
            Scopes.Add(DirectoryService.Scope.AdminDirectoryUser);
            Scopes.Add(DriveService.Scope.Drive);
            ClientSecrets secret = new ClientSecrets();
            secret.ClientId = p_strClientID;
            secret.ClientSecret = p_strSecretKey;
            // true makes the store treat f_TokenPath as a full path rather than as a folder name
            // under the user's application data directory.
            FileDataStore fileStore = new FileDataStore(f_TokenPath, true);
            
            UserCredential gCrd = GoogleWebAuthorizationBroker.AuthorizeAsync(secret, Scopes, f_AdminID, CancellationToken.None, fileStore).Result;
            DirectoryService service = new DirectoryService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = gCrd,
                ApplicationName = "",
            });
            return service;
        }

        /// <summary>
        /// Decides how the account p_Emailid will be reached and reports it through the ref flags.
        /// With no OAuth token it returns false, with IsSameUser and IsScopeDefined true. If the
        /// token belongs to another account, that token folder is deleted, IsSameUser is false,
        /// IsScopeDefined is true, and it returns true. If the token matches, IsSameUser is true
        /// and the service account is probed: IsScopeDefined ends true if the probe passes, false
        /// if it fails, and the result is true either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         internal bool AuthenticateAdminUser(string p_Emailid, ref bool p_IsSourceUser, ref bool p_IsSameUser, ref bool p_IsScopeDefined, string p_strClientID, string p_strSecretKey, string p_TokenPath, byte[] P12KeyString, string P12Password, string SERVICE_CLIENT_ID)
         {
            bool bResult = false;
            UserCredential gCrd=null;
            List<string> Scopes = new List<string>();
                Scopes.Add(DirectoryService.Scope.AdminDirectoryUser);
                Scopes.Add(DriveService.Scope.Drive);
                ClientSecrets secret = new ClientSecrets();
                secret.ClientId = p_strClientID;
                secret.ClientSecret = p_strSecretKey;                       
                // SERVICE_CLIENT_ID is used as the service account's email in the Initializer
                // below.
                string l_ServiceAccountEmail = SERVICE_CLIENT_ID;
            try
            {
                  FileDataStore fileDataStore = new FileDataStore(p_TokenPath, true);

                // GetAuthToken changes p_TokenPath to the per-admin folder, so the delete below
                // removes only that admin's cached token.
                gCrd = GetAuthToken(p_Emailid, p_IsSourceUser, ref bResult, ref p_TokenPath, p_strClientID, p_strSecretKey);
                // GetAuthToken sets bResult to true only after the token is obtained, so false
                // here means authorization threw and was logged.
                if (gCrd == null || bResult == false)
                {
                    bResult = false;
                    p_IsSameUser = true; //Because here , we are giving first Priority to user crdentials. if its fails then only we need to give Service Account User.
                    p_IsScopeDefined = true; //Because Here , We need Not to give or compute Remaining scope as in this case there is no OAuth Credentials Exists And 
                   return bResult;
                }


                // RefreshTokenAsync forces a new access token, so a revoked grant shows up now. If
                // it returns false, the email check is skipped and bResult keeps the true set by
                // GetAuthToken, so the service-account probe still runs. If it throws, the outer
                // catch logs and the method returns that same true.
                if(gCrd != null && gCrd.RefreshTokenAsync(CancellationToken.None).Result == true)
                {
                    
                    DriveService objUserDriveService = new DriveService(new BaseClientService.Initializer()
                    {
                        HttpClientInitializer = gCrd,
                        ApplicationName = "",
                    });
                    // About.Get reports which account the stored token actually belongs to. The
                    // comparison ignores case, so addresses that differ only in letter case count
                    // as the same user.
                    if (!string.Equals(p_Emailid, objUserDriveService.About.Get().Execute().User.EmailAddress, StringComparison.OrdinalIgnoreCase))
                    {
                        p_IsScopeDefined = true; // Target user Have authtenticated 
                        p_IsSameUser = false;
                        // With the folder gone, the next call for this ID finds no stored token
                        // and AuthorizeAsync asks for consent again.
                        if (Directory.Exists(p_TokenPath))
                        {
                            Directory.Delete(p_TokenPath, true); // Clear all folders and sub files as we are forcing users to use Service Account
                        }                    
                        return true;// we are Setting here buresult as True because we need to stop Here because Target user Have authenticated 
                    }
                    p_IsSameUser = true; //either target user authenticated else admin user itself
                    bResult = true;
                }

                //User creds File Exists but doesn't have all necesssary permissions . try with service Account
                //Note: if user doesnt have /enabled Service account credentioals, Then leave as it is.
                {

                    // Every path that reaches here has bResult already true, so this probe only
                    // changes the flags. The service account impersonates p_Emailid with Drive
                    // scopes only.
                    X509Certificate2 certificate = null;
                    ServiceAccountCredential credential = null;
                    DriveService service = null;

                    try
                    {
                        certificate = new X509Certificate2(P12KeyString, P12Password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);

                        credential = new ServiceAccountCredential(new ServiceAccountCredential.Initializer(l_ServiceAccountEmail)
                        {
                            User = p_Emailid,
                            Scopes = new[]
                                {
                                    DriveService.Scope.Drive,
                                    DriveService.Scope.DriveMetadata,
                                    DriveService.Scope.DriveAppdata,
                                    DriveService.Scope.DriveFile
                                }
                        }.FromCertificate(certificate)); //EXTRACT P12 CERTIFICATE


                        service = new DriveService();
                        service = new DriveService(new BaseClientService.Initializer()
                        {
                            HttpClientInitializer = credential,
                            ApplicationName = "PrinoVex Google Drive Migrator",
                        });

                        // As in AuthenticateServiceAccount, the root-folder request is the actual
                        // test of the delegated credential.
                        var request = service.Files.Get("root");
                        request.Execute();
                        p_IsScopeDefined = true; // Target user Have authenticated with Service Account
                    }
                    catch (System.Exception ex2)
                    {
                        // When the probe fails, the OAuth token remains the way in: IsSameUser and
                        // the result are true. IsScopeDefined false records that the
                        // service-account route did not work.
                        p_IsSameUser = true;
                        bResult = true;
                        p_IsScopeDefined = false; //Thats why we are defining existing admin as Scope in the following lines
                    }
                }
                
               
            }
            catch (System.Exception ex)
            {
                CommonClass.ObjLogger.LogError(CLASS_NAME, "AuthenticateAdminUser", ex);
            }
            return bResult;
        }

        /// <summary>
        /// Lists every user of p_strDomainName through the Directory API, following page tokens,
        /// and keeps only each user's primary email. Returns null when the domain yields no users
        /// or a call throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<User> getUserList(DirectoryService service, string p_strDomainName)
        {
            List<User> objUserInfoList = null;
            try
            {
                UsersResource.ListRequest request = service.Users.List();
                request.Domain = p_strDomainName;
                Users users = request.Execute();
                System.Collections.Generic.IList<Google.Apis.Admin.Directory.directory_v1.Data.User> result_users = users.UsersValue;
                // A large domain comes in pages; the next page is asked for while a token is given.
                while (!string.IsNullOrEmpty(users.NextPageToken))
                {
                    request.PageToken = users.NextPageToken;
                    users = request.Execute();
                    // Concat then ToList copies the pages gathered so far into a new list each
                    // time; for example, pages of 100, 100 and 50 give 250 users.
                    result_users = result_users.Concat(users.UsersValue).ToList();
                }
                List<string> objUserEmailsList = result_users.Select(item => item.PrimaryEmail).ToList();

                // The list is created only when there is at least one email, so an empty domain
                // returns null rather than an empty list; the loop below then runs zero times.
                if ((objUserEmailsList != null) && (objUserEmailsList.Count > 0))
                {
                    objUserInfoList = new List<User>();
                }
                foreach (string strUserEmail in objUserEmailsList)
                {
                    objUserInfoList.Add(new User()
                    {
                        UserEmailID = strUserEmail
                    });
                }
            }
            catch (System.Exception ex)
            {
                CommonClass.ObjLogger.LogError(CLASS_NAME, "getUserInfoList", ex);
            }
            return objUserInfoList;
        }

        /// <summary>
        /// Interface entry point for listing users. It calls the OAuth-token overload of
        /// fetchUserList with the token path, admin ID, client ID and secret from the parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<User> getUserInfoList(UserInfoParams p_objUserInfoParams)
        {
             GDriveUserInfoParams objUserListParams = null;
            List<User> objUserInfoList = null;
            try
            {
                // A parameter object that is not GDriveUserInfoParams becomes null here. The next
                // line throws, and the catch logs it and returns null.
                objUserListParams = p_objUserInfoParams as GDriveUserInfoParams;
                string TokenPath = objUserListParams.TokenPath;
                string UserID = objUserListParams.UserID;
                string clientID = objUserListParams.ClientID;
                string strSecretKey = objUserListParams.SecretKey;

                objUserInfoList = fetchUserList(TokenPath, UserID, clientID, strSecretKey);
            }
            catch(Exception ex)
            {
                CommonClass.ObjLogger.LogError(CLASS_NAME, "getUserInfoList", ex);
            }
            return objUserInfoList;
        }

        /// <summary>
        /// Interface entry point for sign-in checks. It unpacks the Google parameters, runs
        /// AuthenticateAdminUser, and copies the IsSameUser and IsScopeDefined flags back onto the
        /// same parameter object for the caller. A parameter object of another type makes the first
        /// field access throw, which is logged and returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AuthenticateUser(UserInfoParams p_objUserInfoParams)
        {
            GDriveUserInfoParams objUserListParams = null;
            bool bSuccess = false;
            try
            {
                objUserListParams = p_objUserInfoParams as GDriveUserInfoParams;
                string TokenPath = objUserListParams.TokenPath;
                string AdminID = objUserListParams.UserID;
                string clientID = objUserListParams.ClientID;
                string strSecretKey = objUserListParams.SecretKey;
                string l_ServiceAccountEmail = objUserListParams.ServiceAccoutEmail;
                string p12Pwd = objUserListParams.P12Password;
                byte[] p12KeyData = objUserListParams.p12KeyData;
                bool IsSameUser = false;
                bool IsScopeDefined = false;

                // false selects the DSTAD token subfolder in GetAuthToken.
                bool IsSourceUser = false;

                bSuccess = AuthenticateAdminUser(AdminID, ref IsSourceUser, ref IsSameUser, ref IsScopeDefined, clientID, strSecretKey, TokenPath, p12KeyData, p12Pwd, l_ServiceAccountEmail);
                // AuthenticateAdminUser catches its own errors, so these flags are written even
                // when it returns false.
                objUserListParams.IsSameUser = IsSameUser;
                objUserListParams.IsScopeDefined = IsScopeDefined;
            }
            catch(Exception ex)
            {
                CommonClass.ObjLogger.LogError(CLASS_NAME, "AuthenticateUser", ex);
            }
            return bSuccess;
        }

        /// <summary>
        /// Gets an OAuth user credential for p_AdminID, cached in its own folder under p_TokenPath:
        /// SRCAD when p_IsSourceUser is true, DSTAD otherwise. On success it sets p_Result to true
        /// and rewrites p_TokenPath to that folder. On failure p_Result stays false, p_TokenPath is
        /// left as given, and null is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal UserCredential GetAuthToken(string p_AdminID, bool p_IsSourceUser, ref bool p_Result, ref string p_TokenPath, string p_strclientID, string p_strClientSecret)
        {
            UserCredential gCrd = null;
            try
            {
                string credPath = null;
                List<string> Scopes = new List<string>();
                Scopes.Add(DirectoryService.Scope.AdminDirectoryUser);
                Scopes.Add(DriveService.Scope.Drive);
                p_Result = false;
                FileDataStore fileStore = null;
                
                if (p_IsSourceUser)
                {
                    // For example, base T, source flag true and admin ID A give T\SRCAD\A; with
                    // the flag false the path is T\DSTAD\A.
                    credPath = p_TokenPath + @"\SRCAD\" + p_AdminID;
                }
                else
                {
                    credPath = p_TokenPath + @"\DSTAD\" + p_AdminID;
                }
                if (!System.IO.Directory.Exists(credPath))
                {
                    System.IO.Directory.CreateDirectory(credPath);
                }
                ClientSecrets secret = new ClientSecrets();
                secret.ClientId = p_strclientID;
                secret.ClientSecret = p_strClientSecret;
                fileStore = new FileDataStore(credPath, true);
                // The admin ID is the key in the store, so a token saved earlier in this folder is
                // reused, and the consent flow runs only when none is present.
                gCrd = GoogleWebAuthorizationBroker.AuthorizeAsync(secret, Scopes, p_AdminID, CancellationToken.None, fileStore).Result;
                p_Result = true;
                // Assigned last, so callers see the new folder only after authorization succeeded.
                p_TokenPath = credPath;
            }
            catch (System.Exception ex)
            {
                CommonClass.ObjLogger.LogError(CLASS_NAME, "GetAuthToken", ex);
            }
            return gCrd;
        }
     }
}
