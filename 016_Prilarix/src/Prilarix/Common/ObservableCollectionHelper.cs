using System.Runtime.CompilerServices;
using App.Logging;

namespace Prilarix.Common
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;

    /// <summary>
    /// Represents a dynamic data collection that provides notifications when items get added, removed, or when the whole list is refreshed.
    /// </summary>
    public class ObservableCollectionHelper<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        /// <summary>
        /// Initializes a new instance of the System.Collections.ObjectModel.ObservableCollection(Of T) class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObservableCollectionHelper() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the System.Collections.ObjectModel.ObservableCollection(Of T) class
        /// that contains elements copied from the specified collection.
        /// </summary>
        /// <param name="collection">collection: The collection from which the elements are copied.</param>
        /// <exception cref="System.ArgumentNullException">The collection parameter cannot be null.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObservableCollectionHelper(IEnumerable<T> collection) : base(collection)
        {
        }

        /// <summary>
        /// Adds the elements of the specified collection to the end of the ObservableCollection(Of T).
        /// </summary>
        /// <param name="collection">
        /// The collection whose elements should be added to the end of the ObservableCollection(Of T).
        /// The collection itself cannot be null, but it can contain elements that are null, if type T is a reference type.
        /// </param>
        /// <param name="notificationMode">
        /// Mode of notification for change events.
        /// Use reset to raise one event for the action for performance (default), use add to provide a list of the new items.
        /// </param>
        /// <exception cref="System.ArgumentNullException">The collection parameter cannot be null.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRange(IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Reset)
        {
            // Every exception, including the null and bad-mode ones thrown below, is caught,
            // logged and rethrown to the caller; the list may be left partly filled.
            try
            {
                switch (notificationMode)
                {
                    case NotifyCollectionChangedAction.Reset:
                    case NotifyCollectionChangedAction.Add:
                        if (collection == null)
                        {
                            throw new ArgumentNullException("collection");
                        }

                        // Throws if a CollectionChanged handler with more than one subscriber is
                        // trying to change the list while an event is being raised.
                        this.CheckReentrancy();

                        if (notificationMode == NotifyCollectionChangedAction.Reset)
                        {
                            // Items are added to the inner list directly so that no per-item event
                            // fires; a single Reset follows.
                            foreach (var i in collection)
                            {
                                this.Items.Add(i);
                            }

                            // Count and the indexer are announced by hand because writing to Items
                            // skips the base class notifications.
                            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Count"));
                            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
                            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

                            return;
                        }

                        // The index of the first new item, captured before anything is added, for
                        // the Add event.
                        int startIndex = this.Count;
                        // A List<T> argument is used as it is, so the event carries the caller's
                        // own list; any other sequence is copied once so it is not enumerated
                        // twice.
                        IList<T> changedItems = collection is List<T> ? (List<T>)collection : new List<T>(collection);
                        foreach (var i in changedItems)
                        {
                            this.Items.Add(i);
                        }

                        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Count"));
                        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
                        // With an empty collection this still raises an Add event with no items at
                        // the old Count.
                        this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (System.Collections.IList)changedItems, startIndex));

                        break;

                    default:
                        throw new ArgumentException("Mode must be either Add or Reset for AddRange.", "notificationMode");
                }
            }
            catch (Exception ex)
            {
                // The log text is a fixed label and carries no information about the call.
                LogHolder.GeneralLog.Error("行 106", ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts the elements of a collection into the ObservableCollection(Of T) at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which the new elements should be inserted.</param>
        /// <param name="collection">The collection whose elements should be inserted into the ObservableCollection(Of T).
        /// The collection itself cannot be null, but it can contain elements that are null, if type T is a reference type.
        /// </param>
        /// <param name="notificationMode">
        /// Mode of notification for change events.
        /// Use reset to raise one event for the action for performance (default), use add to provide a list of the new items.
        /// </param>
        /// <exception cref="System.ArgumentNullException">The collection parameter cannot be null.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertRange(int index, IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Reset)
        {
            try
            {
                switch (notificationMode)
                {
                    case NotifyCollectionChangedAction.Reset:
                    case NotifyCollectionChangedAction.Add:
                        if (collection == null)
                        {
                            throw new ArgumentNullException("collection");
                        }

                        this.CheckReentrancy();
                        // Inserting each item at the same index in reverse order keeps the
                        // original order: inserting C, B, A at index 2 gives ..., A, B, C.
                        foreach (T i in collection.Reverse())
                        {
                            // An index below 0 or above Count throws inside this loop; that is
                            // logged and rethrown, leaving any items already inserted.
                            this.Items.Insert(index, i);
                        }

                        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Count"));
                        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
                        // Always a Reset, even in Add mode, and no Add event is raised with the
                        // inserted items.
                        this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                        break;

                    default:
                        throw new ArgumentException("Mode must be either Add or Reset for AddRange.", "notificationMode");
                }
            }
            catch (Exception ex)
            {
                LogHolder.GeneralLog.Error("行 156", ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the specified elements from the ObservableCollection(Of T).
        /// </summary>
        /// <param name="collection">
        /// The collection whose elements should be removed from the ObservableCollection(Of T).
        /// The collection itself cannot be null, but it can contain elements that are null, if type T is a reference type.
        /// </param>
        /// <param name="notificationMode">
        /// Mode of notification for change events.
        /// Use reset to raise one event for the action for performance (default), use remove to provide a list of removed items.
        /// </param>
        /// <exception cref="System.ArgumentNullException">The collection parameter cannot be null.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveRange(IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Reset)
        {
            // Unlike the other bulk methods this one has no try/catch, so the null and bad-mode
            // exceptions do reach the caller.
            switch (notificationMode)
            {
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    if (collection == null)
                    {
                        throw new ArgumentNullException("collection");
                    }

                    this.CheckReentrancy();

                    if (notificationMode == NotifyCollectionChangedAction.Reset)
                    {
                        // Remove takes the first equal item only; duplicates in the argument
                        // remove that many copies, and missing items are skipped quietly.
                        foreach (var i in collection)
                        {
                            this.Items.Remove(i);
                        }

                        // Count and the indexer are announced by hand, as in Remove mode.
                        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Count"));
                        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
                        this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

                        return;
                    }

                    // A List<T> argument is not copied, so the trimming below changes the caller's
                    // list.
                    IList<T> changedItems = collection is List<T> ? (List<T>)collection : new List<T>(collection);
                    for (int i = 0; i < changedItems.Count; i++)
                    {
                        // Items that were not found are taken out of the list, leaving only those
                        // actually removed for the event; i is stepped back so the next item is
                        // not skipped.
                        if (!this.Items.Remove(changedItems[i]))
                        {
                            changedItems.RemoveAt(i);
                            i--;
                        }
                    }

                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Count"));
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
                    // The index is -1 because the removed items may have come from scattered
                    // positions.
                    this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, (System.Collections.IList)changedItems, -1));

                    break;

                default:
                    throw new ArgumentException("Mode must be either Remove or Reset for RemoveRange.", "notificationMode");
            }
        }

        /// <summary>
        /// Removes a range of elements from the ObservableCollection(Of T).
        /// </summary>
        /// <param name="index">The zero-based starting index of the range of elements to remove.</param>
        /// <param name="count">The number of elements to remove.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// The specified index is greater than the number of items in the collection.
        /// -or-
        /// <paramref name="count"/> is less than zero.
        /// </exception>
        /// <exception cref="System.ArgumentException">index and count do not denote a valid range of elements in the List(Of T).</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveRange(int index, int count = 1)
        {
            // Errors on bad arguments are logged and then rethrown.
            try
            {
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("index cannot be negative" + index.ToString());
                }

                if (count < 0)
                {
                    throw new ArgumentOutOfRangeException("count cannot be negative" + count.ToString());
                }

                // Written as a subtraction so that index + count cannot overflow: with Count 5,
                // index 3 and count 2 is valid, count 3 is not.
                if (this.Count - index < count)
                {
                    throw new ArgumentException("invalid offset length");
                }

                this.CheckReentrancy();
                int endIndex = index + count;

                // The loop only counts; removing at the same index each time pulls the next item
                // down into it.
                for (int i = index; i < endIndex; i++)
                {
                    this.Items.RemoveAt(index);
                }

                // A count of 0 removes nothing but still raises a Reset.
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Count"));
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            catch (Exception ex)
            {
                LogHolder.GeneralLog.Error("行 243", ex);
                throw;
            }
        }

        /// <summary>
        /// Clears the items and replaces them with the given item.
        /// </summary>
        /// <param name="item">The item to replace the collection with.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Replace(T item)
        {
            // Goes through ReplaceRange, so the result is a one-item list with a single Reset
            // event.
            this.ReplaceRange(new T[] { item });
        }

        /// <summary>
        /// Clears the items and replaces them with the given range.
        /// </summary>
        /// <param name="collection">The items to replace the collection with.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReplaceRange(IEnumerable<T> collection)
        {
            // A null argument empties the list through the base Clear, which raises its own Reset.
            if (collection == null)
            {
                this.Clear();
            }
            else
            {
                // The inner list is cleared without an event; the Reset raised by AddRange covers
                // both the clear and the add.
                this.Items.Clear();
                this.AddRange(collection, NotifyCollectionChangedAction.Reset);
            }
        }
    }
}
