namespace ThreatsManager.Interfaces.Extensions
{
    /// <summary>
    /// Extension that creates a connector to a DevOps system.
    /// </summary>
    public interface IDevOpsConnectorFactory
    {
        IDevOpsConnector Create();
    }
}
