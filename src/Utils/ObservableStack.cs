using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Utils
{
    /// <summary>
    /// A last-in first-out stack that reports its changes: each Push, Pop and Clear raises
    /// CollectionChanged first and then, when the number of items changed, PropertyChanged for
    /// "Count".
    /// </summary>
    public class ObservableStack<T> : Bindable, INotifyCollectionChanged
    {
        private readonly List<T> items = new List<T>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int Count
        {
            get { return this.items.Count; }
        }

        /// <summary>
        /// Puts the item on top.
        /// </summary>
        public void Push(T item)
        {
            this.items.Add(item);
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, this.items.Count - 1));
            this.OnPropertyChanged("Count");
        }

        /// <summary>
        /// Removes and returns the top item; throws InvalidOperationException when empty.
        /// </summary>
        public T Pop()
        {
            T item = this.Peek();
            int index = this.items.Count - 1;
            this.items.RemoveAt(index);
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
            this.OnPropertyChanged("Count");
            return item;
        }

        /// <summary>
        /// Returns the top item without removing it; throws InvalidOperationException when empty.
        /// </summary>
        public T Peek()
        {
            if (this.items.Count == 0)
            {
                throw new InvalidOperationException("The stack is empty.");
            }

            return this.items[this.items.Count - 1];
        }

        /// <summary>
        /// Removes all items. The reset is raised even when the stack was already empty; Count is
        /// raised only when items were removed.
        /// </summary>
        public void Clear()
        {
            int count = this.items.Count;
            this.items.Clear();
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            if (count != 0)
            {
                this.OnPropertyChanged("Count");
            }
        }

        private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            var handler = this.CollectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
