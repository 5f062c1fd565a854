/*
 * Keeps a PropertyChanged subscription on each item that implements INotifyPropertyChanged while
 * it is in the collection, and forwards that item's changes through ItemPropertyChanged. Each
 * override pairs the base change with Attach or Detach, so subscriptions follow the items through
 * inserting, replacing, removing and clearing. An item added twice is subscribed twice, so each of
 * its changes is reported twice until one copy is removed.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace TelnoRel.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// An ObservableCollection that also reports when one of its items raises PropertyChanged;
    /// the sender is the item.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void SetItem(int index, T item)
        {
            // The old item must be read before base.SetItem replaces it, because afterwards
            // this[index] is already the new item.
            Detach(this[index]);
            base.SetItem(index, item);
            Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            Detach(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Detaching runs before base.ClearItems, because afterwards the old items can no
            // longer be reached and their handlers would stay attached.
            foreach (T item in this)
            {
                Detach(item);
            }
            base.ClearItems();
        }

        private void Attach(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += OnItemPropertyChanged;
            }
        }

        private void Detach(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
