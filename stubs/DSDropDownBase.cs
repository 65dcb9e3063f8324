// Stand-in for Dynamo's CoreNodeModels: only what MiscellanyUI's nodes call.
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Newtonsoft.Json;

using Dynamo.Graph.Nodes;

namespace CoreNodeModels
{
    /// <summary>
    /// Only Done is defined here, while Dynamo's SelectionState also has Restore.
    /// </summary>
    public enum SelectionState
    {
        Done
    }

    public class DynamoDropDownItem
    {
        public DynamoDropDownItem(string name, object item)
        {
            Name = name;
            Item = item;
        }

        public string Name { get; }

        public object Item { get; }
    }

    public abstract class DSDropDownBase : NodeModel
    {
        protected DSDropDownBase(string outputName) : this(outputName, new PortModel[0], new[] { new PortModel(outputName) }) { }

        protected DSDropDownBase(string outputName, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts)
        {
            PopulateItemsCore(string.Empty);
        }

        // The node fills its items itself, so a saved graph keeps only the chosen index.
        [JsonIgnore]
        public ObservableCollection<DynamoDropDownItem> Items { get; } = new ObservableCollection<DynamoDropDownItem>();

        public int SelectedIndex { get; set; }

        protected abstract SelectionState PopulateItemsCore(string currentSelection);
    }
}
