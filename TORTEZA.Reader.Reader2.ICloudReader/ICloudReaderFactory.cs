/*
 * An abstract class with no members, so it cannot be created directly.
 */
namespace TORTEZA.Reader.Reader2.ICloudReader
{
    public abstract class ICloudReaderFactory
    {
    }
}
