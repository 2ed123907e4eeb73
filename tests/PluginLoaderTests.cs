using TORTEZA.ReaderManager;
using TORTEZA.WriterManager;
using Xunit;

namespace MSGToNSFConverter.Tests
{
    /// <summary>
    /// The plug-in loaders that an export and a sign-in rest on: a DLL, its factory class, and the
    /// factory's CreateInstance called with the arguments.
    /// </summary>
    public class PluginLoaderTests
    {
        public class EchoFactory
        {
            public object CreateInstance(string p_strName, int p_iCount)
            {
                return p_strName + p_iCount;
            }
        }

        [Fact]
        public void LoadersCreateThroughTheNamedFactoryAndGiveNullWhenNoneIsMade()
        {
            string strDll = typeof(EchoFactory).Assembly.Location;
            ReaderManager objReaderManager = new ReaderManager();
            Assert.Equal("reader2", objReaderManager.GetReader(strDll, typeof(EchoFactory).FullName, new object[] { "reader", 2 }));
            Assert.Null(objReaderManager.GetReader(strDll, "NoSuchFactory", new object[] { "reader", 2 }));
            Assert.Null(objReaderManager.GetReader(strDll + ".missing", typeof(EchoFactory).FullName, new object[] { "reader", 2 }));
            Assert.Null(new WriterManager().GetWriter(strDll, typeof(EchoFactory).FullName, new object[] { "writer", 1 }));
        }
    }
}
