/*
 * The type of IWriter.OnExportDriveFull, an event that carries no arguments.
 */
namespace TORTEZA.Writer
{
    public delegate void ExportDriveFull();
}
