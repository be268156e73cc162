/*
 * Enumerates four scope values, none with an EnumLabel, so names display unchanged.
 */
namespace ThreatsManager.AutoGenRules.Engine
{
    public enum Scope
    {
        Object,
        Source,
        Target,
        AnyTrustBoundary
    }
}
