/*
 * Checks that the Resources class of the auto threat generation module returns the expected
 * caption and confirmation strings, and that each of its bitmap properties loads an image.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using ThreatsManager.AutoThreatGeneration.Properties;
using Xunit;

namespace ThreatsManager.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void StringsAndBitmapsComeFromTheEmbeddedResources()
        {
            Assert.Equal("Apply Auto Generation Rules", Resources.ApplyAutoGenRules_Caption);
            Assert.Equal("Apply Auto Generation Rules to the model?", Resources.ApplyAutoGenRules_Confirm);
            Assert.Equal("Remove Generated Threat Events", Resources.RemoveAllThreatEvents_Caption);
            Assert.Equal("Remove all generated Threat events?", Resources.RemoveAllThreatEvents_Confirm);

            // NonPublic is needed because the bitmap properties are not public, and adding or
            // removing a bitmap resource changes the expected count of 56.
            var bitmaps = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(x => x.PropertyType == typeof(Bitmap)).ToArray();
            Assert.Equal(56, bitmaps.Length);
            Assert.All(bitmaps, x => Assert.NotNull(x.GetValue(null)));
        }
    }
}
