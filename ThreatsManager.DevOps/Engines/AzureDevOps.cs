using ThreatsManager.Interfaces.Extensions;

namespace ThreatsManager.DevOps.Engines
{
    /// <summary>
    /// Connector to Azure DevOps.
    /// </summary>
    public class AzureDevOps : IDevOpsConnector
    {
    }
}
