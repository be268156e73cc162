/*
 * Loads each ThreatsManager.*.dll in the executable's folder. In each one it creates every class
 * that carries the Extension attribute and implements the connector factory interface, then prints
 * the factory next to the full type name of the connector it creates. Afterwards it builds a work
 * item info from each command-line argument and prints its five fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ThreatsManager.DevOps;
using ThreatsManager.Interfaces;
using ThreatsManager.Interfaces.Extensions;

namespace ThreatsManager.Example
{
    /// <summary>
    /// Does the host's part for the DevOps plug-in: finds and creates its connector factories, then
    /// reads each argument as a work item info.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "ThreatsManager.*.dll"))
            {
                var types = Assembly.LoadFrom(file).GetTypes()
                    .Where(x => x.GetCustomAttribute<ExtensionAttribute>() != null &&
                                typeof(IDevOpsConnectorFactory).IsAssignableFrom(x));
                foreach (var type in types)
                {
                    // The cast cannot fail because the filter above checked IsAssignableFrom, but
                    // CreateInstance needs a public parameterless constructor.
                    var factory = (IDevOpsConnectorFactory) Activator.CreateInstance(type);
                    Console.WriteLine($"{factory}: {factory.Create().GetType().FullName}");
                }
            }

            foreach (var arg in args)
            {
                // As the tests show, five #-separated fields fill the info, while a string that
                // does not match leaves Id at 0 and the text fields null.
                var info = new DevOpsItemInfo(arg);
                Console.WriteLine($"Id: {info.Id}, Title: {info.Title}, Url: {info.Url}, " +
                                  $"WorkItemType: {info.WorkItemType}, AssignedTo: {info.AssignedTo}");
            }
        }
    }
}
