/*
 * Creates Google Drive API clients for individual users in one of two ways: OAuth consent with
 * tokens cached on disk, or a service account that impersonates a user through a P12 certificate.
 * A successful authentication stores the user's credential in an in-memory table keyed by user id.
 * The two Get methods later look that row up under a lock and wrap the credential in a new
 * DriveService, so a user must be authenticated before a service is requested. Service-account
 * logins also confirm the user through the Directory API using the admin fields. The Get methods
 * first check connectivity with a DNS lookup and clear CommonClass.IsConnected when it fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Google.Apis.Admin.Directory.directory_v1;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v2;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using IUserManagement;
using MailExaminerCommon;
using Exception = System.Exception;
using File = Google.Apis.Drive.v2.Data.File;
using System.IO;
using System.Net;
using Google.Apis.Drive.v2.Data;

namespace GDrive.Reader
{
   internal class GServiceEngine
   {
       /// <summary>
       /// Rows hold UserId, TokenPath and the credential object. Other methods read the credential
       /// by column index 2, so the column order matters.
       /// </summary>
       internal DataTable m_UserCredentialTable;
       /// <summary>
       /// Application name given to service-account Drive clients built in
       /// GetDriveServiceFromServiceAccount; the OAuth path uses CommonClass.ApplicationName
       /// instead.
       /// </summary>
       internal string m_AppName;
       /// <summary>
       /// These four fields are read only by CheckUserExist to authorize the admin account. This
       /// class never assigns them, so the owner must set them before any service-account
       /// authentication.
       /// </summary>
       internal string m_ClientID;
       internal string m_ClientSecret;
       internal string m_tokenPath;
       internal string m_AdminID;
       string ClassName = "GServiceEngine";
       /// <summary>
       /// Serializes the credential lookup and client construction in the two Get methods.
       /// </summary>
       object m_LockObject = new object();
       [MethodImplAttribute(MethodImplOptions.NoInlining)]
       internal GServiceEngine()
       {
           this.m_UserCredentialTable = new DataTable();
           this.m_UserCredentialTable.Columns.Add("UserId", typeof(string));
           this.m_UserCredentialTable.Columns.Add("TokenPath", typeof(string));
           this.m_UserCredentialTable.Columns.Add("UserCredentail", typeof(object));
           // The UserId primary key lets Rows.Find look users up. Rows.Add would throw on a
           // duplicate id, which is why the Authenticate methods check Find before adding.
           this.m_UserCredentialTable.PrimaryKey = new DataColumn[] { m_UserCredentialTable.Columns[0] };
       }

       /// <summary>
       /// Looks up the service-account credential stored by AuthenticateServiceAccount and returns
       /// a client through p_DriveService. On failure the caller's variable keeps whatever it held.
       /// Counter counts retries after an AggregateException.
       /// </summary>
       [MethodImplAttribute(MethodImplOptions.NoInlining)]
       internal void GetDriveServiceFromServiceAccount(string p_UserId, ref DriveService p_DriveService, int Counter)
       {
           DriveService m_DriveService = null;
           try
           {
               if (!InternetConnectionCheck())
               {
                   CommonClass.IsConnected = false;
                   return;
               }

               bool lockTake = false;
               try
               {
                   Monitor.Enter(m_LockObject, ref lockTake);
                   // If the user was never authenticated, Find returns null and indexing it
                   // throws. The general catch below logs that, and p_DriveService keeps its old
                   // value.
                   var credential = (ServiceAccountCredential)m_UserCredentialTable.Rows.Find(p_UserId)[2];
                   m_DriveService = new DriveService(new BaseClientService.Initializer
                   {
                       ApplicationName = m_AppName,
                       HttpClientInitializer = credential
                   });
                   // The ref parameter is set only after the client is fully built, so an
                   // exception earlier leaves the caller's variable untouched.
                   p_DriveService = m_DriveService;
               }
               finally
               {
                   // lockTake guards against exiting a monitor that Enter never acquired.
                   if (lockTake)
                       Monitor.Exit(m_LockObject);
               }
           }
           catch (AggregateException e)
           {
               CommonClass.ObjLogger.LogError(ClassName, "GetDriveServiceFromServiceAccount::AggregateException=> ", e);
               if (!InternetConnectionCheck())
               {
                   CommonClass.IsConnected = false;
                   return;
               }
               // Example: starting from 0, each failure adds one, and the call that reaches 11
               // returns, so there are at most ten retries five seconds apart. The inner finally
               // has already released the lock before this catch runs, so the sleep does not hold
               // up other lookups.
               Counter = Counter + 1;
               if (Counter > 10)
               {
                   return;
               }
               Thread.Sleep(new TimeSpan(0, 0, 5));
               GetDriveServiceFromServiceAccount(p_UserId, ref p_DriveService,Counter); 
           }
           catch (Exception ex)
           {
               CommonClass.ObjLogger.LogError(ClassName, " GetDriveServiceFromServiceAccount ", ex);
               m_DriveService = null;
           }
       }

       /// <summary>
       /// OAuth counterpart of the service-account getter. It looks up the UserCredential stored by
       /// AuthenticateGoogleUser, forces a token refresh, then builds the client under the shared
       /// lock, using the same DNS check and retry limit.
       /// </summary>
       [MethodImplAttribute(MethodImplOptions.NoInlining)]
       internal void GetGoogleDriveService(string p_Userid, ref DriveService p_GDriveService, int counter)
       {
           UserCredential m_UserCredemtial;
           try
           {
               if (!InternetConnectionCheck())
               {
                   CommonClass.IsConnected = false;
                   return;
               }
               bool lockTake = false;
                   try
                   {
                       Monitor.Enter(m_LockObject,ref lockTake);
                       m_UserCredemtial = (UserCredential)m_UserCredentialTable.Rows.Find(p_Userid)[2];
                       // .Result blocks on the refresh; a failed refresh surfaces as an
                       // AggregateException, which drives the retry branch below.
                       var result = m_UserCredemtial.RefreshTokenAsync(CancellationToken.None).Result;
                       p_GDriveService = new DriveService(new BaseClientService.Initializer
                       {
                           HttpClientInitializer = m_UserCredemtial,
                           ApplicationName = CommonClass.ApplicationName
                       });
                   }
                   finally
                   {
                       if (lockTake)
                           Monitor.Exit(m_LockObject);
                   }
           }
           catch (AggregateException e)
           {
               CommonClass.ObjLogger.LogError(ClassName, "GetGoogleDriveService::AggregateException=> ", e);
               if (!InternetConnectionCheck())
               {
                   CommonClass.IsConnected = false;
                   return;
               }
               // Same limit as the service-account version: at most ten retries, each one
               // rechecking connectivity first.
               counter = counter + 1;
               if (counter > 10)
               {
                   return;
               }
               Thread.Sleep(new TimeSpan(0, 0, 5));
               GetGoogleDriveService(p_Userid, ref p_GDriveService, counter);
           }
           catch (Exception ex)
           {
               CommonClass.ObjLogger.LogError(ClassName, "GetGoogleDriveService", ex);
           }          
       }
       
       /// <summary>
       /// Runs the installed-app OAuth flow for p_userID, keeping its tokens under p_TokenPath.
       /// Returns true only when a credential was obtained and its token refresh succeeded; any
       /// exception is logged and yields false.
       /// </summary>
       [MethodImplAttribute(MethodImplOptions.NoInlining)]
       internal bool AuthenticateGoogleUser(string p_userID, string p_TokenPath, string p_ClientID, string p_ClientSecret)
       {
           bool returnValue = false;
           try
           {
               List<string> m_scope = new List<string>();
               UserCredential credential = null;
               FileDataStore MyFileDataStore = null;
               DataRow newRow = null;
               string m_tokenPath = p_TokenPath;
               // The folder is created up front so FileDataStore has a place to write the token
               // file.
               if (!System.IO.Directory.Exists(m_tokenPath))
               {
                   System.IO.Directory.CreateDirectory(m_tokenPath);
               }
               m_scope.Add(
                   DriveService.Scope.Drive
                   );
               m_scope.Add(DriveService.Scope.DriveMetadata);
               m_scope.Add(DriveService.Scope.DriveAppdata);
               m_scope.Add(DriveService.Scope.DriveFile);
               var clientSecrets = new Google.Apis.Auth.OAuth2.ClientSecrets();

               // Both explicit values must be non-null to be used; if either is null, both come
               // from CommonClass.
               if (p_ClientID != null && p_ClientSecret != null)
               {
                   clientSecrets.ClientId = p_ClientID;
                   clientSecrets.ClientSecret = p_ClientSecret;
               }
               else
               {
                   clientSecrets.ClientId = CommonClass.ClientID;
                   clientSecrets.ClientSecret = CommonClass.ClientSecret; 
               }
               // The true argument makes the library treat m_tokenPath as a full path rather than
               // a folder name under the user's application data.
               MyFileDataStore = new FileDataStore(m_tokenPath, true);
               // The token store is keyed by p_userID. With a cached token the call returns it;
               // otherwise the library runs the browser consent flow, and .Result blocks until
               // that completes.
               credential = GoogleWebAuthorizationBroker.AuthorizeAsync(clientSecrets, m_scope, p_userID, CancellationToken.None, MyFileDataStore).Result;

               if (credential != null && credential.RefreshTokenAsync(CancellationToken.None).Result)
               {
                   returnValue = true;
                  new DriveService(new BaseClientService.Initializer
                       {
                           HttpClientInitializer = credential,
                           ApplicationName = CommonClass.ApplicationName
                       });
                  
                   // An existing row is kept as is, so re-authenticating a user returns true
                   // without replacing the stored credential.
                   if(m_UserCredentialTable.Rows.Find(p_userID) == null)
                   {
                       newRow = m_UserCredentialTable.NewRow();
                       newRow["UserId"] = p_userID;
                       newRow["TokenPath"] = m_tokenPath;
                       newRow["UserCredentail"] = credential;
                       m_UserCredentialTable.Rows.Add(newRow);
                   }
               }
           }
           catch (Exception ex)
           { 
              CommonClass.ObjLogger.LogError(ClassName, "AuthenticateGoogleUser", ex);
           }
           return returnValue;
       }
      
       /// <summary>
       /// Builds an impersonating service-account credential from a P12 key, proves it with a test
       /// call, confirms the user in the directory and returns the client. Any failure along the
       /// way yields null.
       /// </summary>
       [MethodImplAttribute(MethodImplOptions.NoInlining)]
       internal DriveService AuthenticateServiceAccount(string p_ServiceAccoutEmail, string p_UserID, string p_AppName, string p_P12Password, byte[] p_p12Key)
       {
           DriveService m_DriveService = null;
           byte[] p12Key = null;
           string SACredentialFilePath = string.Empty;
           try
           {
               List<string> scopes = new List<string>();
               scopes.Add(DriveService.Scope.Drive);
               scopes.Add(DriveService.Scope.DriveMetadata);
               scopes.Add(DriveService.Scope.DriveAppdata);
               scopes.Add(DriveService.Scope.DriveFile);
              // The email is passed as the service account id to the credential initializer.
              SACredentialFilePath = p_ServiceAccoutEmail;
              p12Key = p_p12Key;
             // MachineKeySet keeps the private key in the machine key store rather than the user
             // profile. A wrong password or bad key bytes throw here and land in the outer catch,
             // so the method returns null.
             X509Certificate2  Certificate = new X509Certificate2(p12Key, p_P12Password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);

               ServiceAccountCredential m_UserCredentials = null;
               try
               {
                   // If this fails, the credential stays null and the probe in the next block
                   // fails too, so the method returns null.
                   m_UserCredentials = new ServiceAccountCredential(
                       new ServiceAccountCredential.Initializer(SACredentialFilePath)
                       {
                           User = p_UserID,
                           Scopes = scopes
                       }.FromCertificate(Certificate)
                     );
               }
               catch(Exception ex)
               {
                   CommonClass.ObjLogger.LogError(ClassName, " AuthenticateServiceAccount ", ex);
               }
               try
               {
                   m_DriveService = new DriveService(new BaseClientService.Initializer
                   {
                       ApplicationName = p_AppName,
                       HttpClientInitializer = m_UserCredentials
                   });
                   // Fetching the root folder is a small request that forces token acquisition. A
                   // bad key, unauthorized scopes or an unknown impersonated user therefore
                   // surface here rather than in later calls.
                   m_DriveService.Files.Get("root").Execute();
               }
               catch(Exception ex)
               {
                   CommonClass.ObjLogger.LogError(ClassName, " AuthenticateServiceAccount ", ex);
                   m_DriveService = null;
               }
               // The directory check runs even when the probe failed. A user the directory does
               // not know nulls the result even if the probe succeeded.
               if (CheckUserExist(p_UserID))
               {
                   if (m_UserCredentialTable.Rows.Find(p_UserID) == null && m_DriveService != null)
                   {
                       DataRow addRow = m_UserCredentialTable.NewRow();
                       addRow[0] = p_UserID;
                       // Service-account rows store no token path, since the credential comes from
                       // the key rather than a token file.
                       addRow[1] = null;
                       addRow[2] = m_UserCredentials;
                       m_UserCredentialTable.Rows.Add(addRow);
                   }
               }
               else
               {
                   m_DriveService = null;
               }
           }
           catch (Exception ex)
           {
               CommonClass.ObjLogger.LogError(ClassName, " AuthenticateServiceAccount ", ex);
           }

           return m_DriveService;
       }

       /// <summary>
       /// Asks the Directory API whether p_userid exists, authorizing as m_AdminID with the admin's
       /// OAuth token cached under m_tokenPath. Returns true only when the user lookup succeeds.
       /// </summary>
       [MethodImplAttribute(MethodImplOptions.NoInlining)]
       internal bool CheckUserExist(string p_userid)
       {
           bool ISUser = false;
           try
           {
               string m_AdminEmailID = null;
               string m_tokenPath = null;
               FileDataStore MyFileDataStore = null;
               UserCredential credential = null;
               List<string> m_scope = new List<string>();

               m_AdminEmailID = m_AdminID;
               m_tokenPath = this.m_tokenPath;

               var clientSecrets = new Google.Apis.Auth.OAuth2.ClientSecrets();
               clientSecrets.ClientId = m_ClientID;
               clientSecrets.ClientSecret = m_ClientSecret;
               MyFileDataStore = new FileDataStore(m_tokenPath, true);
               m_scope.Add(DirectoryService.Scope.AdminDirectoryUser);
               m_scope.Add(DriveService.Scope.Drive);

               // Uses the same FileDataStore mechanism as AuthenticateGoogleUser. If no admin
               // token is cached yet, the library starts the browser consent flow and this call
               // blocks until it finishes.
               credential = GoogleWebAuthorizationBroker.AuthorizeAsync(clientSecrets, m_scope, m_AdminEmailID, CancellationToken.None, MyFileDataStore).Result;
               DirectoryService gdataservice = new DirectoryService(new BaseClientService.Initializer { HttpClientInitializer = credential, ApplicationName = "" });
               try
               {
                   // Any failure, including a network or permission error, is logged and treated
                   // as "user does not exist".
                   gdataservice.Users.Get(p_userid).Execute();
                   ISUser = true;
               }
               catch (Exception exUser)
               {
                   CommonClass.ObjLogger.LogError(ClassName, "CheckUserExist", exUser);
                   ISUser = false;
               }
           }
           catch (Exception ex)
           {
               CommonClass.ObjLogger.LogError(ClassName, "CheckUserExist", ex);
               ISUser = false; 
           }
           return ISUser;
       }

       /// <summary>
       /// Same lookup as CheckUserExist but authorized by the given service-account credential. A
       /// failed lookup returns false without logging.
       /// </summary>
       [MethodImplAttribute(MethodImplOptions.NoInlining)]
       private bool IsUserExist(ServiceAccountCredential f_UserCredentials, string p_userid)
       {
           bool ISUser = false;
           try
           {
               DirectoryService service = new DirectoryService(new BaseClientService.Initializer { HttpClientInitializer = f_UserCredentials, ApplicationName = "" });
               try
               {
                   service.Users.Get(p_userid).Execute();
                   ISUser = true;
               }
               catch (Exception)
               {
                   ISUser = false;
               }

           }
           catch (Exception ex)
           {
               CommonClass.ObjLogger.LogError(ClassName, " IsUserExist ", ex);
               ISUser = false;
           }
           return ISUser;
       }
       

       /// <summary>
       /// Returns true on the first successful lookup. Each failed attempt sleeps 10 seconds before
       /// the next, and after three failures it returns false.
       /// </summary>
       [MethodImplAttribute(MethodImplOptions.NoInlining)]
       private bool CheckInternet()
       {
           bool _returnvalue = false;
           try
           {
               int flag = 0;
               object obj = new object();
               while(flag < 3)
               {
                   try 
                   { 
                       Dns.GetHostEntry("www.google.com");
                       _returnvalue = true;
                       break;
                   }
                   catch(Exception)
                   {
                       System.Threading.Thread.Sleep(10000);
                       flag = flag + 1;
                       continue;
                   }
               }
           }
           catch(Exception ex)
           {
               CommonClass.ObjLogger.LogError(ClassName, "checkInternet", ex);
           }
           return _returnvalue;
       }

       /// <summary>
       /// Resolving the Google host name serves as the connectivity test. Only a failed first
       /// lookup falls back to CheckInternet, so the worst case is four lookups.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       internal bool InternetConnectionCheck()
       {
           try
           {
               Dns.GetHostEntry("www.google.com");
               return true;
           }
           catch (Exception e)
           {
               CommonClass.ObjLogger.LogError(ClassName, "InternetConnectionCheck", e);
               // CheckInternet tries again for about 30 seconds (three 10-second sleeps); its result
               // is this method's.
               return CheckInternet();
           }
       }
   }
}
