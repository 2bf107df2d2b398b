using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Shared.Core.Infrastructure.Collections
{
    /// <summary>
    /// Observable collection that appends many items with a single reset notification.
    /// </summary>
    public class ObservableCollectionWithRange<T> : ObservableCollection<T>
    {
        public void AppendRange(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                this.Items.Add(item);
            }

            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
