// Stand-in for the contract attributes of PostSharp.Patterns.Common, which no registry here serves.
// Only the attributes that the code puts on its parameters are here, as plain attributes: without
// PostSharp's weaver the contracts are not checked.
using System;

namespace PostSharp.Patterns.Contracts
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public class RequiredAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public class PositiveAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public class RegularExpressionAttribute : Attribute
    {
        public RegularExpressionAttribute(string pattern)
        {
        }
    }
}
