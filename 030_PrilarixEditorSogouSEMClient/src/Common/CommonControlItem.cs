/*
 * Holds one selectable entry with a check flag, id, display text and an arbitrary value, and
 * raises PropertyChanged from each setter so that bound controls refresh. Entries are ordered by
 * their text.
 */
using System;
using System.ComponentModel;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public class CommonControlItem : INotifyPropertyChanged, IComparable
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 是否选中状态
        /// </summary>
        private bool check;

        public bool Check
        {
            get { return check; }
            set
            {
                check = value;
                // Raised on every assignment, even when the value is unchanged.
                this.OnPropertyChanged(nameof(Check));
            }
        }

        /// <summary>
        /// 节点ID
        /// </summary>
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; this.OnPropertyChanged(nameof(Id)); }
        }

        private string text;

        public string Text
        {
            get { return text; }
            set { text = value; this.OnPropertyChanged(nameof(Text)); }
        }


        private object value;

        public object Value
        {
            get { return this.value; }
            set { this.value = value; this.OnPropertyChanged(nameof(Value)); }
        }

        protected void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public int CompareTo(object obj)
        {
            // Only an exact type match is compared, so a subclass instance or any other object
            // counts as equal (0).
            if (typeof(CommonControlItem) == obj.GetType())
            {
                CommonControlItem item = obj as CommonControlItem;
                // On object, == checks reference identity, so two separately boxed equal numbers
                // fall through to the text comparison.
                if (this.Value == item.value) { return 0; }
                else
                {
                    // Equal Text returns 0.
                    int textOrder = this.Text.CompareTo(item.Text);
                    // Maps the culture-sensitive string comparison onto -1, 0 or 1.
                    if (textOrder > 0) { return 1; }
                    else if (textOrder < 0) { return -1; }
                    else { return 0; }
                }
            }
            return 0;
        }
    }



}
