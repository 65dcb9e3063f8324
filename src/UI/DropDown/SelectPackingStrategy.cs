/*
 * Dropdown node offering three container packing strategies and emitting the chosen strategy as an
 * integer code. PopulateItemsCore fills Items from a fixed list and selects the first entry, and
 * BuildOutputAst then assigns that entry to output port 0.
 */
using System.Collections.Generic;

using Dynamo.Graph.Nodes;
using Dynamo.Utilities;

using CoreNodeModels;

using ProtoCore.AST.AssociativeAST;
using static ProtoCore.AST.AssociativeAST.AstFactory;
using Newtonsoft.Json;

namespace MiscellanyUI.DropDown
{
    [NodeName("Select Container Strategy")]
    [NodeDescription("Select a Container Packing Strategy")]
    [NodeCategory("Miscellany.ContainerPacking.Algorithms")]
    [IsDesignScriptCompatible]
    public class SelectPackingStrategy : DSDropDownBase
    {
        public SelectPackingStrategy() : base("containerStrategy") { }

        [JsonConstructorAttribute]
        public SelectPackingStrategy(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base("containerStrategy", inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            // Greedy is 0, Groups is 1 and Minimum-Sized Groups is 2; downstream code sees only
            // these integers, never the labels.
            var items = new List<DynamoDropDownItem>
            {
                new DynamoDropDownItem("Greedy", 0),
                new DynamoDropDownItem("Groups", 1),
                new DynamoDropDownItem("Minimum-Sized Groups", 2),
            };

            Items.AddRange(items);

            // Any repopulation returns the selection to Greedy, since currentSelection is not
            // consulted.
            SelectedIndex = 0;

            return SelectionState.Done;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Selecting Groups gives SelectedIndex 1 and the output integer 1.
            var containerStrategyNode = AstFactory.BuildIntNode((int)Items[SelectedIndex].Item);

            var outCodeBlock = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), containerStrategyNode);

            return new List<AssociativeNode> { outCodeBlock };
        }
    }
}
