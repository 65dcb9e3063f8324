// Stand-in for Dynamo's Dynamo.Graph.Nodes: only what MiscellanyUI's nodes call.
using System;
using System.Collections.Generic;
using System.Linq;

using ProtoCore.AST.AssociativeAST;

namespace Dynamo.Graph.Nodes
{
    public class NodeNameAttribute : Attribute
    {
        public NodeNameAttribute(string name) { Name = name; }

        public string Name { get; }
    }

    public class NodeDescriptionAttribute : Attribute
    {
        public NodeDescriptionAttribute(string description) { Description = description; }

        public string Description { get; }
    }

    public class NodeCategoryAttribute : Attribute
    {
        public NodeCategoryAttribute(string category) { Category = category; }

        public string Category { get; }
    }

    public class IsDesignScriptCompatibleAttribute : Attribute { }

    public class PortModel
    {
        public PortModel(string name) { Name = name; }

        public string Name { get; }
    }

    public abstract class NodeModel
    {
        protected NodeModel(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        {
            InPorts = inPorts.ToList();
            OutPorts = outPorts.ToList();
        }

        public List<PortModel> InPorts { get; }

        public List<PortModel> OutPorts { get; }

        /// <summary>
        /// The stub names the output after its port, whereas Dynamo builds this identifier from the
        /// node's own generated variable name.
        /// </summary>
        public AssociativeNode GetAstIdentifierForOutputIndex(int outputIndex)
        {
            return new AssociativeNode(OutPorts[outputIndex].Name);
        }

        public abstract IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes);
    }
}
