/*
 * Execution modes an Extension attribute can name; Management is the only one.
 */
namespace ThreatsManager.Interfaces
{
    public enum ExecutionMode
    {
        Management
    }
}
