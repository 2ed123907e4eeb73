/*
 * Static settings shared by the Google Drive reader: one error logger, credential values for
 * service-account and OAuth client access, and connection and demo flags, plus a serializable
 * record that links a Drive file ID to a messaging folder and a completion flag.
 */
namespace GDrive.Reader
{
    using TORTEZA.SysMessagingItems;
    using Google.Apis.Admin.Directory.directory_v1;
    using Google.Apis.Admin.Directory.directory_v1.Data;
    using Google.Apis.Auth.OAuth2;
    using Google.Apis.Drive.v2;
    using Google.Apis.Drive.v2.Data;
    using Google.Apis.Services;
    using Logger;
    using System;
    using System.Runtime.CompilerServices;

    internal class CommonClass
    {
        /// <summary>
        /// Created once when the class is first used, so every caller writes through this one
        /// logger.
        /// </summary>
        internal static ExceptionLogger ObjLogger = new ExceptionLogger("ErrorWarning.log");
        internal static string GoogleDevAppName = "PrinoVex Google Drive Migration";
        internal static string ReaderKey = "f01a661e-287b-486c-a0de-1ea240c18f89";
        internal static string JSON_KEY = "<SERVICE_ACCOUNT_JSON_KEY>";

        internal static string P12KeyString = "<P12_KEY_BASE64>";
        internal static string P12Password = "<P12_PASSWORD>";

        internal static string SERVICE_ACCOUNT_ID = "<SERVICE_ACCOUNT_ID>";

        internal static string SERVICE_ACCOUNT_KEY = "<SERVICE_ACCOUNT_KEY_ID>";

        internal static string SERVICE_CLIENT_ID = "<SERVICE_CLIENT_ID>";


        internal static string ClientID = "<OAUTH_CLIENT_ID>";
        internal static string ClientSecret = "<OAUTH_CLIENT_SECRET>";
        internal static string ApplicationName = "PrinoVex Google Drive Migration";
        /// <summary>
        /// The out-of-band redirect has the authorization code shown to the user to paste back, so
        /// no local listener is needed.
        /// </summary>
        internal static string RedirectURI = "urn:ietf:wg:oauth:2.0:oob";
        /// <summary>
        /// These fields are mutable statics, so a change made by any caller is seen everywhere.
        /// </summary>
        internal static bool IsConnected = true;
        internal static bool IsDemo = true;
        internal static int DemoLimitCount = 0;
    }

    /// <summary>
    /// Runtime serialization needs the SysFolder type to be serializable as well.
    /// </summary>
    [Serializable]
    internal class CustomFolder
    {
        public string GoogleFileID { get; set; }
        public TORTEZA.SysMessagingItems.Folder SysFolder;
        public bool Completed;
    }
}
