/*
 * A class in the cloud reader namespace that declares no members.
 */
namespace TORTEZA.Reader.Reader2.ICloudReader
{
    public class DownloadParams
    {
    }
}
