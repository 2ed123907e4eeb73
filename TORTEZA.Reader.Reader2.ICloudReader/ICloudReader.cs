namespace TORTEZA.Reader.Reader2.ICloudReader
{
    /// <summary>
    /// Base of the cloud readers; ICloudDriveReader adds the document calls.
    /// </summary>
    public interface ICloudReader
    {
    }
}
