/*
 * Enumerates the field kinds used by the Excel exporter, including one that is label-only.
 */
namespace ThreatsManager.Exporters.Excel
{
    internal enum FieldType
    {
        LabelOnly,
        Name,
        Description,
        Severity,
        Property
    }
}
