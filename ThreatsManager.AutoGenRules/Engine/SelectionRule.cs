/*
 * A selection rule holds a tree of rule nodes plus a model identifier, stores both as JSON, and
 * tests a context object against the tree, giving false when there is no tree. Setting Root or
 * ModelId copies the identifier onto the current root node. Merging joins two rules by placing
 * both roots under a new OR node and attaching the incoming nodes to undo/redo tracking for the
 * model.
 */
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Recording;
using System;
using System.Linq;
using ThreatsManager.AutoGenRules.Properties;
using ThreatsManager.Interfaces.ObjectModel;
using ThreatsManager.Interfaces.ObjectModel.Properties;
using ThreatsManager.Utilities;
using ThreatsManager.Utilities.Aspects;
using ThreatsManager.Utilities.Aspects.Engine;

namespace ThreatsManager.AutoGenRules.Engine
{
    [Recordable]
    [JsonObject(MemberSerialization.OptIn)]
    [UndoableState]
    [Aggregatable]
    [AggregatableThreatModelAware]
    public class SelectionRule : IMergeable<SelectionRule>
    {
        [JsonProperty("node", TypeNameHandling = TypeNameHandling.Objects)]
        [Reference]
        private SelectionRuleNode _node { get; set; }
        [JsonProperty("modelId")]
        private Guid _modelId { get; set; }

        [NotRecorded]
        public SelectionRuleNode Root
        {
            get { return _node; }
            set
            {
                _node = value;
                if (_node != null)
                    _node.ModelId = ModelId;
            }
        }
        
        public Guid ModelId
        {
            get { return _modelId; }
            set
            {
                if (_modelId != value)
                    _modelId = value;
                // Runs even when the value is unchanged, so a root assigned earlier still gets the
                // identifier.
                if (_node != null)
                    _node.ModelId = _modelId;
            }
        }

        public void Merge([NotNull] SelectionRule toBeMerged)
        {
            if (toBeMerged?.Root != null)
            {
                // Merging rule A with rule B yields OR(A, B), so the merged rule matches whatever
                // either one matched.
                OrRuleNode root = new OrRuleNode()
                {
                    Name = "OR"
                };
                root.Children.Add(Root);
                root.Children.Add(toBeMerged.Root);
                // Assigned through Root so the new OR node also receives this rule's ModelId.
                Root = root;
                // The model is looked up by this rule's identifier, not the incoming rule's, and
                // the incoming root and each traversed node are attached to it.
                var model = ThreatModelManager.Get(ModelId);
                UndoRedoManager.Attach(toBeMerged.Root, model);
                var nodes = RuleHelper.Traverse(toBeMerged.Root);
                if (nodes?.Any() ?? false)
                    foreach (var node in nodes)
                        UndoRedoManager.Attach(node, model);
            }
        }

        public void Merge(IMergeable toBeMerged)
        {
            // Mergeables of any other type are ignored.
            if (toBeMerged is SelectionRule rule)
                Merge(rule);
        }

        public override string ToString()
        {
            return Root?.ToString() ?? Resources.LabelSelectionRule;
        }

        public bool Evaluate([NotNull] object context)
        {
            return Root?.Evaluate(context) ?? false;
        }
    }
}
