/*
 * Serializable writer settings that add a Domino server flag, server name and client password to
 * the inherited parameters.
 */
namespace TORTEZA.Writer.SysWriterCommon
{
    [System.Serializable]
    public class NSFWriterParams : CreateWriterParams
    {
        public bool IsDominoServer;
        public string DominoServerName;
        public string DominoClientPassword;

        public NSFWriterParams()
            : base()
        {
            // Both strings start empty instead of null, while the flag stays false.
            DominoServerName = string.Empty;
            DominoClientPassword = string.Empty;
        }
    }
}
