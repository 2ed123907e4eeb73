/*
 * The type of IWriter.OnExportFailure, carrying the failed item's folder path and subject.
 */
namespace TORTEZA.Writer
{
    public delegate void ExportFailure(ItemInfo p_objItemInfo);
}
