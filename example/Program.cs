// Stand-in for Dynamo, the host: does its part for MiscellanyUI's nodes, as its library, a run and a saved graph do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Newtonsoft.Json;

using Dynamo.Graph.Nodes;

using CoreNodeModels;

using ProtoCore.AST.AssociativeAST;

namespace Example
{
    /// <summary>
    /// Program has two modes: with no arguments it lists every dropdown node; with a node name and
    /// an index it lists that node's items, builds its output for the index, and builds it again
    /// after a JSON round trip.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Dynamo's loader takes each non-abstract node class with a public parameterless constructor.
            var nodes = typeof(MiscellanyUI.DropDown.SelectBookAlignment).Assembly.GetTypes()
                .Where(t => typeof(NodeModel).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);

            // With no arguments, each node is printed on its own line as category, then name, then
            // description.
            if (args.Length == 0)
            {
                foreach (var type in nodes)
                {
                    Console.WriteLine(type.GetCustomAttribute<NodeCategoryAttribute>().Category + " / "
                        + type.GetCustomAttribute<NodeNameAttribute>().Name + ": "
                        + type.GetCustomAttribute<NodeDescriptionAttribute>().Description);
                }
                return 0;
            }

            // The name must match the node's NodeName attribute exactly, case included, and
            // FirstOrDefault gives null when nothing matches.
            var nodeType = nodes.FirstOrDefault(t => t.GetCustomAttribute<NodeNameAttribute>().Name == args[0]);
            // An unknown name, or anything other than exactly two arguments, prints the usage line
            // and exits with 1.
            if (nodeType == null || args.Length != 2)
            {
                Console.Error.WriteLine("usage: example [\"node name\" itemIndex]");
                return 1;
            }

            // The constructor fills Items, so they can be listed at once. The cast expects the
            // node type found to derive from DSDropDownBase.
            var node = (DSDropDownBase)Activator.CreateInstance(nodeType);
            for (var i = 0; i < node.Items.Count; i++)
            {
                Console.WriteLine(i + ": " + node.Items[i].Name);
            }

            // int.Parse throws on text that is not a whole number. The index is not checked
            // against Items here.
            node.SelectedIndex = int.Parse(args[1]);
            // The list passed to BuildOutputAst stands for the node's input AST nodes and is empty
            // here.
            Console.WriteLine("output: " + string.Join("\n", node.BuildOutputAst(new List<AssociativeNode>())));

            // Serializing and then deserializing into the concrete type plays the part of saving
            // and reopening a graph. Items is marked JsonIgnore, so the reopened node's items come
            // from its own constructor.
            var reopened = (DSDropDownBase)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(node), nodeType);
            Console.WriteLine("reopened: " + string.Join("\n", reopened.BuildOutputAst(new List<AssociativeNode>())));
            return 0;
        }
    }
}
