/*
 * Defines two exporter enums: which object kind to use, and which referenced items to draw from.
 */
namespace ThreatsManager.Exporters.Excel
{
    internal enum ObjectType
    {
        ThreatType,
        Mitigation
    }

    internal enum ReferencedItemType
    {
        Current,
        ThreatTypeMitigation,
        ThreatEventMitigation
    }
}
