/*
 * Dropdown node offering five infill volume priority modes and emitting the chosen mode as an
 * integer code. The base class calls PopulateItemsCore to fill Items and select the first entry,
 * and BuildOutputAst assigns the selected entry's integer to output port 0.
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
    [NodeName("Select Infill Volume Priority")]
    [NodeDescription("Select an Infill Volume Priority for ")]
    [NodeCategory("Miscellany.ContainerPacking.Algorithms")]
    [IsDesignScriptCompatible]
    public class SelectInfillVolumePriority : DSDropDownBase
    {
        public SelectInfillVolumePriority() : base("infillVolumePriority") { }

        [JsonConstructorAttribute]
        public SelectInfillVolumePriority(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base("infillVolumePriority", inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            // Codes run from 0 to 4 in list order, so an entry's index equals its code; a consumer
            // that receives 3 gets Vertical Only.
            var items = new List<DynamoDropDownItem>
            {
                new DynamoDropDownItem("By Max Volume", 0),
                new DynamoDropDownItem("Vertical", 1),
                new DynamoDropDownItem("Horizontal", 2),
                new DynamoDropDownItem("Vertical Only", 3),
                new DynamoDropDownItem("Horizontal Only", 4),
            };

            Items.AddRange(items);

            // The first entry, By Max Volume, is selected on every repopulation regardless of
            // currentSelection.
            SelectedIndex = 0;

            return SelectionState.Done;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The int cast holds because each item above stores an int, and any other value type
            // would make this cast throw.
            var infillVolumePriorityNode = AstFactory.BuildIntNode((int)Items[SelectedIndex].Item);

            var outCodeBlock = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), infillVolumePriorityNode);

            return new List<AssociativeNode> { outCodeBlock };
        }
    }
}
