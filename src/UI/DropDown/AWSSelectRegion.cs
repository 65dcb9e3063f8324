/*
 * Dropdown node that lists every region known to the AWS SDK and outputs the chosen region's
 * system name as a string. The base class calls PopulateItemsCore to fill Items, and
 * BuildOutputAst then turns the selected entry into code for output port 0.
 */
using System.Collections.Generic;

using Amazon;

using Newtonsoft.Json;

using Dynamo.Graph.Nodes;
using Dynamo.Utilities;

using CoreNodeModels;

using ProtoCore.AST.AssociativeAST;
using static ProtoCore.AST.AssociativeAST.AstFactory;

namespace MiscellanyUI.DropDown
{
    [NodeName("AWS Select Region")]
    [NodeDescription("Select region for Amazon Web Services")]
    [NodeCategory("Miscellany.AWS")]
    [IsDesignScriptCompatible]
    internal class AWSSelectRegion : DSDropDownBase
    {
        public AWSSelectRegion() : base("region") { }

        /// <summary>
        /// Newtonsoft uses this constructor when a saved graph is loaded, handing back the stored
        /// ports along with the same output name.
        /// </summary>
        [JsonConstructorAttribute]
        public AWSSelectRegion(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base("region", inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            List<DynamoDropDownItem> items = new List<DynamoDropDownItem> { };
            foreach (var region in RegionEndpoint.EnumerableAllRegions)
            {
                // The display name is what the user sees, while the system name, for example
                // us-east-1, is the value the node emits.
                items.Add(new DynamoDropDownItem(region.DisplayName, region.SystemName));
            }

            Items.AddRange(items);

            SelectedIndex = 0;

            return SelectionState.Done;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The string cast holds because each item's value is a SystemName stored above.
            var regionSelectorNode = AstFactory.BuildStringNode((string)Items[SelectedIndex].Item);

            var outCodeBlock = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), regionSelectorNode);

            return new List<AssociativeNode> { outCodeBlock };
        }
    }
}
