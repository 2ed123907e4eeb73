// STAND-IN for the Lotus Notes writer COM library (PrinoVexLNWriter.dll), a host component that
// is not rebuilt here. MainForm.registerDll only tries to create it by its CLSID and checks the
// result for null; there is no COM here, so that attempt fails and nothing else is called on it.
namespace PrinoVexLNWriterLib
{
    public class LotusNotesWriter
    {
    }
}
