/*
 * Holds one node of a region tree: its name, id, depth, parent id and the ids of its direct
 * children, plus a check flag that bindings can follow.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class UnionSelectItem : INotifyPropertyChanged
    {
        string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        int level;

        public int Level
        {
            get { return level; }
            set { level = value; }
        }
        long parent;

        public long Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        /// <summary>
        /// Holds child ids only, not node objects, and is null for a node without children.
        /// </summary>
        List<long> children;

        public List<long> Children
        {
            get { return children; }
            set { children = value; }
        }
        /// <summary>
        /// Starts as false. Because it is nullable, it also accepts null as a third state.
        /// </summary>
        bool? isChecked = false;

        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                // Only IsChecked raises PropertyChanged, so changes to the other properties are
                // not reported to bindings.
                NotifyPropertyChanged("IsChecked");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string property)
        {
            //通过判断PropertyChanged是否为空来确定是否有绑定PropertyChanged事件
            if (PropertyChanged != null)
            {
                //通过PropertyChangedEventArgs构造对应属性名的事件对象，通过执行PropertyChanged事件委托来调用事件处理方法
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
