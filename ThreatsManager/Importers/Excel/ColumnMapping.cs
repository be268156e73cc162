/*
 * Defines importer enums for object kinds, including entity templates, and a skip, replace or add
 * policy.
 */
namespace ThreatsManager.Importers.Excel
{
    internal enum ObjectType
    {
        ThreatType,
        Mitigation,
        ThreatTypeMitigation,
        EntityTemplate
    }

    internal enum HitPolicy
    {
        Skip,
        Replace,
        Add
    }
}
