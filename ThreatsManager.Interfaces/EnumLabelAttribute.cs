using System;

namespace ThreatsManager.Interfaces
{
    /// <summary>
    /// Gives an enum member the label to show in place of its name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumLabelAttribute : Attribute
    {
        public EnumLabelAttribute(string label)
        {
            Label = label;
        }

        public string Label { get; }
    }
}
