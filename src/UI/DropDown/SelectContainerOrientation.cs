/*
 * Dropdown node listing seven container orientation choices, either all of them or one axis order,
 * and emitting the chosen one as an integer code. PopulateItemsCore clears and refills Items from
 * a fixed table and puts the selection on the first entry, and BuildOutputAst then writes that
 * entry's integer into output port 0.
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
    [NodeName("Select Container Orientation")]
    [NodeDescription("Select a Container Orientation for the EB-AFIT Algorithm")]
    [NodeCategory("Miscellany.ContainerPacking.Algorithms")]
    [IsDesignScriptCompatible]
    public class SelectContainerOrientation : DSDropDownBase
    {
        public SelectContainerOrientation() : base("containerOrientation") { }

        [JsonConstructorAttribute]
        public SelectContainerOrientation(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base("containerOrientation", inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            // Code 0 is the All Scenarios entry, and codes 1 to 6 cover the six orderings of L, H
            // and W, each once.
            var items = new List<DynamoDropDownItem>
            {
                new DynamoDropDownItem("All Scenarios", 0),
                new DynamoDropDownItem("L x H x W", 1),
                new DynamoDropDownItem("W x H x L", 2),
                new DynamoDropDownItem("W x L x H", 3),
                new DynamoDropDownItem("H x L x W", 4),
                new DynamoDropDownItem("L x W x H", 5),
                new DynamoDropDownItem("H x W x L", 6),
            };

            Items.AddRange(items);

            // Each repopulation resets the selection to All Scenarios, because the
            // currentSelection argument is not read.
            SelectedIndex = 0;

            return SelectionState.Done;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Choosing "W x L x H" gives index 3 and outputs the integer 3.
            var containerOrientationNode = AstFactory.BuildIntNode((int)Items[SelectedIndex].Item);

            var outCodeBlock = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), containerOrientationNode);

            return new List<AssociativeNode> { outCodeBlock };
        }
    }
}
