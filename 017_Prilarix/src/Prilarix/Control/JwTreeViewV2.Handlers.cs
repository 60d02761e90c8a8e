/*
 * Handles input for a ListBox that shows tree items as flat rows, and builds the filtered, sorted
 * row list used for searching. Keyboard and mouse handlers read the selected JwTreeViewItemV2,
 * change its check or expand state through SetChecked, Collapse and Expand, then move the
 * selection and nudge the scroll viewer so neighbouring rows stay in view. Static check box, close
 * and toggle handlers find the owning control through each item's Control reference and raise that
 * control's item events. Check changes are wrapped in SetSearchRunning(true/false) so
 * JwTreeView_IsSelectedUpdate skips per-item work, and QueueRefresh then recomputes the select-all
 * check box once. searchFilter sorts items, drops those rejected by SearchCustom, and keeps each
 * text match together with its ancestors and descendants.
 */
using Prilarix.Common;
using Logging;
using RelationStore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TinyPinyin;
using TreeItemCaching;

namespace Prilarix.Control
{
    /// <summary>
    /// 支持树形数据自动绑定，若绑定数据无法实现IJwTreeViewItem,则调用子方分类处理
    /// </summary>
    public partial class JwTreeViewV2 : System.Windows.Controls.ListBox
    {
        #region PreviewKeyDown

        /// <summary>
        /// Handles navigation and checking from the keyboard before the ListBox sees the key. With
        /// nothing selected, any key only selects the first row, if there is one, and stops there,
        /// so the first press never moves or toggles anything. Keys that are not listed below fall
        /// through without being marked handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwTreeView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled)
            { return; }

            if (this.SelectedItem == null)
            {
                if (Items.Count > 0)
                {
                    this.SelectedItem = Items[0];
                }
                return;
            }
            // Rows that are not JwTreeViewItemV2 get no tree behaviour.
            var jwTreeItem = this.SelectedItem as JwTreeViewItemV2;
            if (jwTreeItem == null)
            {
                return;
            }
            switch (e.Key)
            {
                // Return toggles the check: a checked or indeterminate (null) item becomes
                // unchecked, and only an unchecked item becomes checked. The search-running flag
                // is held across both calls so JwTreeView_IsSelectedUpdate ignores the changes,
                // and one QueueRefresh recomputes the select-all box afterwards. Return and Escape
                // do not set e.Handled.
                case Key.Return:
                    {
                        SetSearchRunning(true);
                        if (jwTreeItem.IsChecked != false)
                        {
                            SetChecked(jwTreeItem, false);
                            UpdateItemCheck(jwTreeItem, false);
                        }
                        else
                        {
                            SetChecked(jwTreeItem, true);
                            UpdateItemCheck(jwTreeItem, true);
                        }
                        SetSearchRunning(false);
                        QueueRefresh();
                        return;
                    }
                // Escape only ever unchecks; an item that is already unchecked is left alone, but
                // the select-all state is still recomputed.
                case Key.Escape:
                    {
                        SetSearchRunning(true);
                        if (jwTreeItem.IsChecked != false)
                        {
                            SetChecked(jwTreeItem, false);
                            UpdateItemCheck(jwTreeItem, false);
                        }
                        SetSearchRunning(false);
                        QueueRefresh();
                        return;
                    }
                case Key.Up:
                    {
                        // Marked handled before the bounds check, so the ListBox's own arrow-key
                        // movement never runs, even on the top row.
                        e.Handled = true;
                        if (jwTreeItem.GetCurrentIndex() <= 0)
                        { break; }
                        // Selection moves by row index in Items, so the row above may be a
                        // sibling, a parent or the last shown descendant of the previous sibling.
                        var current = this.Items[jwTreeItem.GetCurrentIndex() - 1] as JwTreeViewItemV2;
                        this.SelectedItem = current;
                        this.ItemScrollIntoView(current);
                        break;
                    }
                case Key.Down:
                    {
                        e.Handled = true;
                        if (jwTreeItem.GetCurrentIndex() >= this.Items.Count - 1)
                        { break; }
                        var current = this.Items[jwTreeItem.GetCurrentIndex() + 1] as JwTreeViewItemV2;
                        this.SelectedItem = current;
                        this.ItemScrollIntoView_Last(current);
                        break;
                    }
                case Key.Left:
                    {
                        e.Handled = true;

                        // Left on an expanded parent closes it and keeps it selected; otherwise
                        // Left jumps to the parent, looked up by key in the item cache. A root
                        // (empty Parent) or a parent missing from the cache leaves the selection
                        // unchanged.
                        if (jwTreeItem.IsExpanded && jwTreeItem.HasItemns)
                        {
                            JwTreeView_ExpandCollapse(new List<JwTreeViewItemV2> { jwTreeItem }, true);
                            this.SelectedItem = jwTreeItem;
                            this.ItemScrollIntoView(jwTreeItem);
                            break;
                        }
                        if (string.IsNullOrEmpty(jwTreeItem.Parent))
                        { break; }
                        JwTreeViewItemV2 parent;
                        if (!Cache_TryGetValue(jwTreeItem.Parent, out parent))
                        { break; }

                        this.SelectedItem = parent;
                        this.ItemScrollIntoView(parent);
                        break;
                    }
                case Key.Right:
                    {
                        e.Handled = true;
                        // Right does nothing on a leaf. On a collapsed parent it opens the node
                        // through JwTreeView_SelectedCollapse, which calls Expand; on an already
                        // expanded parent it moves to the next row.
                        if (!jwTreeItem.HasItemns)
                        { break; }
                        if (!jwTreeItem.IsExpanded)
                        {
                            JwTreeView_SelectedCollapse(new List<JwTreeViewItemV2> { jwTreeItem }, true);
                            this.SelectedItem = jwTreeItem;
                            this.ItemScrollIntoView_Last(jwTreeItem);
                            break;
                        }

                        if (jwTreeItem.GetCurrentIndex() >= this.Items.Count - 1)
                        { break; }
                        var current = this.Items[jwTreeItem.GetCurrentIndex() + 1] as JwTreeViewItemV2;
                        this.SelectedItem = current;
                        this.ItemScrollIntoView_Last(current);
                        break;
                    }
            }
        }
        /// <summary>
        /// A mouse press anywhere on a row toggles its expansion. Presses that land on the toggle
        /// button, check box, close button, or an image button bound to a Command are left to those
        /// controls, so one click is not handled twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnExpand_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var treeButton = VisualHelper.GetElementUnderMouse<JwTreeToggleButton>();
                if (null != treeButton)
                { return; }
                var treeIsChecked = VisualHelper.GetElementUnderMouse<JwTreeCheckBox>();
                if (null != treeIsChecked)
                { return; }
                var treeCloseBtn = VisualHelper.GetElementUnderMouse<JwTreeCloseButton>();
                if (null != treeCloseBtn)
                { return; }
                var imgBtn = VisualHelper.GetElementUnderMouse<JwTreeButtonImage>();
                if (null != imgBtn)
                {
                    if (null != imgBtn.Command)
                    { return; }
                }
                // The row's Tag carries its JwTreeViewItemV2; rows without one are ignored.
                var listBoxItem = VisualHelper.GetElementUnderMouse<ListBoxItem>();

                if (null == listBoxItem || null == listBoxItem.Tag)
                { return; }
                var jwTreeItem = listBoxItem.Tag as JwTreeViewItemV2;
                if (null == jwTreeItem || null == jwTreeItem.Control || !jwTreeItem.Control.IsAlive)
                { return; }
                JwTreeViewV2 control = jwTreeItem.Control.Target as JwTreeViewV2;
                // The item's Control must resolve to this very instance, matched by ControlId, so
                // an item tied to another tree does not toggle rows here.
                if (null == control || !control.ControlId.Equals(this.ControlId))
                { return; }
                JwTreeViewItemV2 item;
                // Acts on the instance stored in the cache under the item's key, which need not be
                // the object held in the Tag.
                if (!Cache_TryGetValue(jwTreeItem.Key, out item))
                {
                    return;
                }
                // Expanded items go through JwTreeView_ExpandCollapse, which calls Collapse, and
                // collapsed ones through JwTreeView_SelectedCollapse, which calls Expand; both
                // then call Refresh(true, true).
                if (item.IsExpanded)
                {
                    JwTreeView_ExpandCollapse(new List<JwTreeViewItemV2> { item }, true);
                }
                else
                {
                    JwTreeView_SelectedCollapse(new List<JwTreeViewItemV2> { item }, true);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so nothing thrown here leaves the event
                // handler.
                LogRegistry.Control.Error("", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSetSelectedAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty tree skips the call entirely.
                if (IsEmpty())
                {
                    return;
                }
                this.SetSelectedAll();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSetSelectedNone_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsEmpty())
                {
                    return;
                }
                // SetSelectedNone is passed true for both of its flags.
                this.SetSelectedNone(true, true);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        #endregion

        #region ItemClickEvent
        //IsChecked_Checked
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TreeViewItem_IsChecked_Checked(object sender, RoutedEventArgs e)
        {
            // Static, so one handler can serve check boxes of any tree; the target tree is
            // recovered from the item's Control reference. Changes raised while the pointer is not
            // over any JwTreeCheckBox, such as states set from code with the pointer elsewhere,
            // are ignored, so mainly user clicks reach OnItemChecked.
            try
            {
                var ischeckBtn = VisualHelper.GetElementUnderMouse<JwTreeCheckBox>();
                if (null == ischeckBtn)
                { return; }
                var btnIsChecked = sender as JwTreeCheckBox;
                if (null == btnIsChecked || null == btnIsChecked.Tag)
                { return; }
                var jwTreeItem = btnIsChecked.Tag as JwTreeViewItemV2;
                if (null == jwTreeItem || null == jwTreeItem.Control || !jwTreeItem.Control.IsAlive)
                {
                    return;
                }
                JwTreeViewV2 control = jwTreeItem.Control.Target as JwTreeViewV2;
                if (null == control)
                {
                    return;
                }
                control.OnItemChecked(control.ControlId, jwTreeItem);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        //IsChecked_Unchecked
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TreeViewItem_IsChecked_Unchecked(object sender, RoutedEventArgs e)
        {
            // Same filtering as the Checked handler, ending in OnItemUnchecked with the owning
            // control's ControlId.
            try
            {
                var ischeckBtn = VisualHelper.GetElementUnderMouse<JwTreeCheckBox>();
                if (null == ischeckBtn)
                { return; }
                var btnIsChecked = sender as JwTreeCheckBox;
                if (null == btnIsChecked || null == btnIsChecked.Tag)
                { return; }
                var jwTreeItem = btnIsChecked.Tag as JwTreeViewItemV2;
                if (null == jwTreeItem || null == jwTreeItem.Control || !jwTreeItem.Control.IsAlive)
                {
                    return;
                }
                JwTreeViewV2 control = jwTreeItem.Control.Target as JwTreeViewV2;
                if (null == control)
                {
                    return;
                }
                control.OnItemUnchecked(control.ControlId, jwTreeItem);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        //IsChecked_Indeterminate
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TreeViewItem_IsChecked_Indeterminate(object sender, RoutedEventArgs e)
        {
            // An indeterminate check box is reported through OnItemUnchecked, the same event as a
            // plain uncheck.
            try
            {
                var ischeckBtn = VisualHelper.GetElementUnderMouse<JwTreeCheckBox>();
                if (null == ischeckBtn)
                { return; }
                var btnIsChecked = sender as JwTreeCheckBox;
                if (null == btnIsChecked || null == btnIsChecked.Tag)
                { return; }
                var jwTreeItem = btnIsChecked.Tag as JwTreeViewItemV2;
                if (null == jwTreeItem || null == jwTreeItem.Control || !jwTreeItem.Control.IsAlive)
                {
                    return;
                }
                JwTreeViewV2 control = jwTreeItem.Control.Target as JwTreeViewV2;
                if (null == control)
                {
                    return;
                }
                control.OnItemUnchecked(control.ControlId, jwTreeItem);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        //CloseButton
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TreeViewItem_CloseBtn_LeftDown(object sender, RoutedEventArgs e)
        {
            // Raises OnItemDeleteRequested on the owning control and removes nothing itself.
            // Unlike the check box handlers it does not look at what is under the mouse.
            try
            {
                var jwTreeCloseBtn = sender as JwTreeCloseButton;
                if (null == jwTreeCloseBtn || null == jwTreeCloseBtn.Tag)
                { return; }
                var jwTreeItem = jwTreeCloseBtn.Tag as JwTreeViewItemV2;
                if (null == jwTreeItem || null == jwTreeItem.Control || !jwTreeItem.Control.IsAlive)
                {
                    return;
                }
                JwTreeViewV2 control = jwTreeItem.Control.Target as JwTreeViewV2;
                if (null == control)
                {
                    return;
                }
                control.OnItemDeleteRequested(control.ControlId, jwTreeItem);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TreeViewItem_ExpandBtn_LeftDown(object sender, RoutedEventArgs e)
        {
            // Reports the expander press through OnItemExpandedChanged and does no expanding
            // itself; BtnExpand_MouseDown skips presses on the toggle button, so this is the only
            // path for them here.
            try
            {
                var treeButton = sender as JwTreeToggleButton;
                if (null == treeButton || null == treeButton.Tag)
                { return; }
                var jwTreeItem = treeButton.Tag as JwTreeViewItemV2;
                if (null == jwTreeItem || null == jwTreeItem.Control || !jwTreeItem.Control.IsAlive)
                {
                    return;
                }
                JwTreeViewV2 control = jwTreeItem.Control.Target as JwTreeViewV2;
                if (null == control)
                {
                    return;
                }
                control.OnItemExpandedChanged(control.ControlId, jwTreeItem);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void jwTreeView_HandleKeyRequested(string text)
        {
            try
            {
                // Typed search text is passed straight to SetDataSearchText, with any failure
                // logged instead of thrown.
                this.SetDataSearchText(text);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        #endregion
        /// <summary>
        /// 选择数
        /// </summary>
        public int SelectedCount
        {
            // Each read recomputes through GetCheckedCount; nothing is cached, so frequent reads
            // repeat the count.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return GetCheckedCount(); }
        }
        /// <summary>
        /// 选择数,包含未知
        /// </summary>
        public int SelectedWithNullCount
        {
            // Counts through GetCheckedTotal, which by its summary also includes items in the
            // unknown (null) state.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return GetCheckedTotal(); }
        }
        /// <summary>
        /// 总数
        /// </summary>
        public int TotalCount
        {
            // Total from CountAll; UpdateAllCheckValue compares SelectedCount with ViewCount, not
            // with this total.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return CountAll(); }
        }
        /// <summary>
        /// 显示数
        /// </summary>
        public int ViewCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return CountCached(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwTreeView_IsSelectedUpdate(object obj)
        {
            try
            {
                // While the search-running flag is set, a batch of check changes is in progress,
                // so these notifications are dropped. The callers in this file follow the batch
                // with QueueRefresh, except SetItemChecked when invoke is false.
                if (GetSearchRunning())
                {
                    return;
                }
                // The recomputation is posted through InvokeHelper.BeginInvoke, so it runs later
                // rather than inside the check change that raised it.
                InvokeHelper.BeginInvoke(this, () =>
                {
                    this.UpdateAllCheckValue();
                }, "JwTreeView_IsSelectedUpdate");
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwTreeView_IsSelectedUpdate", ex);
            }
        }

        /// <summary>
        /// Maps counts to the select-all box's three states. Example: 10 visible rows with 10
        /// checked gives true, 3 checked gives null (indeterminate), and 0 checked or 0 visible
        /// rows gives false. A selected count above the visible count also ends in null, since only
        /// exact equality gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAllCheckValue()
        {
            var viewCount = ViewCount;
            var selectedCount = SelectedCount;
            if (selectedCount == 0 || viewCount == 0)
            {
                SetAllCheck(false);
                return;
            }
            if (selectedCount == viewCount)
            {
                SetAllCheck(true);
                return;
            }
            SetAllCheck(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void QueueRefresh()
        {
            // Runs the recomputation on a pool thread; SetAllCheck then hands the check box write
            // to InvokeHelper.BeginInvokeOnCheck. Several quick calls each queue their own run.
            ThreadHelper.Pool(() => { this.UpdateAllCheckValue(); }, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InvokbrilaViaText()
        {
            ThreadHelper.Pool(() => { this.SetDataSearchText(this.mSearchText); }, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetItemChecked(JwTreeViewItemV2 jwTreeItem, bool value, bool invoke = true)
        {
            try
            {
                // Nullable comparison: an indeterminate (null) item never equals the requested
                // bool, so it is always set. Passing invoke as false lets a caller change many
                // items and call QueueRefresh once at the end.
                if (jwTreeItem.IsChecked == value)
                {
                    return;
                }
                // The flag keeps JwTreeView_IsSelectedUpdate from reacting to this single change;
                // the QueueRefresh below takes its place.
                SetSearchRunning(true);
                SetChecked(jwTreeItem, value);
                SetSearchRunning(false);
                if (invoke)
                {
                    QueueRefresh();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwTreeView_ExpandCollapse(List<JwTreeViewItemV2> node, bool isExp = true)
        {
            try
            {
                // The flag only decides whether Refresh(true, true) rebuilds the rows after
                // Collapse; passing false leaves the rows as they were until a later refresh.
                Collapse(node);
                if (isExp == true)
                {
                    Refresh(true, true);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwTreeView_SelectedCollapse(List<JwTreeViewItemV2> node, bool isChecked = true)
        {
            try
            {
                // Calls Expand; isChecked only controls whether Refresh(true, true) follows.
                Expand(node);
                if (isChecked == true)
                {
                    Refresh(true, true);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ItemScrollIntoView_Last(JwTreeViewItemV2 item)
        {
            try
            {
                // After moving down, scrolls one line further when the item is the last row or the
                // row below it is off screen, so the new selection does not sit flush against the
                // bottom edge. Because IsVisibleItem treats an index past the end as visible, the
                // last-row case needs its own test.
                if (item.GetCurrentIndex() == Items.Count - 1 || !IsVisibleItem(item.GetCurrentIndex() + 1))
                {
                    this.GetScrollViewer().LineDown();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ItemScrollIntoView(JwTreeViewItemV2 item)
        {
            try
            {
                // First brings the item into view if it is not visible at all, then scrolls one
                // more line up when it is the top row or the row above is hidden, leaving a row of
                // context above the selection.
                if (!IsVisibleItem(item.GetCurrentIndex()))
                {
                    this.ScrollIntoView(item);
                }
                if (item.GetCurrentIndex() == 0 || !IsVisibleItem(item.GetCurrentIndex() - 1))
                {
                    this.GetScrollViewer().LineUp();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAllCheck(bool? value)
        {
            try
            {
                // Without a select-all check box there is nothing to update. The assignment itself
                // runs inside the delegate handed to InvokeHelper.BeginInvokeOnCheck rather than
                // directly here.
                if (this.GetSelectAllCheckBox() == null)
                {
                    return;
                }
                InvokeHelper.BeginInvokeOnCheck(this, () =>
                {
                    this.GetSelectAllCheckBox().IsChecked = value;
                }, "SetAllCheck");
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("SetAllCheck", ex);
            }
        }

        /// <summary>
        /// Collects the given keys and all their descendants depth-first, each item followed by its
        /// subtree; reverse links map a parent key to its children's keys. Example: keys [A], where
        /// A links to [B, C] and B to [D], gives [A, B, D, C]. A key missing from the cache is
        /// skipped together with its subtree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwTreeViewItemV2> GetChildItems(ref TreeItemStore cache, ref RelationIndex relation, List<string> keys)
        {
            try
            {
                if (null == keys || keys.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }
                var result = new List<JwTreeViewItemV2>();
                foreach (var key in keys)
                {
                    JwTreeViewItemV2 item;
                    if (cache.TryGetItem(key, out item))
                    {
                        result.Add(item);
                        List<string> keyss;
                        if (relation.TryGetReverseLinks(item.Key, out keyss))
                        {
                            //子级
                            if (null != keyss && keyss.Count > 0)
                            {
                                result.AddRange(GetChildItems(ref cache, ref relation, keyss));
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // An error in a nested call drops only that subtree, while an error at this level
                // discards everything gathered so far and returns an empty list.
                LogRegistry.Control.Error("", ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        #region searchFilter

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwTreeViewItemV2> searchFilter(List<JwTreeViewItemV2> items, string searchText, List<int> level, JwTreeViewSortType sortType)
        {
            try
            {
                // Builds the row list for a search. Items are sorted with sortType, then any item
                // for which SearchCustom returns false is removed; a null SearchCustom keeps
                // everything, because a null result is not equal to false.
                if (null == items || items.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }
                var cache = new TreeItemStore();

                // Unless SortCustom returns a new list, list is the caller's own items list,
                // sorted in place and then shortened by the removals below.
                var list = OrderByEntity(items, sortType);
                var relation = new RelationIndex();//用于存储父子关系
                var removeList = new List<JwTreeViewItemV2>();
                foreach (var item in list)
                {
                    if (SearchCustom?.Invoke(item) == false)
                    {
                        removeList.Add(item);
                        continue;
                    }
                    string key = item.Key;
                    string parent = item.Parent;
                    // The links and the key cache hold kept items only, so walks up or down the
                    // tree stop at any item SearchCustom removed, though that item's children may
                    // still match on their own.
                    relation.AddLink(parent, key);
                    //缓存 以供后面的复合查找
                    cache[key] = item;
                }
                foreach (var item in removeList)
                {
                    list.Remove(item);
                }


                var search = string.Empty;
                if (!string.IsNullOrEmpty(searchText))
                {
                    // Normalises the search text: trimmed, each '*' replaced by ".*", then
                    // lower-cased, so "  Ab*C " becomes "ab.*c". MatchesSearchText receives this
                    // form.
                    search = searchText.Trim().Replace("*", ".*").ToLower();
                }
                if (string.IsNullOrEmpty(search))
                {
                    // With no search text the sorted, filtered list is returned directly, without
                    // the checked, expanded and HasItemns reset that search results get.
                    return list;
                }

                // A null or empty level list means every level can match; otherwise only items
                // whose Level is listed are tested.
                var levels = new List<int>();
                if (null != level)
                { levels.AddRange(level); }
                //全匹配 去重
                var allmatch = new Dictionary<string, JwTreeViewItemV2>();
                // Keys put in as ancestors of a match are checked again, as their own descendants may not be in yet.
                var ancestors = new HashSet<string>();
                foreach (var item in list)
                {
                    // Items already collected are skipped unless they got in only as an ancestor,
                    // because an ancestor may match itself and then still needs its own
                    // descendants added. Items added as descendants are skipped since their
                    // subtree is already in.
                    if (allmatch.ContainsKey(item.Key) && !ancestors.Contains(item.Key))
                    { continue; }
                    if (levels.Count > 0 && !levels.Contains(item.Level))
                    { continue; }

                    if (MatchesSearchText(search, item))
                    {
                        allmatch[item.Key] = item;
                        if (levels.Count == 0 || levels.Contains(item.Level))
                        {
                            //父级
                            var parentKey = item.Parent;
                            // Walks up through Parent keys, adding every ancestor found in the
                            // cache whatever its level, and stops at an empty Parent or the first
                            // key missing from the cache.
                            while (!string.IsNullOrEmpty(parentKey))
                            {
                                JwTreeViewItemV2 parent;
                                if (!cache.TryGetItem(parentKey, out parent))
                                { break; }
                                allmatch[parent.Key] = parent;
                                ancestors.Add(parent.Key);
                                parentKey = parent.Parent;
                            }
                        }

                        //子级
                        var cs = new List<string>();
                        cs.Add(item.Key);
                        // The match and its whole subtree are added, except that with a level
                        // filter set, descendants at a listed level are left out and come in only
                        // if they match on their own. Example: with levels [2], a level-2 match
                        // brings in its level-3 and deeper rows but not a level-2 descendant.
                        foreach (var c in GetChildItems(ref cache, ref relation, cs))
                        {
                            if (levels.Count > 0 && levels.Contains(c.Level))
                            {
                            }
                            else
                            {
                                allmatch[c.Key] = c;
                            }
                        }

                    }
                }
                //复合依赖查询
                if (allmatch.Count == 0)
                {
                    // No matches gives an empty list.
                    return new List<JwTreeViewItemV2>();
                }
                else
                {
                    // Results are sorted with the mSortType field, not the sortType argument.
                    var result = OrderByEntity(allmatch.Values.ToList(), mSortType);
                    //重建关系
                    relation.ClearAll();
                    foreach (var item in result)
                    {
                        var key = item.Key;
                        var parent = item.Parent;
                        relation.AddLink(parent, key);
                    }
                    //找儿子
                    foreach (var item in result)
                    {
                        var key = item.Key;
                        // Every result item is unchecked and collapsed. These objects come from
                        // the input list, so the reset shows wherever else they are used.
                        item.IsChecked = false;
                        item.IsExpanded = false;
                        List<string> keys;
                        if (relation.TryGetReverseLinks(key, out keys) && null != keys && keys.Count > 0)
                        {
                            item.HasItemns = true;
                        }
                        else
                        {
                            item.HasItemns = false;
                        }
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
                return new List<JwTreeViewItemV2>();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsVisibleItem(int index)
        {
            // An index outside Items counts as visible, so callers test the first and last rows
            // separately. When no container exists yet, layout is forced up to three times so a
            // virtualized row can be generated; still none means not visible.
            if (index >= Items.Count || index < 0)
            {
                return true;
            }
            var element = this.ItemContainerGenerator.ContainerFromItem(Items[index]);
            for (int i = 0; null == element && i < 3; i++)
            {
                UpdateLayout();
                element = this.ItemContainerGenerator.ContainerFromItem(Items[index]);
            }
            if (null == element)
            {
                return false;
            }
            // The cast relies on the container being a FrameworkElement, as a ListBoxItem is.
            return IsFrameworkElementInBounds((FrameworkElement)element, this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsFrameworkElementInBounds(FrameworkElement element, FrameworkElement Container)
        {
            try
            {
                // A row counts as in view when its top-left or its bottom-right corner lies inside
                // the container's rectangle, so partly shown rows count. Example: in a container
                // 200 high, a row at y 190 that is 20 high has its top-left at (0, 190) inside, so
                // it is visible. Hidden elements give false.
                if (!element.IsVisible)
                {
                    return false;
                }

                Rect elementBounds = element
                                      .TransformToAncestor(Container)
                                      .TransformBounds(new Rect(0.0, 0.0, element.ActualWidth, element.ActualHeight));
                Rect containerBounds = new Rect(0.0, 0.0, Container.ActualWidth, Container.ActualHeight);

                return containerBounds.Contains(elementBounds.TopLeft)
                    || containerBounds.Contains(elementBounds.BottomRight);
            }
            catch (Exception ex)
            {
                // Failures such as the element not being a descendant of the container are logged
                // and treated as not visible.
                LogRegistry.Control.Error("", ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwTreeViewItemV2> OrderByEntity(List<JwTreeViewItemV2> item, JwTreeViewSortType sortType)
        {
            // Null or empty input is returned as given. A SortCustom delegate replaces every
            // built-in order and sortType is then ignored. Built-in orders sort in place with
            // List.Sort, which is not stable, so items with equal keys, such as rows on the same
            // Level under None, may change relative order.
            if (null == item || item.Count == 0)
            {
                return item;
            }
            if (SortCustom != null)
            {
                return SortCustom(item);
            }

            switch (sortType)
            {
                // None still sorts by Level, ascending.
                case JwTreeViewSortType.None: item.Sort((x, y) =>
                    {
                        return x.Level.CompareTo(y.Level);
                    });
                    return item;
                case JwTreeViewSortType.TextAsc:
                    item.Sort((x, y) =>
                    {
                        // string.CompareTo compares using the current culture.
                        return x.Value.CompareTo(y.Value);
                    });
                    return item;
                case JwTreeViewSortType.TextDesc:
                    item.Sort((x, y) =>
                    {
                        return y.Value.CompareTo(x.Value);
                    });
                    return item;
                case JwTreeViewSortType.PinyinAsc:
                    item.Sort((x, y) =>
                    {
                        // Pinyin strings with "_" separators are recomputed on every comparison,
                        // so a sort converts each value many times.
                        return PinyinHelper.GetPinyin(x.Value, "_").CompareTo(PinyinHelper.GetPinyin(y.Value, "_"));
                    });
                    return item;
                case JwTreeViewSortType.PinyinDesc:
                    item.Sort((x, y) =>
                    {
                        return PinyinHelper.GetPinyin(y.Value, "_").CompareTo(PinyinHelper.GetPinyin(x.Value, "_"));
                    });
                    return item;
                case JwTreeViewSortType.LengthAsc:
                    item.Sort((x, y) =>
                    {
                        // Length orders count characters only, with no tie-break on equal lengths.
                        return x.Value.Length.CompareTo(y.Value.Length);
                    });
                    return item;
                case JwTreeViewSortType.LengthDesc:
                    item.Sort((x, y) =>
                    {
                        return y.Value.Length.CompareTo(x.Value.Length);
                    });
                    return item;
                // Any other sortType value leaves the list in its current order.
                default: return item;

            }
        }
        #endregion
    }
}
