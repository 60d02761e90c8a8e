/*
 * Bindable entry holding a check flag, a text label, a long value and an optional FrameworkElement
 * shown as left content. Each setter stores its field and then raises PropertyChanged with the
 * property's name, even when the new value equals the old one. Subscriptions go through a
 * lock-free compare-and-swap loop, so handlers can be added or removed from several threads.
 */
using System.ComponentModel;
using System.Windows;
using System.Threading;

namespace Prilarix.Control
{
    public class MEnumFilterItem : INotifyPropertyChanged
    {
        private bool check;
        private string text;
        private long value;
        private FrameworkElement leftContent;
        /// <summary>
        /// Holds the combined delegate of all subscribers and is null when there are none.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedHandler;
        public FrameworkElement LeftContent
        {
            get
            {
                return leftContent;
            }
            set
            {
                leftContent = value; OnPropertyChanged("LeftContent");
            }
        }
        public bool Check
        {
            get
            {
                return check;
            }
            set
            {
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
        public long Value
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
                // If another thread replaces the handler list between the read and
                // CompareExchange, the exchange fails and returns the newer list, and the loop
                // retries by combining onto it.
                do
                {
                    propertyChanged3 = propertyChanged2;
                    PropertyChangedEventHandler propertyChanged4 = (PropertyChangedEventHandler)System.Delegate.Combine(propertyChanged3, value);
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
                    // Removing a handler that is not subscribed leaves the list unchanged, and
                    // removing the last one yields null.
                    PropertyChangedEventHandler propertyChanged4 = (PropertyChangedEventHandler)(object)System.Delegate.Remove(propertyChanged3, value);
                    propertyChanged2 = Interlocked.CompareExchange(ref propertyChangedHandler, propertyChanged4, propertyChanged3);
                }
                while (propertyChanged2 != (object)propertyChanged3);
            }
        }
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // The field is copied into a local, so an unsubscribe on another thread between the
            // null check and Invoke cannot leave a null to call.
            PropertyChangedEventHandler propertyChanged = propertyChangedHandler;
            if (propertyChanged != null)
            {
                propertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
