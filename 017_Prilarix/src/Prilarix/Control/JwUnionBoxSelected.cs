/*
 * A list box that keeps its own collection of JwUnionBoxData items, filters them by name through a
 * search box from its template, and removes an item when an Image carrying that item in its Tag is
 * clicked. Items enter only through AddItem, AddAll and ClearAllItems, which keep DataSum (the
 * ItemsSource) and idCache (keyed by Id, so duplicate Ids are skipped) in step. Every change to
 * DataSum recalculates DataEmptyTipVisibility and TotalCount, and a click removal also calls
 * DeleteItemEvent. Search works only after OnApplyTemplate has wired the template's search box.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Prilarix.Common;
using Logging;

namespace Prilarix.Control
{
    /// <summary>
    /// 联合框选中
    /// </summary>
    public class JwUnionBoxSelected : ListBox
    {
        /// <summary>
        /// <see cref="Title"/>
        /// </summary>
        public static readonly DependencyProperty TitleProperty;

        /// <summary>
        /// <see cref="TitleControl"/>
        /// </summary>
        public static readonly DependencyProperty TitleControlProperty;

        /// <summary>
        /// <see cref="SearchWatermark"/>
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty;

        /// <summary>
        /// <see cref="ShowSearchLogo"/>
        /// </summary>
        public static readonly DependencyProperty ShowSearchLogoProperty;

        /// <summary> <see cref="ShowSearch"/> </summary>
        public static readonly DependencyProperty ShowSearchProperty;

        /// <summary> <see cref="CountTitle"/> </summary>
        public static readonly DependencyProperty CountTitleProperty;

        /// <summary> <see cref="DataEmptyTipVisibility"/> </summary>
        internal static readonly DependencyProperty DataEmptyTipVisibilityProperty;

        /// <summary>
        /// <see cref="TotalCount"/>
        /// </summary>
        public static readonly DependencyProperty TotalCountProperty;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>
        /// 标题控件
        /// </summary>
        public FrameworkElement TitleControl
        {
            get => (FrameworkElement)GetValue(TitleControlProperty);
            set => SetValue(TitleControlProperty, value);
        }

        /// <summary>
        /// 搜索水印文本
        /// </summary>
        public string SearchWatermark
        {
            get => (string)GetValue(SearchWatermarkProperty);
            set => SetValue(SearchWatermarkProperty, value);
        }

        /// <summary>
        /// 搜索放大镜
        /// </summary>
        public bool ShowSearchLogo
        {
            get => (bool)GetValue(ShowSearchLogoProperty);
            set => SetValue(ShowSearchLogoProperty, value);
        }

        /// <summary>
        /// 是否显示搜索
        /// </summary>
        public bool ShowSearch
        {
            get => (bool)GetValue(ShowSearchProperty);
            set => SetValue(ShowSearchProperty, value);
        }

        /// <summary>
        /// 数量标题
        /// </summary>
        public string CountTitle
        {
            get => (string)GetValue(CountTitleProperty);
            set => SetValue(CountTitleProperty, value);
        }

        /// <summary>
        /// 数据为空时提示
        /// </summary>
        internal Visibility DataEmptyTipVisibility
        {
            get => (Visibility)GetValue(DataEmptyTipVisibilityProperty);
            set => SetValue(DataEmptyTipVisibilityProperty, value);
        }

        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalCount
        {
            get => (int)GetValue(TotalCountProperty);
            set => SetValue(TotalCountProperty, value);
        }

        /// <summary> 搜索框 </summary>
        private JwTextBoxSearch SearchTextBox { get; set; }

        /// <summary> 搜索关键字 </summary>
        private string Keywords { get; set; }

        /// <summary> 数据源 </summary>
        private readonly ObservableCollection<JwUnionBoxData> DataSum = new ObservableCollection<JwUnionBoxData>();

        /// <summary> id缓存 </summary>
        private readonly ConcurrentDictionary<string, JwUnionBoxData> idCache = new ConcurrentDictionary<string, JwUnionBoxData>();

        /// <summary>
        /// Registers the dependency properties with their defaults: search hidden, magnifier shown,
        /// count zero and the empty tip collapsed.
        /// </summary>
        static JwUnionBoxSelected()
        {
            TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(JwUnionBoxSelected), new PropertyMetadata(string.Empty));
            TitleControlProperty = DependencyProperty.Register(nameof(TitleControl), typeof(FrameworkElement), typeof(JwUnionBoxSelected), new PropertyMetadata(default(FrameworkElement)));
            SearchWatermarkProperty = DependencyProperty.Register(nameof(SearchWatermark), typeof(string), typeof(JwUnionBoxSelected), new PropertyMetadata("搜索"));
            ShowSearchLogoProperty = DependencyProperty.Register(nameof(ShowSearchLogo), typeof(bool), typeof(JwUnionBoxSelected), new PropertyMetadata(ValueBoxes.True));
            ShowSearchProperty = DependencyProperty.Register(nameof(ShowSearch), typeof(bool), typeof(JwUnionBoxSelected), new PropertyMetadata(ValueBoxes.False));
            CountTitleProperty = DependencyProperty.Register(nameof(CountTitle), typeof(string), typeof(JwUnionBoxSelected), new PropertyMetadata("统计："));
            DataEmptyTipVisibilityProperty = DependencyProperty.Register(nameof(DataEmptyTipVisibility), typeof(Visibility), typeof(JwUnionBoxSelected), new PropertyMetadata(System.Windows.Visibility.Collapsed));
            TotalCountProperty = DependencyProperty.Register(nameof(TotalCount), typeof(int), typeof(JwUnionBoxSelected), new PropertyMetadata(ValueBoxes.Int0));
            // Makes the control use a style keyed to its own type rather than the ListBox style,
            // and that template is where OnApplyTemplate finds the search box.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwUnionBoxSelected), new FrameworkPropertyMetadata(typeof(JwUnionBoxSelected)));
        }

        /// <inheritdoc/>
        public JwUnionBoxSelected()
        {
            // Instance handler for mouse-down events bubbling up from Images inside this control;
            // Remove_OnMouseDown filters by the Tag holding a JwUnionBoxData.
            AddHandler(MouseDownEvent, new RoutedEventHandler(Remove_OnMouseDown), true);
            // The control shows DataSum, so items are meant to be changed through the internal
            // methods below rather than through Items.
            ItemsSource = DataSum;
            // Subscribed after ItemsSource is set, so Items already reflects DataSum when the
            // handler runs.
            DataSum.CollectionChanged += DataSum_CollectionChanged;
        }

        /// <summary>
        /// 数量发送变化时 <br/>
        /// </summary>
        private void DataSum_CollectionChanged(object b, NotifyCollectionChangedEventArgs c)
        {
            try
            {
                // Items is the filtered view, so the empty tip also shows when a search hides
                // every item, while TotalCount below still counts all of DataSum.
                _ = this.Items == null || this.Items.Count == 0
                    ? DataEmptyTipVisibility = Visibility.Visible
                    : DataEmptyTipVisibility = Visibility.Collapsed;
                ChangedTotalCount();
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(nameof(DataSum_CollectionChanged), e);
            }
        }

        /// <summary>
        /// 删除按钮点击 <br/>
        /// </summary>
        private void Remove_OnMouseDown(object b, RoutedEventArgs c)
        {
            try
            {
                // The handler is registered with handledEventsToo, so it still sees clicks that
                // the list items have already handled. Clicks on anything other than an Image
                // whose Tag is set are ignored.
                if (c.OriginalSource is not Image image || image.Tag == null) return;
                if (image.Tag is not JwUnionBoxData itemData) return;
                // The cache entry is dropped only if the item was really in DataSum. A null Id is
                // skipped because ConcurrentDictionary rejects null keys.
                if (DataSum.Remove(itemData) && itemData.Id != null) idCache.TryRemove(itemData.Id, out _);
                // A successful Remove has already updated the count through CollectionChanged, so
                // this repeats that work.
                ChangedTotalCount();
                // The callback fires even when the item was not found in DataSum.
                DeleteItemEvent?.Invoke(this, itemData);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(nameof(Remove_OnMouseDown), e);
            }
        }

        #region 自适应

        /// <summary>
        /// 模板应用 <br/>
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must supply a JwTextBoxSearch named SearchTextBox, because the next
            // line dereferences it without a null check.
            SearchTextBox = this.GetTemplateChild(nameof(SearchTextBox)) as JwTextBoxSearch;
            SearchTextBox!.SearchEvent = Search;
            // Items may have been added before the template was applied, so the empty tip is
            // evaluated again here.
            if (this.Items == null || this.Items.Count == 0)
                DataEmptyTipVisibility = Visibility.Visible;
            else
                DataEmptyTipVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 搜索
        /// </summary>
        private void Search(string b)
        {
            // The keyword is stored for Filter_OnFilter. An input of "  ab " is stored as "ab",
            // and an all-space input becomes empty, which lets every item through.
            Keywords = b.Trim();
            // The default view is the same view that Items wraps, so filtering it changes both
            // what the list shows and Items.Count.
            var view = (CollectionView)CollectionViewSource.GetDefaultView(ItemsSource);
            view.Filter = Filter_OnFilter;
            // Refresh re-runs the filter for every item, because changing only Keywords would not
            // trigger this.
            view.Refresh();
        }

        /// <summary>
        /// 过滤 <br/>
        /// </summary>
        private bool Filter_OnFilter(object b)
        {
            // With no keyword, every item passes.
            if (string.IsNullOrEmpty(Keywords)) return true;
            // Both sides are lowered with the current culture, so the match ignores case. For the
            // keyword "Ab", a Name of "CAB" passes but "A-B" does not.
            var k = Keywords.ToLower();

            // Objects that are not JwUnionBoxData are hidden while a keyword is set.
            if (b is not JwUnionBoxData unionBoxData) return false;
            // Name is turned into text with ToString, so the match is done on its string form. A
            // null Name never matches.
            if (unionBoxData.Name != null && unionBoxData.Name.ToString().ToLower().Contains(k))
                return true;

            return false;
        }
        #endregion

        /// <summary>
        /// 变更总数量
        /// </summary>
        private void ChangedTotalCount()
        {
            try
            {
                // The count comes from the unfiltered DataSum. With five items and a filter
                // matching two, TotalCount stays 5.
                var dc = DataSum;
                if (dc == null || dc.Count == 0)
                    TotalCount = 0;
                else
                    TotalCount = DataSum.Count;
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(nameof(ChangedTotalCount), e);
            }
        }

        #region 外部接口
        /// <summary> 需要删除item时回调 </summary>
        internal Action<JwUnionBoxSelected, JwUnionBoxData> DeleteItemEvent { get; set; }

        /// <summary>
        /// 添加
        /// </summary>
        internal void AddItem(JwUnionBoxData item)
        {
            // Items whose Id is already cached are silently skipped. item.Id must not be null,
            // because ContainsKey throws on a null key.
            if (idCache.ContainsKey(item.Id)) return;
            DataSum.Add(item);
            // The item is cached only after it is added, so the cache holds exactly the Ids
            // present in DataSum.
            idCache[item.Id] = item;
        }

        /// <summary>
        /// 批量增加 <br/>
        /// </summary>
        internal void AddAll(List<JwUnionBoxData> datas)
        {
            // Replaces the current contents rather than appending to them. If the list repeats an
            // Id, only the first item with that Id is kept.
            ClearAllItems();
            foreach (var d in datas)
            {
                AddItem(d);
            }
        }

        /// <summary>
        /// 清空 <br/>
        /// </summary>
        internal void ClearAllItems()
        {
            // Clear raises a single Reset notification, which recalculates the empty tip and
            // TotalCount.
            DataSum.Clear();
            // The cache is cleared along with DataSum so that earlier Ids can be added again.
            idCache.Clear();
        }
        #endregion
    }
}
