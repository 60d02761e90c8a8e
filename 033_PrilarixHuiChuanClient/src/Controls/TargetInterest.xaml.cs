/*
 * Lets the user choose interest categories for targeting. A mode selector hides or shows a
 * hierarchical selection list. The list is filled from the Material_Interest table each time the
 * shared condition-changed event reports a new id. Loading queries the rows, links each item to
 * its children and hands the result to the list, and GetValue returns the chosen ids, or none when
 * the mode is not specified.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using QuaveNor;
using Prilarix.HuiChuan.Helper;
using Prilarix.Data;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Login;
using QuaveNor.Lanmenia;
using Column = Prilarix.Data.V3.Column;
using DataRow = Prilarix.Data.V3.DataReaderItem;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// TargetInterest.xaml 的交互逻辑
    /// </summary>
    public partial class TargetInterest : UserControl, IEditor
    {
        public TargetInterest()
        {
            InitializeComponent();

            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            // Loaded removes the handler and then adds it again, so a control that is unloaded and
            // loaded again is subscribed once, not twice.
            this.Loaded += (s, e) =>
            {
                TargetEvent.ConditionChangedEvent -= TargetEvent_ConditionChangedEvent;
                TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            };
            // Detaching on unload stops the shared event from refreshing this control while it is
            // out of the visual tree.
            this.Unloaded += (s, e) => TargetEvent.ConditionChangedEvent -= TargetEvent_ConditionChangedEvent;
            MyGroupBox.SelectionChanged += MyGroupBox_SelectionChanged;
        }

        /// <summary>
        /// Only the Popularity mode (not specified) collapses the selection list and every other
        /// mode shows it. Items are hidden here but not cleared.
        /// </summary>
        void MyGroupBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int key = this.MyGroupBox.GetSelectedKey<int>();
            if (key == (int)TargetMode.Popularity)       //不指定
            {
                this.MyUnionSelectListTwo.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.MyUnionSelectListTwo.Visibility = Visibility.Visible;
            }
        }

        #region 根据传入的筛选条件，搜索结果
        /// <summary>
        /// Id from the last condition change; GetDBIndex turns it into the database index used by
        /// the interest query.
        /// </summary>
        long TargetId { get; set; }

        /// <summary>
        /// Builds a flat list of interest items from the database picked by id, then links the
        /// hierarchy: each item's Children gets the Ids of every item whose Parent equals its Id.
        /// For example, rows (1, parent 0), (7, parent 1) and (9, parent 1) give item 1 Children
        /// [7, 9], and items 7 and 9 get empty lists. The linking pass compares every pair, so its
        /// cost grows with the square of the row count.
        /// </summary>
        private List<UnionSelectItem> GetMenuItemList(long id)
        {
            List<UnionSelectItem> list = new List<UnionSelectItem>();

            Column[] columns = new Column[]
            {
                FeedHuiChuan.Material_Interest.Id,
                FeedHuiChuan.Material_Interest.Level,
                FeedHuiChuan.Material_Interest.Name,
                FeedHuiChuan.Material_Interest.ParentId,
            };
            foreach (DataRow item in FeedHuiChuan.Material_Interest.Select(DBKeyHelper.GetDBIndex(id), columns, null, null, null).ExecuteDataRows())
            {
                UnionSelectItem union = new UnionSelectItem();
                union.Id = MyConvert.ToInt(item[FeedHuiChuan.Material_Interest.Id], 0);
                union.Level = MyConvert.ToInt(item[FeedHuiChuan.Material_Interest.Level], 0);
                union.Name = item[FeedHuiChuan.Material_Interest.Name].ToString();
                union.Parent = MyConvert.ToInt(item[FeedHuiChuan.Material_Interest.ParentId], 0);

                list.Add(union);
            }

            foreach (UnionSelectItem item in list)
            {
                var parents = list.FindAll(c => { return c.Parent == item.Id; });
                if (parents != null)
                {
                    item.Children = new List<long>();
                    foreach (var child in parents)
                    {
                        item.Children.Add(child.Id);
                        child.Parent = item.Id;
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 条件改变事件的处理，重新读取数据，展示对应群
        /// </summary>
        void TargetEvent_ConditionChangedEvent(long duId, QuaveNor.Feed.Lanmenia.EOptTarget arg2, QuaveNor.Feed.Lanmenia.EObjectiveType arg3)
        {
            // Only duId is kept, and it alone decides which rows are loaded.
            this.TargetId = duId;

            //加载数据
            var list = GetMenuItemList(TargetId);
            this.MyUnionSelectListTwo.InitDataSource(list, 0);
        }
        #endregion

        public Result GetValue()
        {
            // No interest ids are returned when "Not specified" is chosen and the list is hidden.
            int[] selects = this.MyGroupBox.GetSelectedKey<int>() == (int)TargetMode.Popularity
                ? new int[0]
                : this.MyUnionSelectListTwo.GetSelectedInt().ToArray();
            // The result is always Success. An empty array means nothing was chosen, not an error.
            return new Result
            {
                State = ResultState.Success,
                Data = selects
            };
        }

        public void SetValue(object data)
        {
        }
    }
}
