/*
 * Checks that the Azure DevOps factory returns its label from ToString and creates an AzureDevOps
 * connector. It also checks that the item info reads id, title, URL, work item type and assignee
 * from a #-separated string.
 */
using ThreatsManager.DevOps;
using ThreatsManager.DevOps.Engines;
using Xunit;

namespace ThreatsManager.Tests
{
    public class DevOpsTests
    {
        [Fact]
        public void FactoryShowsItsLabelAndCreatesTheAzureDevOpsConnector()
        {
            var factory = new AzureDevOpsFactory();

            Assert.Equal("Azure DevOps Connector", factory.ToString());
            Assert.IsType<AzureDevOps>(factory.Create());
        }

        [Fact]
        public void ItemInfoReadsTheFiveFields()
        {
            var info = new DevOpsItemInfo("42#Fix login#https://dev.example/42#Task#Ann");

            Assert.Equal(42, info.Id);
            Assert.Equal("Fix login", info.Title);
            Assert.Equal("https://dev.example/42", info.Url);
            Assert.Equal("Task", info.WorkItemType);
            Assert.Equal("Ann", info.AssignedTo);
        }

        [Fact]
        public void ItemInfoThatDoesNotMatchLeavesTheFieldsEmpty()
        {
            // Only two fields instead of five, so nothing is read.
            var info = new DevOpsItemInfo("Fix login#Task");

            Assert.Equal(0, info.Id);
            Assert.Null(info.Title);
            Assert.Null(info.AssignedTo);
        }
    }
}
