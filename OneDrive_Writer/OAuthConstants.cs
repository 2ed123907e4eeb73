/*
 * Status messages and an error-code enum for the OneDrive writer; each message has a matching enum
 * member, while some codes have no message.
 */
namespace OneDrive_Writer
{
    public static class OAuthConstants
    {        
        public const string DownloadCompleted = " Download completed successfully.";
        public const string LoginFailed = " Incorrect password or Username entered. Please try again.";       
        public const string NetworkNotAvaliable = " Network not available.";
        public enum LastErrorCode
        {
            /// <summary>
            /// Other is fixed at 0, so it is the default of an unassigned LastErrorCode; later
            /// members count up from 1.
            /// </summary>
            Other=0,
            NetworkNotAvaliable,
            DownloadCompleted,
            NetConnectionDisconnected,                            
            LoginFailed,
            DownloadingStopExplicitly
        }
    }
}
