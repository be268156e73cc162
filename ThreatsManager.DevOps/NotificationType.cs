/*
 * Declares three notification settings with explicit values, zero meaning None.
 */
namespace ThreatsManager.DevOps
{
    public enum NotificationType
    {
        None = 0,
        SuccessOnly = 1,
        Full = 2
    }
}
