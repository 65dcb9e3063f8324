/*
 * Dropdown node offering four alignment choices for book placement, emitting the chosen choice as
 * an integer code. PopulateItemsCore rebuilds the list from a fixed table and selects its first
 * entry, and BuildOutputAst then assigns that entry's integer to output port 0.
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
    [NodeName("Select Alignment")]
    [NodeDescription("Select an alignment for the PlaceBooks algorithm")]
    [NodeCategory("Miscellany.ContainerPacking.Algorithms")]
    [IsDesignScriptCompatible]
    public class SelectBookAlignment : DSDropDownBase
    {
        public SelectBookAlignment() : base("alignment") { }

        [JsonConstructorAttribute]
        public SelectBookAlignment(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base("alignment", inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            // Each integer is the code sent downstream and equals the entry's position, so
            // reordering or renumbering changes what consumers receive.
            var items = new List<DynamoDropDownItem>
            {
                new DynamoDropDownItem("Front", 0),
                new DynamoDropDownItem("Back", 1),
                new DynamoDropDownItem("Front with Maximum Cantilever", 2),
                new DynamoDropDownItem("Align Back with the Deepest Book", 3),
            };

            Items.AddRange(items);

            SelectedIndex = 0;

            return SelectionState.Done;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Picking "Back" gives SelectedIndex 1 and item value 1, so the output becomes the
            // integer 1. The cast needs every item value to be an int.
            var alignmentSelectorNode = AstFactory.BuildIntNode((int)Items[SelectedIndex].Item);

            var outCodeBlock = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), alignmentSelectorNode);

            return new List<AssociativeNode> { outCodeBlock };
        }
    }
}
