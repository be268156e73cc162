/*
 * Registers a management-mode extension whose factory creates Azure DevOps connectors and reports
 * its extension label as its display text.
 */
using ThreatsManager.Interfaces;
using ThreatsManager.Interfaces.Extensions;
using ThreatsManager.Utilities;

namespace ThreatsManager.DevOps.Engines
{
    [Extension(Id: "0EB212AB-EBA8-483D-A76C-E2D31CEFFCE1", Label: "Azure DevOps Connector", Order: 10,
        Mode: ExecutionMode.Management)]
    public class AzureDevOpsFactory : IDevOpsConnectorFactory
    {
        public IDevOpsConnector Create()
        {
            // Each call builds a fresh connector, so no connector instance is shared between
            // callers.
            return new AzureDevOps();
        }

        public override string ToString()
        {
            string retVal = ExtensionUtils.GetExtensionLabel(this);
            return retVal;
        }
    }
}
