/*
 * The writer mode set in CreateWriterParams.objMode; EXPORT is its only member.
 */
namespace TORTEZA.Writer.SysWriterCommon
{
    public enum Mode
    {
        EXPORT
    }
}
