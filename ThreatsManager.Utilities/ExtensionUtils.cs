using System.Reflection;
using ThreatsManager.Interfaces;

namespace ThreatsManager.Utilities
{
    public static class ExtensionUtils
    {
        /// <summary>
        /// Gets the label of the Extension attribute on the class of the extension.
        /// </summary>
        /// <param name="extension">Extension whose label is wanted.</param>
        /// <returns>The label, or null if the class has no Extension attribute.</returns>
        public static string GetExtensionLabel(object extension)
        {
            return extension.GetType().GetCustomAttribute<ExtensionAttribute>()?.Label;
        }
    }
}
