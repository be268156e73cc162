/*
 * Defines XML-serializable mappings for the DevOps configuration. One pairs a DevOps field name
 * with an identity and returns that field only when the identity applies to a given threat model.
 * The other pairs a DevOps state string with a work item status.
 */
using System.Runtime.Remoting.Messaging;
using System.Xml;
using System.Xml.Serialization;
using PostSharp.Patterns.Contracts;
using ThreatsManager.DevOps.Engines;
using ThreatsManager.Interfaces.ObjectModel;

namespace ThreatsManager.DevOps.Schemas
{
    [XmlRoot(ElementName = "Assignment")]
    public class DevOpsFieldMapping
    {
        public DevOpsFieldMapping([Required] string field, [NotNull] IdentityField identity)
        {
            Field = field;
            Identity = identity;
        }
        
        [XmlElement(ElementName = "Field")]
        public string Field { get; set; }

        [XmlElement(ElementName = "Identity")]
        public IdentityField Identity { get; set; }

        /// <summary>
        /// Returns null when the identity does not apply to the model, so callers must handle the
        /// unmapped case.
        /// </summary>
        public string GetMappedField([NotNull] IThreatModel model)
        {
            string retVal = null;
            if (Identity.ApplyTo(model))
            {
                retVal = Field;
            }

            return retVal;
        }
    }
    
    [XmlRoot(ElementName = "WorkItemState")]
    public class DevOpsWorkItemStateMapping
    {
        public DevOpsWorkItemStateMapping([Required] string state, WorkItemStatus status)
        {
            State = state;
            Status = status;
        }
        
        [XmlElement(ElementName = "State")]
        public string State { get; set; }
        
        [XmlElement(ElementName="Status")]
        public WorkItemStatus Status { get; set; }
    }
}
