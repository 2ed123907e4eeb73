using TORTEZA.SysMessagingItems;

namespace TORTEZA.Writer
{
    /// <summary>
    /// An output writer plug-in: folders are added before their items, and Release closes the
    /// output.
    /// </summary>
    public interface IWriter
    {
        event ExportDriveFull OnExportDriveFull;
        event ExportFailure OnExportFailure;
        bool AddItem(Folder p_objFolder, CreateParams p_objParams);
        void AddFolder(Folder p_objFolder);
        void Release();
    }
}
