/*
 * Holds a checkable item with an id, display text and an arbitrary value, for use with data
 * binding and sorting. Each property setter stores its value and then raises PropertyChanged
 * through OnPropertyChanged. CompareTo orders items of a matching type by their text, after first
 * treating items that share the same value reference as equal.
 */
using System.ComponentModel;

namespace Prilarix.Editor.BaiduSEM.Client.Common {
    public class CommonControlItem : System.ComponentModel.INotifyPropertyChanged, System.IComparable {
        private bool _check;
        private string _text;
        private long _id;
        private object _value;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public bool Check {
            get {
                return this._check;
            }
            set {
                this._check = value;
                // The event is raised on every set, even when the new value equals the old one.
                // The property name comes from a lookup call with a numeric key, as in the other
                // setters.
                this.OnPropertyChanged(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2((global::System.Int64)84162L));
            }
        }

        public long Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
                this.OnPropertyChanged(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2((global::System.Int64)84176L));
            }
        }

        public string Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
                this.OnPropertyChanged(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2((global::System.Int64)84184L));
            }
        }

        public object Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
                this.OnPropertyChanged(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2((global::System.Int64)47446L));
            }
        }

        protected void OnPropertyChanged(global::System.String name) {
            // Copying the handler to a local first means a subscriber removed between the null
            // check and the call cannot leave a null delegate to invoke.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((object)propertyChanged != null) {
                propertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        public global::System.Int32 CompareTo(global::System.Object obj) {
            // Only an argument whose exact runtime type matches the type resolved from this handle
            // is compared; any other type falls through to the else branch.
            if (global::System.Type.GetTypeFromHandle(jRwjNyQjfa2xmIZvfl.ejPiQD2UuCTx3uDGHt.ht7xaqXZVhDaV((global::System.Int64)33555227L)) == obj.GetType()) {
                global::Prilarix.Editor.BaiduSEM.Client.Common.CommonControlItem commonControlItem = obj as global::Prilarix.Editor.BaiduSEM.Client.Common.CommonControlItem;
                global::System.Object obj2 = this._value;
                global::Prilarix.Editor.BaiduSEM.Client.Common.CommonControlItem commonControlItem2 = commonControlItem;
                // Using == on object compares references, so only the same instance, or both null,
                // short-circuits to 0 here.
                if (obj2 == commonControlItem2._value) {
                    return 0;
                }
                // Equal Text yields 0.
                global::System.Int32 textOrder = this._text.CompareTo(commonControlItem2._text);
                // The string comparison's sign is kept but its size is not, so a result of 5
                // becomes 1 and -3 becomes -1.
                if (textOrder > 0) {
                    return 1;
                }
                if (textOrder < 0) {
                    return -1;
                }
                return 0;
            } else {
                // Items of a non-matching type are reported as equal.
                return 0;
            }
        }
    }
}
