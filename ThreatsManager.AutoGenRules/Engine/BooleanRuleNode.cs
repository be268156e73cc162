/*
 * Checks whether a boolean property, found by namespace, schema and property name, equals the
 * expected Value. Evaluate picks what to test, and InternalEvaluate reads the property through
 * TryGetValue and compares it. If no schema, property type or property value is found, the result
 * is false whatever Value is.
 */
using System.Linq;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;
using ThreatsManager.Interfaces.ObjectModel;
using ThreatsManager.Interfaces.ObjectModel.Entities;
using ThreatsManager.Interfaces.ObjectModel.Properties;

namespace ThreatsManager.AutoGenRules.Engine;

[JsonObject(MemberSerialization.OptIn)]
public class BooleanRuleNode : SelectionRuleNode {
    [JsonProperty("namespace")]
    public string Namespace { get; set; }

    [JsonProperty("schema")]
    public string Schema { get; set; }

    [JsonProperty("value")]
    public bool Value { get; set; }

    public override bool Evaluate(
        [NotNull] object context) {
        var retVal = false;

        // An identity with no scoped element falls to the else branch, so the original context is
        // tested instead.
        if (context is IIdentity identity && GetScopedIdentity(identity) is {} element) {
            if (Scope == Scope.AnyTrustBoundary) {
                var boundaries = GetCrossedTrustBoundaries(element)?.ToArray();
                // A null or empty boundary list leaves the result false; otherwise the first
                // boundary that matches ends the loop with true.
                if (boundaries is {} && boundaries.Any()) {
                    foreach (var boundary in boundaries) {
                        retVal = InternalEvaluate(boundary);
                        if (retVal) {
                            break;
                        }
                    }
                }
            }
            else {
                retVal = InternalEvaluate(element);
            }
        }
        else {
            retVal = InternalEvaluate(context);
        }

        return retVal;
    }
    
    private bool InternalEvaluate(
        [NotNull] object context) {
        var retVal = false;
        
        // If the property is missing, the result is false even when Value is false, so "is false"
        // does not match an unset property.
        if (TryGetValue(context, Namespace, Schema, Name, out var value)) {
            retVal = Value == value;
        }

        return retVal;
    }

    private static bool TryGetValue(
        [NotNull] object context,
        string schemaNs,
        string schemaName,
        [Required] string propertyName,
        out bool value) {
        var retVal = false;
        value = false;

        // A model child looks up the schema in its owning model and reads the property from
        // itself.
        if ((context as IThreatModelChild)?.Model is { } model && context is IPropertiesContainer item) {
            var schema = model.GetSchema(schemaName, schemaNs);
            var type = schema?.GetPropertyType(propertyName);
            if (type is IBoolPropertyType boolType && item.GetProperty(boolType) is IPropertyBool boolProperty) {
                value = boolProperty.Value;
                retVal = true;
            }
        }
        else  if (context is IThreatModel threatModel) {
            var schema = threatModel.GetSchema(schemaName, schemaNs);
            var type = schema?.GetPropertyType(propertyName);
            // A threat model reads the property from itself.
            if (type is IBoolPropertyType boolType && threatModel.GetProperty(boolType) is IPropertyBool boolProperty) {
                value = boolProperty.Value;
                retVal = true;
            }
        }

        return retVal;
    }

    public override string ToString() {
        // For example, this gives "AnyTrustBoundary:Schema.Name = True"; Namespace is not
        // included.
        return $"{Scope.ToString()}:{Schema}.{Name} = {Value.ToString()}";
    }
}
