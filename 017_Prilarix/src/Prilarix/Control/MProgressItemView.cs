/*
 * Wraps a progress data record in a tree node for binding, and builds the whole node tree from the
 * record's Children. Each node keeps its parent, a collection of child nodes, and the expanded,
 * selected and can-expand flags. Every property setter raises a change notification through one
 * private delegate. The data constructor calls itself for each child, passing the new node as that
 * child's parent, so one call on a root record builds the full tree.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Prilarix.Control
{
    public class MProgressItemView : INotifyPropertyChanged
    {
        private MProgressItemView _Parent;
        /// <summary>
        /// 获取父节点
        /// </summary>
        public MProgressItemView Parent
        {
            get { return _Parent; }
            set
            {
                _Parent = value;
                NotifyPropertyChanged("Parent");
            }
        }

        private ObservableCollection<MProgressItemView> _Items;
        /// <summary>
        /// 获取子节点集合
        /// </summary>
        public ObservableCollection<MProgressItemView> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                NotifyPropertyChanged("Items");
            }
        }


        private bool _IsExpanded;
        /// <summary>
        /// 是否展开
        /// </summary>
        public bool IsExpanded
        {
            get { return _IsExpanded; }
            // The setter raises the notification even when the new value equals the old one.
            set
            {
                _IsExpanded = value;
                NotifyPropertyChanged("IsExpanded");
            }
        }

        private bool _IsSelected;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                _IsSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Leaves ProgressData, Parent and Items null but marks the node as expandable.
        /// </summary>
        public MProgressItemView()
        {
            _CanExpand = true;
        }


        private bool _CanExpand;

        public bool CanExpand
        {
            get { return _CanExpand; }
            set
            {
                _CanExpand = value;
                NotifyPropertyChanged("CanExpand");
            }
        }

        /// <summary>
        /// Reading aProgressData.Children means a null record throws here. If Children is null or
        /// empty, Items stays null and CanExpand ends false. If there are two children, Items ends
        /// with two nodes and CanExpand is true.
        /// </summary>
        public MProgressItemView(MProgressData aProgressData, MProgressItemView aParent = null)
        {
            _CanExpand = true;
            ProgressData = aProgressData;
            Parent = aParent;
            // The setters called during construction raise notifications, but no handler can be
            // attached yet, so nothing is received.
            Items = null;
            CanExpand = false;
            if (aProgressData.Children != null)
            {
                foreach (MProgressData mItem in aProgressData.Children)
                {
                    // Items is created only when the first child arrives, so leaf nodes keep a
                    // null collection rather than an empty one.
                    if (Items == null)
                    {
                        Items = new ObservableCollection<MProgressItemView>();
                        CanExpand = true;
                    }
                    MProgressItemView mObject = new MProgressItemView(mItem, this);
                    Items.Add(mObject);
                }
            }
        }

        private MProgressData _ProgressData;
        public MProgressData ProgressData
        {
            get { return _ProgressData; }
            set
            {
                _ProgressData = value;
                NotifyPropertyChanged("ProgressData");
            }
        }

        // 属性变化通知器
        private PropertyChangedEventHandler _PropertyChanged = null;
        /// <summary>
        /// The explicit accessors keep handlers in the private delegate that NotifyPropertyChanged
        /// invokes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_PropertyChanged, value); }
            remove { _PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_PropertyChanged, value); }
        }
        //属性变化事件
        public void NotifyPropertyChanged(string info)
        {
            // With no subscribers the delegate is null and the notification is skipped.
            if (_PropertyChanged != null)
            {
                _PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
