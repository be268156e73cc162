/*
 * Holds the persisted state of a data store entity. Serialization is opt-in, so only fields marked
 * JsonProperty are written and read. Name and entity id must be present, while every other
 * serialized field may be absent. The owning model and parent group are marked as references and
 * excluded from recording, whereas properties, threat events and vulnerabilities are marked as
 * child collections.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Security;
using PostSharp.Patterns;
using PostSharp.Patterns.Collections;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Recording;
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
    [TypeLabel("Data Store")]
    [TypeInitial("D")]
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public class DataStore: IDataStore
    {
        /// <summary>
        /// The parent group is serialized here, and its id is also kept separately in _parentId.
        /// </summary>
        [IgnoreAutoChangeNotification]
        [Reference]
        [NotRecorded]
        [JsonProperty(Required = Required.Default)]
        private IGroup _parent { get; set; }

        #region IEntity interface

        /// <summary>
        /// Required.Always makes Newtonsoft.Json fail deserialization when this value is missing
        /// from the input.
        /// </summary>
        [JsonProperty(Required = Required.Always)]
        private string _name;
        [JsonProperty(Required = Required.Always)]
        private Guid _entityId;
        [JsonProperty(Required = Required.Default)]
        private string _description;
        [JsonProperty(Required = Required.Default)]
        private string _sourceTemplateId;
        [JsonProperty(Required = Required.Default)]
        private Guid _modelId;
        /// <summary>
        /// This field has no JsonProperty, so under opt-in serialization it is never saved. Only
        /// _modelId is stored to identify the model.
        /// </summary>
        [NotRecorded]
        [Reference]
        private IThreatModel _model;

        /// <summary>
        /// These child collections opt out of automatic change notification, unlike the plain
        /// fields above.
        /// </summary>
        [IgnoreAutoChangeNotification]
        [Child]
        [JsonProperty(Required = Required.Default)]
        private AdvisableCollection<IProperty> _properties;
        [IgnoreAutoChangeNotification]
        [Child]
        [JsonProperty(Required = Required.Default)]
        private AdvisableCollection<ThreatEvent> _threatEvents;
        [IgnoreAutoChangeNotification]
        [Child]
        [JsonProperty(Required = Required.Default)]
        private AdvisableCollection<Vulnerability> _vulnerabilities;

        [JsonProperty(Required = Required.Default)]
        private Guid _sourceId;
        [JsonProperty(Required = Required.Default)]
        private string _sourceProvider;
        [JsonProperty(Required = Required.Default)]
        private string _versionId;
        [JsonProperty(Required = Required.Default)]
        private string _versionAuthor;

        #endregion

        #region IGroupElement interface

        [JsonProperty(Required = Required.Default)]
        private Guid _parentId;

        #endregion

        #region IImagesContainer interface

        /// <summary>
        /// Only the template id is persisted. The template object and the three bitmaps below lack
        /// JsonProperty, so they are not part of the serialized data.
        /// </summary>
        [JsonProperty(Required = Required.Default)]
        private Guid _templateId;
        private IEntityTemplate _template { get; set; }
        public event Action<IEntity, ImageSize> ImageChanged;
        private Bitmap _bigImage { get; set; }
        private Bitmap _image { get; set; }
        private Bitmap _smallImage { get; set; }

        #endregion
    }
}
