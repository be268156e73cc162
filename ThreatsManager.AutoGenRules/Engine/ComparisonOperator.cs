/*
 * Lists three comparison modes; only StartsWith carries an EnumLabel display text.
 */
namespace ThreatsManager.AutoGenRules.Engine
{
    public enum ComparisonOperator
    {
        Exact,
        [Interfaces.EnumLabel("Starts With")]
        StartsWith,
        Contains
    }
}
