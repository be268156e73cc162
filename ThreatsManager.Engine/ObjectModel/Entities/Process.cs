/*
 * Holds the state of a process entity in a threat model: identity, description, properties, threat
 * events, vulnerabilities, parent group, role, product details, images and template. Serialization
 * is JSON opt-in, and the OnDeserializing callback invokes a virtual hook before field values are
 * restored.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using PostSharp.Patterns.Collections;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Recording;
using Newtonsoft.Json.Linq;
using ThreatsManager.Engine.Aspects;
using ThreatsManager.Engine.ObjectModel.ThreatsMitigations;
using ThreatsManager.Interfaces;
using ThreatsManager.Interfaces.ObjectModel;
using ThreatsManager.Interfaces.ObjectModel.Entities;
using ThreatsManager.Interfaces.ObjectModel.Properties;
using ThreatsManager.Interfaces.ObjectModel.ThreatsMitigations;
using ThreatsManager.Utilities;
using ThreatsManager.Utilities.Aspects.Engine;

namespace ThreatsManager.Engine.ObjectModel.Entities
{
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    [TypeInitial("P")]
    [Recordable]
    [NotifyPropertyChangedInvoker]
    public class Process : IProcess, INotifyPropertyChanged, IThreatModelIdChanger
    {
        /// <summary>
        /// Runs before deserialized values are assigned, so InitializeAspects can prepare state
        /// that restored fields rely on.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializing(StreamingContext streamingContext) => InitializeAspects();

        /// <summary>
        /// Empty here; derived classes can override it to add setup.
        /// </summary>
        protected virtual void InitializeAspects()
        {
        }

        private string _name;
        private Guid _id;
        private string _description;

        private string _versionUsed = null;
        private Guid _guidUsed = Guid.Empty;

        /// <summary>
        /// Excluded from change recording, so undo and redo never capture the owning model
        /// reference.
        /// </summary>
        [NotRecorded]
        IThreatModel _model;
        private AdvisableCollection<IProperty> _properties = new AdvisableCollection<IProperty>();
        private AdvisableCollection<ThreatEvent> _threatEvents = new AdvisableCollection<ThreatEvent>();
        private AdvisableCollection<Vulnerability> _vulnerabilities = new AdvisableCollection<Vulnerability>();
        private Guid _threatTypeId = Guid.Empty;
        [NotRecorded]
        private IGroup _parent { get; set; }

        private Guid _roleId = Guid.Empty;
        private string _roleName;
        private string _product;
        private string _version;

        /// <summary>
        /// Not serialized, so it is null after deserialization until set again.
        /// </summary>
        [NonSerialized]
        private Action<IEntity, ImageSize> ImageChanged = null;
        /// <summary>
        /// The field: target is needed because these are auto-properties; it marks the compiler
        /// backing field so bitmaps are not serialized.
        /// </summary>
        [field: NonSerialized]
        private Bitmap _bigImage { get; set; }
        [field: NonSerialized]
        private Bitmap _image { get; set; }
        [field: NonSerialized]
        private Bitmap _smallImage { get; set; }
        private Guid _templateId = Guid.Empty;
        private IEntityTemplate _template { get; set; }
    }
}
