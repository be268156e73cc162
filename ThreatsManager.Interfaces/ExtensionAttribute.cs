using System;

namespace ThreatsManager.Interfaces
{
    /// <summary>
    /// Marks a class as an extension that the host discovers, shows by its label and orders.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ExtensionAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the ExtensionAttribute class.
        /// </summary>
        /// <param name="Id">Identifier of the extension.</param>
        /// <param name="Label">Label shown for the extension.</param>
        /// <param name="Order">Position of the extension among the others.</param>
        /// <param name="Mode">Execution mode in which the extension is available.</param>
        public ExtensionAttribute(string Id, string Label, int Order, ExecutionMode Mode)
        {
            this.Id = Id;
            this.Label = Label;
            this.Order = Order;
            this.Mode = Mode;
        }

        /// <summary>
        /// Gets the identifier of the extension.
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// Gets the label of the extension.
        /// </summary>
        public string Label { get; }

        /// <summary>
        /// Gets the position of the extension among the others.
        /// </summary>
        public int Order { get; }

        /// <summary>
        /// Gets the execution mode in which the extension is available.
        /// </summary>
        public ExecutionMode Mode { get; }
    }
}
