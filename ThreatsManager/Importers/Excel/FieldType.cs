namespace ThreatsManager.Importers.Excel
{
    internal enum FieldType
    {
        /// <summary>
        /// Kinds of value an imported column can carry, including references linking threat types
        /// to mitigations.
        /// </summary>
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
