using Newtonsoft.Json;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Recording;

namespace ThreatsManager.AutoGenRules.Engine
{
    /// <summary>
    /// Class defining a rule node for a template defining an external interactor.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Recordable]
    [Aggregatable]
    public class ExternalInteractorTemplateRuleNode : EntityTemplateRuleNode
    {
    }
}
