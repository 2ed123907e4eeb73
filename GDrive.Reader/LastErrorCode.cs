/*
 * Names numeric status codes for the Drive reader, with Other as the zero default.
 */
namespace GDrive.Reader
{
    public enum LastErrorCode
    {
        Other = 0,
        DownloadCompleted = 2,
        NetworkNotAvaliable = 1,
        NetConnectionDisconnected = 3,
        LoginFailed = 4,
        DownloadingStopExplicitly = 5,
    }
}
