/*
 * These tests construct each dropdown node and check that it fills its item list itself, names the
 * item at a given index, and turns the chosen index into a DesignScript assignment to its output.
 * The region node is checked against the AWS SDK's own region list, and its output is a quoted
 * system name rather than a number. A last test serializes a node and reads it back with
 * Newtonsoft.Json, checking that the items, the output port and the selected index survive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Amazon;

using Newtonsoft.Json;

using CoreNodeModels;

using ProtoCore.AST.AssociativeAST;

using MiscellanyUI.DropDown;

using Xunit;

namespace MiscellanyUI.Tests
{
    public class DropDownTests
    {
        /// <summary>
        /// Joining the AST lines with newlines lets a single assignment be compared as one string.
        /// </summary>
        private static string Output(DSDropDownBase node)
        {
            return string.Join("\n", node.BuildOutputAst(new List<AssociativeNode>()));
        }

        /// <summary>
        /// Each row gives the node type, its item count, an index, the item name at that index, and
        /// the assignment built for it. For example, SelectPackingStrategy has 3 items, item 1 is
        /// "Groups", and it builds "containerStrategy = 1;".
        /// </summary>
        [Theory]
        [InlineData(typeof(SelectBookAlignment), 4, 2, "Front with Maximum Cantilever", "alignment = 2;")]
        [InlineData(typeof(SelectContainerOrientation), 7, 3, "W x L x H", "containerOrientation = 3;")]
        [InlineData(typeof(SelectInfillVolumePriority), 5, 4, "Horizontal Only", "infillVolumePriority = 4;")]
        [InlineData(typeof(SelectPackingStrategy), 3, 1, "Groups", "containerStrategy = 1;")]
        public void NodeListsItemsAndBuildsChosenItem(Type type, int count, int index, string name, string output)
        {
            var node = (DSDropDownBase)Activator.CreateInstance(type);
            Assert.Equal(count, node.Items.Count);
            Assert.Equal(name, node.Items[index].Name);

            node.SelectedIndex = index;
            Assert.Equal(output, Output(node));
        }

        [Fact]
        public void AWSSelectRegionListsEveryRegionAndBuildsItsSystemName()
        {
            // The expected names and their order come from RegionEndpoint.EnumerableAllRegions, so
            // the test follows whatever regions the SDK lists.
            var regions = RegionEndpoint.EnumerableAllRegions.ToList();
            var node = new AWSSelectRegion();
            Assert.Equal(regions.Select(r => r.DisplayName), node.Items.Select(i => i.Name));

            // Choosing the last index exercises the top of the range.
            node.SelectedIndex = regions.Count - 1;
            Assert.Equal("region = \"" + regions.Last().SystemName + "\";", Output(node));
        }

        [Fact]
        public void ReopenedNodeKeepsItemsPortAndChosenItem()
        {
            var node = new SelectBookAlignment { SelectedIndex = 3 };

            // Items is not serialized, so the reopened node's list comes from its constructor,
            // while SelectedIndex travels in the JSON.
            var reopened = JsonConvert.DeserializeObject<SelectBookAlignment>(JsonConvert.SerializeObject(node));

            Assert.Equal(node.Items.Select(i => i.Name), reopened.Items.Select(i => i.Name));
            Assert.Equal("alignment", Assert.Single(reopened.OutPorts).Name);
            Assert.Equal(3, reopened.SelectedIndex);
            Assert.Equal("alignment = 3;", Output(reopened));
        }
    }
}
