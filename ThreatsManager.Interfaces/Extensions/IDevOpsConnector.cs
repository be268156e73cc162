namespace ThreatsManager.Interfaces.Extensions
{
    /// <summary>
    /// Connector to a DevOps system.
    /// </summary>
    public interface IDevOpsConnector
    {
    }
}
