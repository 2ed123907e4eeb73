using TORTEZA.Writer;

namespace TORTEZA.WriterManager
{
    /// <summary>
    /// Loads a writer plug-in the way ReaderManager loads a reader; null when none is made or it
    /// is not an IWriter.
    /// </summary>
    public class WriterManager
    {
        public IWriter GetWriter(string p_strDllPath, string p_strFactoryClass, object[] p_objArgs)
        {
            return new TORTEZA.ReaderManager.ReaderManager().GetReader(p_strDllPath, p_strFactoryClass, p_objArgs) as IWriter;
        }
    }
}
