/*
 * Models an external interactor entity in a threat model, holding its identity, model and parent
 * links, properties, threat events, vulnerabilities, template and images, with JSON serialization
 * limited to opted-in members. The seeding constructor chains to the parameterless one, which
 * calls ConstructFromPrototype and clears NotML, and then adds the caller's initial properties,
 * threats and vulnerabilities.
 */
namespace ThreatsManager.Engine.ObjectModel.Entities
{
    #region Used namespaces

    using Newtonsoft.Json;
    using PostSharp.Patterns.Collections;
    using PostSharp.Patterns.Model;
    using PostSharp.Patterns.Recording;
    using ThreatsManager.Engine.Aspects;
    using ThreatsManager.Engine.ObjectModel.ThreatsMitigations;
    using ThreatsManager.Interfaces;
    using ThreatsManager.Interfaces.ObjectModel;
    using ThreatsManager.Interfaces.ObjectModel.Entities;
    using ThreatsManager.Interfaces.ObjectModel.Properties;
    using ThreatsManager.Interfaces.ObjectModel.ThreatsMitigations;
    using ThreatsManager.Utilities.Aspects;
    using ThreatsManager.Utilities.Aspects.Engine;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.Serialization;
    using ThreatsManager.Utilities;

    #endregion

    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    [TypeLabel("External Interactor")]
    [TypeInitial("E")]
    public partial class ExternalInteractor : IExternalInteractor
    {
        private string _name;
        private Guid _id;
        private string _description;
        private string _versionId;
        private Guid _modelId;
        /// <summary>
        /// Kept out of change recording, as is _parent; the ids beside them identify the model and
        /// parent.
        /// </summary>
        [NotRecorded]
        private IThreatModel _model;
        private AdvisableCollection<IProperty> _properties;
        private AdvisableCollection<ThreatEvent> _threatEvents;
        private AdvisableCollection<Vulnerability> _vulnerabilities;
        private Guid _parentId;
        [NotRecorded]
        private IGroup _parent { get; set; }
        private Guid _sourceTMId;
        private string _sourceTMName;
        private string _sourceTMVersion;
        private string _versionAuthor;
        /// <summary>
        /// Raised with the size of the image that changed, one of the three bitmaps below.
        /// </summary>
        public event Action<IEntity, ImageSize> ImageChanged;
        private Bitmap _bigImage { get; set; }
        private Bitmap _image { get; set; }
        private Bitmap _smallImage { get; set; }
        private Guid _templateId;
        private IEntityTemplate _template { get; set; }

        public ExternalInteractor()
        {
            ConstructFromPrototype(null, null);
            NotML = false;
        }

        /// <summary>
        /// Every part of initialState is optional; a null state or a null list simply adds nothing.
        /// </summary>
        public ExternalInteractor(string name, bool notML, IInitialState initialState) 
            : this()
        {
            _name = name;
            NotML = notML;
            if (initialState?.Properties != null)
            {
                // Properties go in through Clone() rather than as the given instances, while
                // threats below are added as given.
                foreach (var property in initialState.Properties)
                    _properties.Add(property.Clone());
            }

            if (initialState?.Threats != null)
            {
                foreach (var threat in initialState.Threats)
                    _threatEvents.Add(threat);
            }

            if (initialState?.Vulnerabilities != null)
            {
                // Each vulnerability is rebuilt from its Vulnerability, State and Mitigations.
                foreach (var vulnerability in initialState.Vulnerabilities)
                    _vulnerabilities.Add(new Vulnerability(vulnerability.Vulnerability, vulnerability.State,
                        vulnerability.Mitigations));
            }
        }

        #region IEntity members

        /// <summary>
        /// The setter is private, so NotML is set only by the constructors and by deserialization.
        /// </summary>
        [DataMember]
        [JsonProperty(Required = Required.Default)]
        [OriginalName("NOT_ML")]
        public bool NotML { get; private set; }

        [JsonIgnore]
        public EntityType EntityType => EntityType.ExternalInteractor;

        [JsonIgnore]
        public ProcessingState ProcessingState
        {
            // Always NotApplicable, and the empty setter ignores any value assigned.
            get { return ProcessingState.NotApplicable; }
            set { }
        }

        /// <summary>
        /// Builds a new array on each read: with three events, one of them NotApplicable, it
        /// returns two.
        /// </summary>
        [JsonIgnore]
        public IThreatEvent[] ActiveThreatEvents =>
            _threatEvents.Where((t) => t.Status != ThreatEventStatus.NotApplicable).ToArray();

        /// <summary>
        /// Always null, so callers must handle null rather than an empty array.
        /// </summary>
        [JsonIgnore]
        public ISecurityRequirement[] SecurityRequirements => null;

        #endregion

        #region IThreatModelChild members

        /// <summary>
        /// Subscriptions made through the interface go to the class's ThreatModelIdChanged event.
        /// </summary>
        event EventHandler IThreatModelChild.ThreatModelIdChanged
        {
            add => ThreatModelIdChanged += value;
            remove => ThreatModelIdChanged -= value;
        }

        #endregion
    }
}
