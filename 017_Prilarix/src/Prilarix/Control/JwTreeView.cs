/*
 * Shows a hierarchical data source as a flat ListBox: each load walks the JwTreeViewItemData tree
 * under mRootSource and emits one JwTreeViewItem per visible row, descending only into expanded
 * entries. Expansion is kept in a Node tree and selection in a FlaggedNode tree, both keyed by the
 * id path from the top level, so state follows ids across reloads and data changes. Mutators edit
 * one of these trees and then call DataSourceLoading, which queues a rebuild whose result is
 * assigned to ItemsSource through the dispatcher. Selection edits also raise
 * SelectionTreeViewChanged with the tree converted by Select, and each rebuild raises
 * TreeViewItemsSourceChanged with top-level counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using App.Nodes;
using App.FlaggedNodes;


namespace Prilarix.Control
{
    public class JwTreeView : ListBox
    {
        /// <summary>
        /// Expansion state: an entry path from this root down to an id means that row is expanded;
        /// removing an entry collapses the row and forgets the expansion of everything below it.
        /// </summary>
        private Node mRootSelection;
        /// <summary>
        /// Root of the data tree; its Id of long.MinValue differs from the selection root's Id of
        /// 0, which is what stops the upward walk in RecordUnSelectID at the top.
        /// </summary>
        private JwTreeViewItemData mRootSource;
        /// <summary>
        /// Selection state: a flag of true marks a fully selected row whose descendants inherit
        /// selection, null marks a partly selected row, and a row with no entry shows as
        /// unselected.
        /// </summary>
        private FlaggedNode mRootDataSelection;
        private JwTreeViewFilter mFilter;

        public JwTreeView()
        {
            mRootSelection = new Node(0, null);
            mRootSource = new JwTreeViewItemData() { Id = long.MinValue };
            mRootDataSelection = new FlaggedNode(0, null);
            mFilter = new JwTreeViewFilter();
            // Reload requests go through this queue; its action rebuilds the whole list from the
            // current trees, so a request carries no data of its own.
            _dataSourceLoadingQueue = new LIFOTaskQueueAutoQuit(_taskActionDataSourceLoading);
            
            // A single row picked in the ListBox is turned into a single selection through the
            // item's SetSelectOne.
            SelectionChanged += MyTreeView_SelectionChanged;

            ListBoxSelector.SetEnabled(this, true);
            
        }

        //是否显示 下载按钮
        public bool IsShowDownloadButton
        {
            get
            {
                return (bool)GetValue(IsShowDownloadButtonProperty);
            }
            set
            {
                // The plain field mirrors the property because GetList reads it when creating rows
                // instead of calling GetValue.
                IsShowDownloadButtonField = value;
                SetValue(IsShowDownloadButtonProperty, value);
            }
        }

        public static readonly DependencyProperty IsShowDownloadButtonProperty =
            DependencyProperty.Register("IsShowDownloadButton", typeof(bool), typeof(JwTreeView), new FrameworkPropertyMetadata(false, IsShowDownloadButtonChanged));

        private static void IsShowDownloadButtonChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            JwTreeView self = a as JwTreeView;
            if (self == null)
            {
                return;
            }
            // A change rebuilds every row, since the flag is passed into each JwTreeViewItem
            // constructor.
            self.IsShowDownloadButtonField = (bool)b.NewValue;
            self.DataSourceLoading();
        }

        private bool IsShowDownloadButtonField = false;

        //事件//
        public delegate void TreeViewItemsSourceChangedEventHandler(object sender, int selectedCount, int allCount);
        
        public event Action<JwTreeViewItem> AbnormalButtonClick;
        public event Action<JwTreeViewItem> DownLoadButtonClick;
        
        public delegate void SelectionTreeViewChangedEventHandler(object sender, List<JwTreeViewSelectData> data);
        
        public event SelectionTreeViewChangedEventHandler SelectionTreeViewChanged;
        public event TreeViewItemsSourceChangedEventHandler TreeViewItemsSourceChanged;

        //过滤条件
        //对外接口//
        public JwTreeViewFilter Filter
        {
            get
            {
                return mFilter;
            }
            set
            {
                // Changes made to fields of the current filter object only show at the next
                // reload; assigning a new one reloads at once.
                mFilter = value;
                DataSourceLoading();
            }
        }

        
        //整体操作
        public void AddDataSource(List<JwTreeViewItemData> data)
        {
            if(data == null)
            {
                return;
            }
            // Appended at top level only; expansion and selection entries are kept, so rows whose
            // ids were seen before reappear in their old state.
            mRootSource.AddChildRange(data);
            DataSourceLoading();
        }

        public void DeleteDataSource(List<JwTreeViewItemData> datas)
        {
            if(datas == null)
            {
                return;
            }
            foreach (JwTreeViewItemData data in datas)
            {
                // Only top-level children are matched, by Id; expansion and selection entries for
                // removed ids stay in their trees.
                JwTreeViewItemData destData = mRootSource.Child.Find((a) => { return a.Id == data.Id; });
                if (destData != null)
                {
                    mRootSource.Child.Remove(destData);
                }
            }
            DataSourceLoading();
        }
        public void SetDataSource(List<JwTreeViewItemData> data)
        {
            if (data == null)
            {
                return;
            }
            // Replaces every top-level entry while the expansion and selection trees are kept.
            mRootSource.SetChild(data);
            DataSourceLoading(0);
        }
        internal void AddDataSourceItem(JwTreeViewItemData data)
        {
            if (data == null) { return; }
            mRootSource.AddChild(data);
            DataSourceLoading();
        }
        //删除数据源
        internal void RemoveDataSourceItem(JwTreeViewItemData data)
        {
            if (data == null)
            {
                return;
            }
            // A reload is queued only when a matching top-level entry was found.
            JwTreeViewItemData destData = mRootSource.Child.Find((a) => { return a.Id == data.Id; });
            if (destData != null)
            {
                mRootSource.Child.Remove(destData);
                DataSourceLoading();
            }
        }
        public void ClearDataSource()
        {
            // Clears the rows directly instead of through the reload queue, so no count event is
            // raised.
            mRootSource.SetChild(new List<JwTreeViewItemData>());
            this.ItemsSource = null;
            this.Items.Refresh();
        }
        //辅助功能
        internal void ToggleExpandState(JwTreeViewItem aItem)
        {
            long[] zNode = aItem.GetIdPath();
            SetExpand(zNode);
        }
        /// <summary>
        /// Walks the id path through the expansion tree, toggling only the last row.
        /// </summary>
        private void SetExpand(long[] aNode)
        {
            Node zParent = mRootSelection;
            for(int i = 0; i < aNode.Length; i ++)
            {
                Node zChild;
                if (zParent.GetChildren().TryGetValue(aNode[i], out zChild))
                {
                    // Reaching an existing entry for the last id means the row is expanded, so the
                    // entry is removed to collapse it; existing intermediate entries are left
                    // alone.
                    if(i == aNode.Length - 1)
                    {
                        zParent.GetChildren().Remove(aNode[i]);
                    }
                }
                else
                {
                    // Missing entries are created along the way, so expanding a row also marks its
                    // ancestors expanded. Example: path [5,9] with nothing stored creates 5, then
                    // 9 under it, expanding both.
                    zChild = new Node(aNode[i], zParent);
                    zParent.GetChildren()[aNode[i]] = zChild;
                }
                zParent = zChild;
            }
            DataSourceLoading();
        }
        
        //整体全選
        public void SetSelectAll()
        {
            // Rows come from a fresh GetList, so only visible rows (filtered top level plus
            // expanded branches) are touched; hidden descendants of a selected row are covered by
            // inheritance in _DataToList.
            List<JwTreeViewItem> allItems = GetList();
            foreach (JwTreeViewItem item in allItems)
            {
                SetItemSelectAll(item);
            }
            DataSourceLoading();
        }
        //整体全不选
        public void SetUnSelectAll()
        {
            List<JwTreeViewItem> zItems = GetList();
            foreach (JwTreeViewItem item in zItems)
            {
                SetItemSelectUnAll(item);
            }
            DataSourceLoading();
        }
        private void SetItemUnSelect(JwTreeViewItem aItem)
        {
            SetItemSelectUnAll(aItem);
            DataSourceLoading();
        }
        private void SetItemSelect(JwTreeViewItem aItem)
        {
            SetItemSelectAll(aItem);
            DataSourceLoading();
        }
        //单独选中
        private void SetItemSelectOne(JwTreeViewItem aItem)
        {
            // Discards the whole selection tree and rebuilds only the path to this row, flagging
            // just its last entry true.
            long[] zNode = aItem.GetIdPath();
            mRootDataSelection.GetChildren().Clear();
            FlaggedNode Parent = mRootDataSelection;
            for (int i = 0; i < zNode.Length; i++)
            {
                FlaggedNode child = new FlaggedNode(zNode[i], Parent);
                Parent.GetChildren()[zNode[i]] = child;
                if(i == zNode.Length - 1)
                {
                    child.SetFlag(true);
                }
                Parent = child;
            }
            DataSourceLoading();
            NotifyDataTreeChanged();
        }

        /// <summary>
        /// Returns at once; the rebuild runs from the queue.
        /// </summary>
        public void DataSourceLoading(int aDelayInterval = 50)
        {
            _dataSourceLoadingQueue.AddTask();
        }

        private void _taskActionDataSourceLoading(object param)
        {
            _DataSourceLoading(null);
        }

        private readonly LIFOTaskQueueAutoQuit _dataSourceLoadingQueue;

        private void _DataSourceLoading(object aParam)
        {
            List<JwTreeViewItem> zList = GetList();
            // The list is built here in the queued action, while the ItemsSource assignment is
            // posted through the Dispatcher so it runs on the thread that owns the ListBox.
            this.Dispatcher.BeginInvoke(
                new Action(delegate
                {
                    this.ItemsSource = zList;
                }));
            DoEventHelper.DoEvent();    //线程处理时间之后再运行
        }

        /// <summary>
        /// Starts from a synthetic root with Level -1, so top-level rows get Level 0 and the filter
        /// in _DataToList recognises them.
        /// </summary>
        private List<JwTreeViewItem> GetList()
        {
            Console.WriteLine("InGet");
            List<JwTreeViewItem> list = new List<JwTreeViewItem>();
            JwTreeViewItem root = new JwTreeViewItem(OnItemOperation, _buttonItemClick, _downloadButtonClick, IsShowDownloadButtonField);
            root.Level = -1;
            _DataToList(mRootSource.Child, mRootSelection, mRootDataSelection, root, ref list);
            int selectedNum = 0, allNum = 0;
            // Counts cover only Level 0 rows; a row counts as selected when IsSelected is true or
            // null, so partly selected rows are included.
            foreach (JwTreeViewItem zItem in list)
            {
                allNum += zItem.Level == 0 ? 1 : 0;
                selectedNum += zItem.Level == 0 && zItem.IsSelected != false ? 1 : 0;
            }
            //通知当前选中数量和总账户数量
            if(TreeViewItemsSourceChanged != null)
            {
                TreeViewItemsSourceChanged(this, selectedNum, allNum);
            }
            return list;
        }
        
        /// <summary>
        /// Converts the selection tree into JwTreeViewSelectData by id only; flags are dropped, so
        /// fully and partly selected entries look alike.
        /// </summary>
        public JwTreeViewSelectData Select()
        {
            JwTreeViewSelectData zExtend = new JwTreeViewSelectData(0);
            DataTreeExtend(mRootDataSelection, ref zExtend);
            return zExtend;
        }

        private void DataTreeExtend(FlaggedNode aSelectData, ref JwTreeViewSelectData aExtend)
        {
            if(aSelectData == null)
            {
                return;
            }
            foreach (KeyValuePair<long, FlaggedNode> item in aSelectData.GetChildren())
            {
                JwTreeViewSelectData zChildExtend = new JwTreeViewSelectData(item.Key);
                aExtend.child.Add(zChildExtend);
                DataTreeExtend(item.Value, ref zChildExtend);
            }
        }

        /// <summary>
        /// Follows an id path down from mRootSource; an empty path returns mRootSource itself and
        /// an id missing at its level returns null. Example: [3,8] finds top-level 3, then its
        /// child 8.
        /// </summary>
        private JwTreeViewItemData _getDataFormId(long[] aNodes)
        {
            JwTreeViewItemData destData = mRootSource;
            for(int i = 0; i < aNodes.Length;i ++)
            {
                destData = destData.Child.Find((s) => { return s.Id.Equals((aNodes[i])); });
                if(destData == null)
                {
                    return null;
                }
            }
            return destData;
        }

        /// <summary>
        /// Appends rows depth first, each parent before its children, so the flat list reads like
        /// an expanded tree.
        /// </summary>
        private void _DataToList(List<JwTreeViewItemData> aSourceData, Node aSelectionDataParent, FlaggedNode aDataSelectionParent, JwTreeViewItem aParentItem, ref List<JwTreeViewItem> aList)
        {
            foreach (JwTreeViewItemData item in aSourceData)
            {
                // The filter applies only to top-level rows; a row that passes brings its expanded
                // descendants along. A Plat of -1 disables the platform test.
                if(aParentItem.Level < 0 && Filter != null)
                {
                    if(Filter.Plat != -1 && item.Plat != Filter.Plat)
                    {
                        continue;
                    }

                    // The name test ignores case; when it fails, the row still passes if AccId as
                    // text contains the lowercased condition.
                    if (!string.IsNullOrEmpty(Filter.NameCondition) &&
                        !item.Name.ToLower().Contains(Filter.NameCondition.ToLower()))
                    {
                        if (!item.AccId.ToString().Contains(Filter.NameCondition.ToLower()))
                        {
                            continue;
                        }
                    }
                    
                }
                JwTreeViewItem newPanel = new JwTreeViewItem(OnItemOperation, _buttonItemClick, _downloadButtonClick, IsShowDownloadButtonField, aParentItem);
                newPanel.Level = aParentItem.Level + 1;
                newPanel.Id = item.Id;
                newPanel.Name = item.Name;
                newPanel.Pause = item.Pause;
                newPanel.Plat=item.Plat;
                newPanel.AccId = item.AccId;
                Node zSelectionData;
                // zSelectionData is found only for expanded rows, and only those recurse, so the
                // expansion entry handed down is never null.
                if (aSelectionDataParent.GetChildren().TryGetValue(newPanel.Id, out zSelectionData))
                {
                    newPanel.IsExpanded = true;
                }
                else
                {
                    newPanel.IsExpanded = false;
                }
                FlaggedNode zDataSelect = null;
                // A fully selected parent makes each child selected without entries of its own;
                // otherwise the child's flag decides, and null (partly selected) carries through
                // to the row.
                if (aParentItem.IsSelected != null && aParentItem.IsSelected.Value == true)
                {
                    newPanel.IsSelected = true;
                }
                else
                {
                    // aDataSelectionParent is null when the parent row had no selection entry or
                    // was fully selected.
                    if (aDataSelectionParent != null && aDataSelectionParent.GetChildren().TryGetValue(newPanel.Id, out zDataSelect))
                    {
                        newPanel.IsSelected = zDataSelect.GetFlag();
                    }
                    else
                    {
                        newPanel.IsSelected = false;
                    }
                }

                aList.Add(newPanel);
                if (item.Child != null)
                {
                    // Count is set from the data even for collapsed rows; children are listed only
                    // when expanded.
                    newPanel.Count = item.Child.Count;
                    if (newPanel.IsExpanded == true )
                    {
                        _DataToList(item.Child, zSelectionData, zDataSelect, newPanel, ref aList);
                    }
                }
            }
        }
     
        /// <summary>
        /// Called back by rows: 1 selects only this row, 2 selects it with its subtree, 3 unselects
        /// it, 4 toggles expansion; other codes are ignored.
        /// </summary>
        internal void OnItemOperation(int aType, JwTreeViewItem aItem)
        {
            switch (aType)
            {
                case 1:
                    SetItemSelectOne(aItem);
                    break;
                case 2:
                    SetItemSelect(aItem);
                    break;
                case 3:
                    SetItemUnSelect(aItem);
                    break;
                case 4:
                    ToggleExpandState(aItem);
                    break;
            }
        }
        private void MyTreeView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a change adding exactly one item is handled; other changes leave the selection
            // tree alone.
            if (e.AddedItems.Count == 1)
            {
                ((JwTreeViewItem)e.AddedItems[0]).SetSelectOne();
            }
        }
        private void _buttonItemClick(JwTreeViewItem aItem)
        {
            var zHandler = DownLoadButtonClick;
            if (null != zHandler) { zHandler(aItem); }
        }


        private void _downloadButtonClick(JwTreeViewItem aItem)
        {
            var zHandler = DownLoadButtonClick;
            if (null != zHandler) { zHandler(aItem); }
        }

        /// <summary>
        /// Does nothing for a row already fully selected; otherwise creates missing entries along
        /// the id path and flags the last one true, then lets RecordUnSelectID fix ancestor flags.
        /// </summary>
        private void SetItemSelectAll(JwTreeViewItem aItem)
        {
            if (aItem == null || aItem.IsSelected == true) { return; }
            long[] zNode = aItem.GetIdPath();
            FlaggedNode Parent = mRootDataSelection;
            for (int i = 0; i < zNode.Length; i++)
            {
                FlaggedNode child;
                if (!Parent.GetChildren().TryGetValue(zNode[i], out child))
                {
                    child = new FlaggedNode(zNode[i], Parent);
                    Parent.GetChildren()[child.Id] = child;
                }
                if (i == zNode.Length - 1)
                {
                    child.SetFlag(true);
                }
                Parent = child;
            }
            // Parent is now the row's own entry, so Parent.Parent is the entry of its parent row.
            RecordUnSelectID(zNode, Parent.Parent);
            NotifyDataTreeChanged();
        }

        private void SetItemSelectUnAll(JwTreeViewItem aItem)
        {
            // Runs for rows that are fully or partly selected.
            if (aItem == null || aItem.IsSelected == false) { return; }
            long[] zNode = aItem.GetIdPath();
            FlaggedNode Parent = mRootDataSelection;
            for (int i = 0; i < zNode.Length; i++)
            {
                if (Parent == null)
                {
                    return;
                }
                FlaggedNode child;
                if (Parent.GetChildren().TryGetValue(zNode[i], out child))
                {
                    if (i == zNode.Length - 1)
                    {
                        // Removing the entry drops its whole subtree, so the row and all its
                        // descendants become unselected.
                        Parent.GetChildren().Remove(zNode[i]);
                        Parent = child;
                        break;
                    }
                    else
                    {
                        // A fully selected ancestor selects children only by inheritance, so it is
                        // spelled out first: each data child gets a true entry and the ancestor
                        // turns partly selected. Example: path [4,7,12] with 4 true and data
                        // children 7 and 8 gives 7 and 8 true entries and 4 null; the next step
                        // does the same for 7, and the last step removes 12.
                        if (child.GetFlag() == true)
                        {
                            var zNodeChange = new long[i + 1];
                            Array.Copy(zNode, zNodeChange, zNodeChange.Length);
                            var zData = _getDataFormId(zNodeChange);
                            foreach (var zItem in zData.Child)
                            {
                                var zNewItem = new FlaggedNode(zItem.Id, child);
                                zNewItem.SetFlag(true);
                                child.GetChildren()[zItem.Id] = zNewItem;
                            }
                            child.SetFlag(null);
                        }
                    }
                }
                // If an entry is missing, Parent becomes null and the next step returns without
                // notifying.
                Parent = child;
            }
            // Reached only when the last id had no entry, since that case skips both the early
            // return and the break.
            if (Parent == null)
            {
                throw new Exception("唐辉这个逗比又改错了!");
            }
            RecordUnSelectID(zNode, Parent.Parent);
            NotifyDataTreeChanged();
        }
       
        /// <summary>
        /// Walks up from aLastData in step with the matching data item: an entry left without
        /// children is removed from its parent and the walk goes on; an entry whose child count
        /// equals the data child count and whose children are all true becomes a single true entry
        /// and the walk goes on; otherwise the entry and its ancestors turn partly selected and the
        /// walk stops.
        /// </summary>
        private void RecordUnSelectID(long[] aId, FlaggedNode aLastData)
        {
            // aId holds at least the row's own id; for a top-level row the parent path is empty
            // and zNow is mRootSource.
            var zParentId = new long[aId.Length - 1];
            Array.Copy(aId, zParentId, zParentId.Length);

            var zNow = _getDataFormId(zParentId);
            FlaggedNode zBak = aLastData;
            while (zBak != null && zBak.Id >= 0)
            {
                // Stops at the top, where the selection root's Id 0 meets mRootSource's
                // long.MinValue, or on any other mismatch.
                if (zNow.Id != zBak.Id)
                {
                    break;
                }
                bool zIsBreak = false;
                if (zBak.GetChildren().Count == 0)
                {
                    zBak.Parent.GetChildren().Remove(zBak.Id);
                }
                else if (zNow.Child.Count == zBak.GetChildren().Count)
                {
                    foreach (var zChild in zBak.GetChildren())
                    {
                        if (zChild.Value.GetFlag() == true)
                        {
                            continue;
                        }
                        zIsBreak = true;
                        NotifyUnSelect(zBak);
                        break;
                    }
                }
                else
                {
                    zIsBreak = true;
                    NotifyUnSelect(zBak);
                }
                if (zIsBreak)
                {
                    break;
                }
                // Clearing the children is enough because _DataToList passes a true flag down to
                // every child.
                zBak.SetFlag(true);
                zBak.GetChildren().Clear();
                zBak = zBak.Parent;
                zNow = zNow.Parent;
            }
        }
        //递归父节点
        private void NotifyUnSelect(FlaggedNode item)
        {
            // Marks the entry and each ancestor partly selected, stopping at the first entry whose
            // Id is not positive, such as the root with Id 0.
            for (FlaggedNode panel = item; panel != null && panel.Id > 0; panel = panel.Parent)
            {
                panel.SetFlag(null);
            }
        }
        //回调函数
        private void NotifyDataTreeChanged()
        {
            if (SelectionTreeViewChanged != null)
            {
                // Listeners get the top-level selection entries, rebuilt from the tree on each
                // change, each carrying the ids of its descendants that have entries.
                SelectionTreeViewChanged(this, Select().child);
            }
        }
    }
}
