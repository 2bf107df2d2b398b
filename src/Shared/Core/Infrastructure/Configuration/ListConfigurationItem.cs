using System.Collections.Generic;
using System.Linq;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Represents a list configuration item: its children converted in order.
    /// </summary>
    public sealed class ListConfigurationItem
    {
        public IList<object> Items { get; } = new List<object>();

        /// <summary>
        /// The Int32 values of the list, in order.
        /// </summary>
        public IList<int> Int32Values => this.Items.OfType<Int32ConfigurationItem>().Select(i => i.Value).ToList();

        public static ListConfigurationItem ParseItem(BinaryConfigurationFileItem fileItem)
        {
            var list = new ListConfigurationItem();
            foreach (var child in fileItem.ChildItems ?? new BinaryConfigurationFileItem[0])
            {
                list.Items.Add(BinaryConfigurationFileItem.CreateConfigurationItem(child));
            }

            return list;
        }
    }
}
