using System;
using System.Xml.Serialization;
using PostSharp.Patterns.Contracts;

namespace ThreatsManager.DevOps
{
    /// <summary>
    /// Represents a field object.
    /// </summary>
    public class DevOpsField
    {
        /// <summary>
        /// Initializes a new instance of the DevOpsField class.
        /// </summary>
        /// <param name="referenceName">Reference name of the field.</param>
        /// <param name="value">Value associated with the name.</param>
        public DevOpsField([Required] string referenceName, [Required] string value)
        {
            ReferenceName = referenceName;
            Value = value;
        }

        /// <summary>
        /// Gets the reference name of the field.
        /// </summary>
        public string ReferenceName { get; }
        
        /// <summary>
        /// Gets the value associated with the field.
        /// </summary>
        public string Value { get; }
    }

    /// <summary>
    /// Represents a comment object.
    /// </summary>
    public class Comment
    {
        /// <summary>
        /// Initializes a new instance of the Comment class.
        /// </summary>
        /// <param name="id">ID of the comment.</param>
        /// <param name="text">Text of the comment.</param>
        /// <param name="revisedOn">Time when the comment was last revised.</param>
        public Comment([Required] string id, [Required] string text, DateTime revisedOn)
        {
            Id = id;
            Text = text;
            RevisedOn = revisedOn;
        }

        /// <summary>
        /// Gets the ID of the comment.
        /// </summary>
        public string Id { get; }
        /// <summary>
        /// Gets the text of the comment.
        /// </summary>
        public string Text { get; }
        
        /// <summary>
        /// Gets the time when the comment was last revised.
        /// </summary>
        public DateTime RevisedOn { get; }
    }

    /// <summary>
    /// Represents information associated to a work item.
    /// </summary>
    public class DevOpsItemInfo
    {
        /// <summary>
        /// Initializes a new instance of the DevOpsItemInfo class.
        /// </summary>
        /// <param name="info">String describing the work item.</param>
        public DevOpsItemInfo([RegularExpression(
            @"(?<Id>[\d]+)#(?<Name>.*)#(?<Url>.*)#(?<WorkItemType>.*)#(?<AssignedTo>.*)")]
            string info)
        {
            var match = System.Text.RegularExpressions.Regex.Match(info,
                @"(?<Id>[\d]+)#(?<Name>.*)#(?<Url>.*)#(?<WorkItemType>.*)#(?<AssignedTo>.*)");
            if (match.Success)
            {
                Id = Convert.ToInt32(match.Groups["Id"].Value);
                Title = match.Groups["Name"].Value;
                Url = match.Groups["Url"].Value;
                WorkItemType = match.Groups["WorkItemType"].Value;
                AssignedTo = match.Groups["AssignedTo"].Value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the DevOpsItemInfo class.
        /// </summary>
        /// <param name="id">ID of the work item.</param>
        /// <param name="name">Name of the work item.</param>
        /// <param name="url">URL of the work item.</param>
        /// <param name="workItemType">Type of work item.</param>
        /// <param name="assignedTo">User to whom the work item is assigned.</param>
        public DevOpsItemInfo([Positive] int id, [Required] string name, [Required] string url, 
            [Required] string workItemType, string assignedTo)
        {
            Id = id;
            Title = name;
            Url = url;
            WorkItemType = workItemType;
            AssignedTo = assignedTo;
        }

        /// <summary>
        /// Gets the work item ID.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Gets the work item name.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Gets the work item URL.
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// Gets the work item type.
        /// </summary>
        public string WorkItemType { get;  }
        
        /// <summary>
        /// Gets the user to whom the work item is assigned.
        /// </summary>
        public string AssignedTo { get;  }
    }
}
