/*
 * Enumerates field kinds known to the Excel importer, including references to threat types and
 * mitigations.
 */
namespace ThreatsManager.Importers.Excel
{
    internal enum FieldType
    {
        Name,
        Description,
        Severity,
        EntityType,
        Property,
        ThreatTypeRef,
        MitigationRef,
        ControlType,
        Strength
    }
}
