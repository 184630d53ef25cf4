using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Utils
{
    /// <summary>
    /// Base of the app's bindable models. Besides PropertyChanged it keeps per-property
    /// listeners: ListenFor runs an action on every change of a property, ListenForOneShot only on
    /// the next one, and PreviewFor sees the old and the new value before SetProperty stores it.
    /// </summary>
    public class Bindable : INotifyPropertyChanged
    {
        /// <summary>
        /// Guards the three listener tables; listeners are always run outside the lock, on a copy.
        /// </summary>
        private readonly object listenerLock = new object();

        private readonly Dictionary<string, List<Action>> listeners = new Dictionary<string, List<Action>>();

        private readonly Dictionary<string, List<Action>> oneShotListeners = new Dictionary<string, List<Action>>();

        private readonly Dictionary<string, List<Action<object, object>>> previewers = new Dictionary<string, List<Action<object, object>>>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs the action each time the named property changes, until StopListeningFor removes
        /// it. Adding the same action twice makes it run twice.
        /// </summary>
        public void ListenFor(string propertyName, Action action)
        {
            lock (this.listenerLock)
            {
                Add(this.listeners, propertyName, action);
            }
        }

        /// <summary>
        /// Runs the action at the next change of the named property only.
        /// </summary>
        public void ListenForOneShot(string propertyName, Action action)
        {
            lock (this.listenerLock)
            {
                Add(this.oneShotListeners, propertyName, action);
            }
        }

        /// <summary>
        /// Removes one registration of the action for the named property, whether it was added by
        /// ListenFor or ListenForOneShot. Actions are matched by delegate equality, so a new
        /// delegate over the same method and target removes the earlier one.
        /// </summary>
        public void StopListeningFor(string propertyName, Action action)
        {
            lock (this.listenerLock)
            {
                Remove(this.listeners, propertyName, action);
                Remove(this.oneShotListeners, propertyName, action);
            }
        }

        /// <summary>
        /// Calls the callback with the old and the new value each time SetProperty is about to
        /// change the named property, before the new value is stored and before any change is
        /// raised. The first assignment passes the type's default as the old value.
        /// </summary>
        public void PreviewFor<T>(string propertyName, Action<T, T> callback)
        {
            lock (this.listenerLock)
            {
                Add(this.previewers, propertyName, (oldValue, newValue) => callback((T)oldValue, (T)newValue));
            }
        }

        /// <summary>
        /// Stores the value and raises the change when it differs from the current one (by
        /// object.Equals). Previewers run first, then the value is stored, then OnPropertyChanged.
        /// </summary>
        /// <returns>true when the value changed</returns>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value))
            {
                return false;
            }

            List<Action<object, object>> previews = null;
            lock (this.listenerLock)
            {
                previews = Snapshot(this.previewers, propertyName);
            }

            if (previews != null)
            {
                foreach (var preview in previews)
                {
                    preview(storage, value);
                }
            }

            storage = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Runs the listeners of the property (the one-shot ones are removed first, so they run
        /// once even when a listener changes the property again), then raises PropertyChanged.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            List<Action> actions = null;
            List<Action> oneShots = null;
            if (propertyName != null)
            {
                lock (this.listenerLock)
                {
                    actions = Snapshot(this.listeners, propertyName);
                    oneShots = Snapshot(this.oneShotListeners, propertyName);
                    this.oneShotListeners.Remove(propertyName);
                }
            }

            if (actions != null)
            {
                foreach (var action in actions)
                {
                    action();
                }
            }

            if (oneShots != null)
            {
                foreach (var action in oneShots)
                {
                    action();
                }
            }

            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static void Add<T>(Dictionary<string, List<T>> table, string propertyName, T item)
        {
            List<T> list;
            if (!table.TryGetValue(propertyName, out list))
            {
                list = new List<T>();
                table.Add(propertyName, list);
            }

            list.Add(item);
        }

        private static void Remove<T>(Dictionary<string, List<T>> table, string propertyName, T item)
        {
            List<T> list;
            if (table.TryGetValue(propertyName, out list))
            {
                list.Remove(item);
                if (list.Count == 0)
                {
                    table.Remove(propertyName);
                }
            }
        }

        private static List<T> Snapshot<T>(Dictionary<string, List<T>> table, string propertyName)
        {
            List<T> list;
            if (propertyName != null && table.TryGetValue(propertyName, out list))
            {
                return new List<T>(list);
            }

            return null;
        }
    }
}
