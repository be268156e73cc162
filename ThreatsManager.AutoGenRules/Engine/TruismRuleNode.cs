/*
 * A rule node that matches every context: Evaluate ignores its argument and always returns true,
 * and its text form is "TRUE".
 */
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Recording;

namespace ThreatsManager.AutoGenRules.Engine
{
    [Recordable]
    [JsonObject(MemberSerialization.OptIn)]
    public class TruismRuleNode : SelectionRuleNode
    {
        public override bool Evaluate([NotNull] object context)
        {
            return true;
        }

        public override string ToString()
        {
            return "TRUE";
        }
    }
}
