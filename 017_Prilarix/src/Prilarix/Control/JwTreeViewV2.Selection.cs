/*
 * Holds the public selection and query members of the tree list, plus private helpers that rebuild
 * the bound item list, raise the count events and tear the control down. The public events and
 * delegate properties only forward to private fields that other code invokes. Each selection
 * change runs inside a SetSearchRunning(true)/(false) pair, then calls Refresh(true, false) and
 * QueueRefresh in that order. DeferCleanup sets the refresh-pending flag and queues
 * ReleaseResources on the dispatcher, which detaches handlers and drops the cached child controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using Prilarix.Common;
using ListBox = System.Windows.Controls.ListBox;

namespace Prilarix.Control
{
    public partial class JwTreeViewV2 : ListBox
    {
        #region Public Property

        /// <summary>
        /// Each accessor in this region reads or writes a private field whose name differs from the
        /// public one; for example, subscribing to TotalCountChanged adds to levelChanged and
        /// SelectedCountChanged adds to rangeSelected, so trace raises by the field name.
        /// </summary>
        public Func<KeyValueUnionItem, bool> Deleting { get { return deletingFilter; } set { deletingFilter = value; } }
        public event Action<KeyValueUnionItem> Deleted { add { deletedCallback += value; } remove { deletedCallback -= value; } }
        public event Action SelectedChanged { add { refreshAction += value; } remove { refreshAction -= value; } }
        public event Action<int, int> SelectedCountChanged { add { rangeSelected += value; } remove { rangeSelected -= value; } }
        public event Action<Dictionary<int, List<string>>> SelectedKeysChanged { add { resultsLoaded += value; } remove { resultsLoaded -= value; } }
        public event Action<int> TotalCountChanged { add { levelChanged += value; } remove { levelChanged -= value; } }
        public event Action<int> ViewCountChanged { add { indexChanged += value; } remove { indexChanged -= value; } }
        public Func<List<JwTreeViewItemV2>, List<JwTreeViewItemV2>> SortCustom { get { return sortCustomFunc; } set { sortCustomFunc = value; } }
        public Func<string, JwTreeViewItemV2, bool> TextSearchCustom { get { return matchesSearch; } set { matchesSearch = value; } }
        public Func<JwTreeViewItemV2, bool> SearchCustom { get { return canSelect; } set { canSelect = value; } }
        public Func<string, JwTreeViewSortType, List<JwTreeViewItemV2>> DataRefreshCustom { get { return dataRefreshCustomFunc; } set { dataRefreshCustomFunc = value; } }
        public event Action FilterCompleted { add { filterCompletedHandlers += value; } remove { filterCompletedHandlers -= value; } }

        #endregion | Public Property |

        #region Public Method

        /// <summary>
        /// Marks the given keys through SetCheckedKeys, then redraws and queues the follow-up
        /// refresh. Any exception is logged and swallowed, so the caller gets no sign of failure.
        /// </summary>
        public void SetSelectedKeys(params string[] aKeyList)
        {
            try
            {
                SetSearchRunning(true);
                SetCheckedKeys(aKeyList);
                SetSearchRunning(false);
                Refresh(true, false);
                QueueRefresh();
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(35088), ex);
            }
        }

        /// <summary>
        /// Mirror of SetSelectedKeys that uses SetUncheckedKeys; it refreshes in the same order and
        /// logs failures the same way.
        /// </summary>
        public void RemoveSelectedKeys(params string[] aKeyList)
        {
            try
            {
                SetSearchRunning(true);
                SetUncheckedKeys(aKeyList);
                SetSearchRunning(false);
                Refresh(true, false);
                QueueRefresh();
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(35122), ex);
            }
        }

        /// <summary>
        /// Both flags default to true; passing false skips the redraw or the queued refresh, so
        /// several changes can be made before a single refresh.
        /// </summary>
        public void SetSelectedNone(bool aRefresh = true, bool aUpdateSelectCount = true)
        {
            try
            {
                SetSearchRunning(true);
                ResetCache();
                SetSearchRunning(false);

                if (aRefresh)
                {
                    Refresh(true, false);
                }
                if (aUpdateSelectCount)
                {
                    QueueRefresh();
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(35162), ex);
            }
        }

        /// <summary>
        /// Answers from the cache lookup only.
        /// </summary>
        public bool IsExists(string aKey)
        {
            return IsCached(aKey);
        }

        /// <summary>
        /// 判断是否为空
        /// </summary>
        public bool IsEmpty()
        {
            return CountAll() == 0;
        }

        /// <summary>
        /// 判断判断过滤后的数据是否为空
        /// </summary>
        public bool IsViewEmpty()
        {
            // Differs from IsEmpty only in using CountCached instead of CountAll, so the two can
            // disagree.
            return CountCached() == 0;
        }

        #endregion

        #region Private Method

        #region Misc

        private bool IsRefreshPending()
        {
            return refreshPending;
        }

        private void SetRefreshPending(bool value)
        {
            refreshPending = value;
        }

        private void DeferCleanup()
        {
            SetRefreshPending(true);
            // ApplicationIdle priority runs ReleaseResources only after the dispatcher has drained
            // input, render and normal-priority work, so pending layout and handlers still see the
            // controls before they are detached.
            Dispatcher.BeginInvoke(new Action(ReleaseResources), DispatcherPriority.ApplicationIdle);
        }

        private void ClearItemsSource()
        {
            base.ItemsSource = null;
        }
        
        private void RefreshItemsSource()
        {
            SetSearchRunning(true);

            if (items == null)
            {
                base.ItemsSource = null;
            }
            else
            {                
                // A fresh copy is assigned because setting ItemsSource to the same reference is no
                // change for the dependency property and would not regenerate the rows; the copy
                // also keeps later edits to items out of the view until the next call.
                base.ItemsSource = new List<JwTreeViewItemV2>(items);
            }

            SetSearchRunning(false);
        }

        /// <summary>
        /// Same as RefreshItemsSource but without the SetSearchRunning pair around it.
        /// </summary>
        private void ApplyItemsSource()
        {
            if (items == null)
            {
                base.ItemsSource = null;
            }
            else
            {
                base.ItemsSource = new List<JwTreeViewItemV2>(items);                
            }
        }

        private void AppendEmptyEntry()
        {
            QueueRefresh();
            GetDelayAction().Add(null);
        }

        private void RaiseCountsChangedAsync()
        {
            QueueRefresh();

            // The counts are captured now, so handlers receive the values from the time of the
            // call even if they change before the queued delegate runs.
            var oTotalCount = TotalCount;
            var oViewCount = ViewCount;

            InvokeHelper.BeginInvoke(this, () =>
            {
                levelChanged?.Invoke(oTotalCount);
                indexChanged?.Invoke(oViewCount);
            }, Strings.StringTable.GetText(33670));
        }

        /// <summary>
        /// Only clears the search box text; no scroll state is touched here.
        /// </summary>
        private void ResetScrolling()
        {
            GetSearchBox().ClearSearchText();
        }

        #endregion

        #region Event

        private void ReleaseResources()
        {
            try
            {
                // Unsubscribes the handlers that are attached elsewhere, so the released control
                // keeps no references to them.
                SelectedChanged -= SelectFirstItem;
                PreviewKeyDown -= JwTreeView_PreviewKeyDown;
                PreviewMouseDoubleClick -= BtnExpand_MouseDown;

                Items.Clear();

                // Each cached child is unhooked before its reference is set to null; the null
                // checks let this run when the child was never found or was already released.
                if (GetScrollViewer() != null)
                {
                    GetScrollViewer().PreviewMouseWheel -= OnMouseWheel;
                    SetScrollViewer(null);
                }

                if (GetSearchBox() != null)
                {
                    SetSearchBox(null);
                }

                if (GetSelectAllCheckBox() != null)
                {
                    GetSelectAllCheckBox().Checked -= btnSetSelectedAll_Click;
                    GetSelectAllCheckBox().Unchecked -= btnSetSelectedNone_Click;
                    SetSelectAllCheckBox(null);
                }

                // The null-conditional call allows for a missing delay action; stopping it keeps
                // queued work from running against the cleared control.
                GetDelayAction()?.Stop();
                GetAutoIndex().ResetIndex();
            }
            catch (Exception ex)
            {
                // Failures are logged, and every step after the one that threw is skipped.
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(16034), ex);
            }
        }

        #endregion

        #endregion
    }
}
