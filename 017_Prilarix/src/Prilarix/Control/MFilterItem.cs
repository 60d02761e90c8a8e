/*
 * Generic bindable entry with a check flag, a text label and a value of type T. Each setter stores
 * its field and then raises PropertyChanged with its name, whether or not the value changed. Event
 * subscriptions use the same lock-free compare-and-swap pattern as MEnumFilterItem, and
 * notification reads the handler field once before invoking it.
 */
using System.ComponentModel;
using System.Threading;

namespace Prilarix.Control
{
    public class MFilterItem<T> : INotifyPropertyChanged
    {
        private bool check;
        private string text;
        private T value;
        private PropertyChangedEventHandler propertyChangedHandler;
        public bool Check
        {
            get
            {
                return check;
            }
            set
            {
                // Setters pass the name explicitly, so the CallerMemberName default on
                // OnPropertyChanged matters only for calls that omit the argument.
                check = value; OnPropertyChanged("Check");
            }
        }
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value; OnPropertyChanged("Text");
            }
        }
        public T Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value; OnPropertyChanged("Value");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChanged2 = propertyChangedHandler;
                PropertyChangedEventHandler propertyChanged3;
                do
                {
                    propertyChanged3 = propertyChanged2;
                    PropertyChangedEventHandler propertyChanged4 = (PropertyChangedEventHandler)System.Delegate.Combine(propertyChanged3, value);
                    // The combined list is installed only if the field still holds the snapshot
                    // taken in this pass; otherwise the newer list comes back and the loop
                    // retries.
                    propertyChanged2 = Interlocked.CompareExchange(ref propertyChangedHandler, propertyChanged4, propertyChanged3);
                } while (propertyChanged2 != (object)propertyChanged3);
            }
            remove
            {
                PropertyChangedEventHandler propertyChanged2 = propertyChangedHandler;
                PropertyChangedEventHandler propertyChanged3;
                do
                {
                    propertyChanged3 = propertyChanged2;
                    // Delegate.Remove drops only the last matching occurrence, so a handler
                    // subscribed twice needs two removals.
                    PropertyChangedEventHandler propertyChanged4 = (PropertyChangedEventHandler)(object)System.Delegate.Remove(propertyChanged3, value);
                    propertyChanged2 = Interlocked.CompareExchange(ref propertyChangedHandler, propertyChanged4, propertyChanged3);
                }
                while (propertyChanged2 != (object)propertyChanged3);
            }
        }
        /// <summary>
        /// Derived classes can call this to announce changes to their own properties.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChangedEventHandler propertyChanged = propertyChangedHandler;
            if (propertyChanged != null)
            {
                propertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
