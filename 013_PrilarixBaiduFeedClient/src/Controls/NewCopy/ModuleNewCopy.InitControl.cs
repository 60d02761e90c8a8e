/*
 * Builds and drives a tree grid of plan, group and idea rows for copying from a source account to
 * a target account, and checks new names against the target account's database. SetAccount and
 * SetPlans must run before InitControl and GetPlanReaderByPlans, because they supply the account
 * ids that pick the database and the plan ids that seed the rows. Every loaded row is kept in
 * allCopyItems, while the grid shows only top-level rows plus the descendants of expanded rows. A
 * row's parent is found through the third underscore-separated segment of its ParentKey. Header
 * check boxes cascade selection down and tri-state upward, and GetValue starts the background
 * upload that performs the copy.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using MyConvert = Prilarix.Common.MyConvert;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    /// <summary>
    /// Interaction logic for ModuleNewCopy.xaml
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Looks up plans in the target account's database whose name equals aNewValue, joining
        /// Plan to PlanList on PlanId. No match gives Success; a match gives Warn or Fail,
        /// depending on how its subject compares with the cached row picked below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidPlanName(string aNewValue, NewCopyDataItem dataItem)
        {
            var task = BaiduFeed.Plan.Select(
                 BaiduFeed.Plan.PlanId,
                 BaiduFeed.Plan.Subject,
                 BaiduFeed.PlanList.PlanName
            );
            task.InnerJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.Plan.PlanId, BaiduFeed.PlanList.PlanId));

            task.WhereBuilder = BaiduFeed.PlanList.PlanName == aNewValue;
            DataReader dr = task.ExecuteDataReader(DBKeyHelper.GetDBIndex(mTargetAccountId));
            if (dr.Count > 0)
            {
                // Find returns the first cached row for which the predicate is true, that is, the
                // first row whose subject differs from the item's target subject (0 when that does
                // not parse). For target subject 3 and cached subjects 3 then 5, the row with 5 is
                // picked.
                var drs = this.XBOHmKDcOIN.Read().Find((brItem) =>
                {
                    if ((int)brItem[BaiduFeed.Plan.Subject] == MyConvert.ToInt(dataItem.TargetSubjectId, 0))
                    {
                        return false;
                    }
                    return true;
                });
                // Compares the first matching plan's subject with the subject of the first cached
                // plan row whose subject is not the target subject (0 when there is none). Equal
                // subjects mark a Warn, different subjects mark a Fail.
                if (MyConvert.ToInt(dr.Read().First()[BaiduFeed.Plan.Subject],0) == (drs.Data == null ? 0 : MyConvert.ToInt(drs[BaiduFeed.Plan.Subject], 0)))
                {
                    dataItem.MatchStatus = ENewCopyMatchStatus.Warn;
                    dataItem.MatchStatusToolTip = "计划名已存在";
                }
                else
                {
                    dataItem.MatchStatus = ENewCopyMatchStatus.Fail;
                    dataItem.MatchStatusToolTip = "计划名已存在，且同账户下存在相同对象";
                }
            }
            else
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                dataItem.MatchStatusToolTip = "匹配成功";
            }
        }
        /// <summary>
        /// A group name only clashes inside the target plan named by the parent row. The query
        /// therefore joins Group, GroupList, Plan and PlanList, and filters on both the group name
        /// and that plan row's target value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidGroupName(string aNewValue, NewCopyDataItem dataItem)
        {

            // ParentKey is split on '_' and its third segment is read as the parent plan id, with
            // 0 when it does not parse. For a key like "a_b_123" the id is 123, which is then
            // matched against an item Key of "123".
            string[] ParentKeyarr = dataItem.ParentKey.Split('_');
            long plansId = MyConvert.ToLong(ParentKeyarr[2], 0);


            var planitem = allCopyItems.Find((_item) =>
            {
                return _item.Key == plansId.ToString();
            });

            var task = BaiduFeed.Group.Select(
                 BaiduFeed.GroupList.GroupId,
                 BaiduFeed.GroupList.PlanId,
                 BaiduFeed.Plan.PlanId,
                 BaiduFeed.Plan.Subject,
                 BaiduFeed.PlanList.PlanName
                );
            task.InnerJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.Group.GroupId, BaiduFeed.GroupList.GroupId));
            task.InnerJoin(BaiduFeed.Plan, new ColumnPair(BaiduFeed.GroupList.PlanId, BaiduFeed.Plan.PlanId));
            task.InnerJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.Plan.PlanId, BaiduFeed.PlanList.PlanId));

            task.WhereBuilder = (BaiduFeed.GroupList.GroupName == aNewValue);
            // The parent plan row's target value, turned into a string, is the plan name the group
            // will sit under in the target account.
            task.WhereBuilder.And(BaiduFeed.PlanList.PlanName == planitem.TargetValue.Value.ToString());
            DataReader dr = task.ExecuteDataReader(DBKeyHelper.GetDBIndex(mTargetAccountId));
            if (dr.Count > 0)
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Warn;
                dataItem.MatchStatusToolTip = "组名已存在";
            }
            else
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                dataItem.MatchStatusToolTip = "匹配成功";
            }
        }
        /// <summary>
        /// Climbs two levels: the idea's ParentKey gives its group id, and that group row's
        /// ParentKey gives its plan id. The target values of both rows become name filters for the
        /// query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidIdeaName(string aNewValue, NewCopyDataItem dataItem)
        {
            string[] ParentKeyarr = dataItem.ParentKey.Split('_');
            long groupsId = MyConvert.ToLong(ParentKeyarr[2], 0);

            var groupsitem = allCopyItems.Find((_item) =>
            {
                return _item.Key == groupsId.ToString();
            });
            ParentKeyarr = groupsitem.ParentKey.Split('_');
            long plansId = MyConvert.ToLong(ParentKeyarr[2], 0);
            var planitem = allCopyItems.Find((_item) =>
            {
                return _item.Key == plansId.ToString();
            });

            var task = BaiduFeed.GroupList.Select(
                 BaiduFeed.GroupList.GroupId,
                 BaiduFeed.GroupList.GroupName,
                 BaiduFeed.IdeaList.Name
                );
            task.InnerJoin(BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.IdeaList.GroupId));
            task.InnerJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.GroupList.PlanId, BaiduFeed.PlanList.PlanId));

            task.WhereBuilder = (BaiduFeed.IdeaList.Name == aNewValue);
            // A match needs an idea named aNewValue under group id groupsId, inside a group and a
            // plan whose names equal the parent rows' target values. Any such row gives Warn.
            task.WhereBuilder.And(BaiduFeed.IdeaList.GroupId == groupsId);
            task.WhereBuilder.And(BaiduFeed.PlanList.PlanName == planitem.TargetValue.Value.ToString());
            task.WhereBuilder.And(BaiduFeed.GroupList.GroupName == groupsitem.TargetValue.Value.ToString());
            DataReader dr = task.ExecuteDataReader(DBKeyHelper.GetDBIndex(mTargetAccountId));
            if (dr.Count > 0)
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Warn;
                dataItem.MatchStatusToolTip = "创意已存在";
            }
            else
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                dataItem.MatchStatusToolTip = "匹配成功";
            }
        }
        /// <summary>
        /// Creates the shared collections, the empty reader and the empty result before the XAML is
        /// loaded, then relabels the Submit button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleNewCopy()
        {
            XMsHm5o2dCq = new DataReader();
            ideaTitles = new Dictionary<long, IdeaTitleModel>();
            ideaLogos = new Dictionary<long, IdeaLogoModel>();
            allCopyItems = new HashSet<NewCopyDataItem>();
            copyResult = new Result<HashSet<NewCopyDataItem>>();
            InitializeComponent();
            this.SetButton(ButtonType.Submit, "开始复制");
        }
        /// <summary>
        /// Builds one top-level row per source plan id on a thread-pool thread, and adds each row
        /// both to the grid collection and to allCopyItems. Each row gets UpdateExpandedItems as
        /// its callback, so expanding or collapsing it reshapes the grid. ItemsSource is assigned
        /// through Dispatcher.Invoke because the grid belongs to the UI thread. sourcePlanIds must
        /// already have been set by SetPlans.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitControl()
        {
            var tSource = new ObservableCollectionHelper<NewCopyDataItem>();
            Loading(true);
            ThreadPoolHelper.Work(() =>
            {
                foreach (var item in this.sourcePlanIds)
                {
                    var dataItem = new NewCopyDataItem(UpdateExpandedItems, item);
                    tSource.Add(dataItem);
                    this.allCopyItems.Add(dataItem);
                }
                this.Dispatcher.Invoke(() => { this.DataGrid_Default.ItemsSource = tSource; });
                Loading(false);
            }, "");
        }

        /// <summary>
        /// On expand, the row's visible descendants, taken from allCopyItems, are inserted directly
        /// after it. On collapse, its descendants now in the grid are removed. Both changes raise a
        /// Reset notification, and nothing happens before InitControl has set ItemsSource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateExpandedItems(NewCopyDataItem dataItem)
        {
            var tSource = DataGrid_Default.ItemsSource as ObservableCollectionHelper<NewCopyDataItem>;
            if (tSource == null)
            {
                return;
            }
            if (dataItem.IsExpanded)
            {
                tSource.InsertRange(tSource.IndexOf(dataItem) + 1, GetChildItems(allCopyItems, dataItem.Key), NotifyCollectionChangedAction.Reset);
                return;
            }
            // Removal searches tSource rather than allCopyItems, so only rows that are actually
            // shown are collected and removed.
            tSource.RemoveRange(GetChildItems(tSource, dataItem.Key), NotifyCollectionChangedAction.Reset);
        }

        /// <summary>
        /// Collects the direct children of key and, recursively, the children of any child that is
        /// expanded. For plan P with expanded group G1 (ideas I1, I2) and collapsed group G2, the
        /// result holds G1, I1, I2 and G2, but none of G2's ideas. The HashSet keeps any row from
        /// being added twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private HashSet<NewCopyDataItem> GetChildItems(IEnumerable<NewCopyDataItem> aData, string key)
        {
            var result = new HashSet<NewCopyDataItem>();
            foreach (var item in aData.FindAll((_item) => { return _item.ParentKey == key; }))
            {
                result.Add(item);
                if (item.IsExpanded)
                {
                    result.AddRange(GetChildItems(aData, item.Key));
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataGridStatus_UpTargetBid_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as JwButtonImage)?.Tag is NewCopyDataItem dataItem)
            {
                dataItem.Edit();
            }
        }

        /// <summary>
        /// Passes the toggle's checked state to the row; a null IsChecked counts as collapsed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwNewCopyToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            if (!((sender as JwNewCopyToggleButton)?.Tag is NewCopyDataItem dataItem))
            {
                return;
            }
            var toggleButton = (sender as JwNewCopyToggleButton);
            dataItem.SetIsExpanded(toggleButton.IsChecked == true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwNewCopyToggleButton_SelectedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!((sender as JwNewCopyToggleButton)?.Tag is NewCopyDataItem dataItem))
            {
                return;
            }
            var toggleButton = (sender as JwNewCopyToggleButton);
            dataItem.SetIsSelect(toggleButton.IsSelected);
        }

        /// <summary>
        /// Writes the switch's IsChecked into the row's target value; here the row comes from
        /// DataContext, not from Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataGridStatus_TargetPlansOpen_Click(object sender, RoutedEventArgs e)
        {
            if (!((sender as JwButtonSwitch)?.DataContext is NewCopyDataItem dataItem))
            {
                return;
            }
            dataItem.TargetValue.Value = (sender as JwButtonSwitch).IsChecked;
        }

        /// <summary>
        /// While headerChecking is set, further calls return at once, so the cascade runs only once
        /// per click. A null IsChecked is read as false. Level 1 cascades down, level 3 updates the
        /// ancestors, and level 2 does both. EnableSubmit then re-evaluates the submit button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataGridHeader_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (headerChecking)
            {
                return;
            }
            if (!((sender as JwCheckBox)?.DataContext is NewCopyDataItem dataItem))
            {
                return;
            }
            headerChecking = true;
            dataItem.IsSelected = MyConvert.ToBool((sender as JwCheckBox).IsChecked, false);
            // All loaded items are passed to the cascade helpers, whatever their current
            // selection state.
            var data = allCopyItems.ToList();

            switch (dataItem.Level)
            {
                case 1:
                    Header_Level1_Checked(dataItem, data);
                    break;
                case 2:
                    Header_Level2_Checked(dataItem, data);
                    break;
                case 3:
                    Header_Level3_Checked(dataItem, data);
                    break;
            }
            this.EnableSubmit();
            headerChecking = false;
        }

        /// <summary>
        /// Recursively gives every descendant of dataItem the same IsSelected value. It walks all
        /// loaded rows, whether they are expanded or not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Header_Level1_Checked(NewCopyDataItem dataItem, List<NewCopyDataItem> aData)
        {
            var resultItems = aData.FindAll(item => item.ParentKey == dataItem.Key);
            if(resultItems != null)
            {
                foreach (var item in resultItems)
                {
                    if(item.ParentKey == dataItem.Key)
                    {
                        item.IsSelected = dataItem.IsSelected;
                    }
                    Header_Level1_Checked(item,aData);
                }
            }
        }

        /// <summary>
        /// A middle-level row first passes its state to all its descendants and then refreshes the
        /// tri-state of its ancestors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Header_Level2_Checked(NewCopyDataItem dataItem, List<NewCopyDataItem> aData)
        {
            Header_Level1_Checked(dataItem, aData);
            Header_Level3_Checked(dataItem, aData);
        }

        /// <summary>
        /// Recomputes the parent's tri-state from its children: all true gives true, some true or
        /// any null gives null, and none gives false. It then repeats for the grandparent and stops
        /// once no row has the parent's key. Example: a group with three ideas, two of them
        /// selected, becomes null, and its plan then becomes null too because one of its children
        /// is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Header_Level3_Checked(NewCopyDataItem dataItem, List<NewCopyDataItem> aData)
        {
            var parent = aData.Find(_Item => { return _Item.Key == dataItem.ParentKey; });
            if (parent == null) { return; }
            var resultItems = aData.FindAll(item => item.ParentKey == parent.Key);
            var result = resultItems.FindAll(item => item.IsSelected == true).Count;
            if (result == resultItems.Count)
            {
                parent.IsSelected = true;
            }
            else if (result > 0 || resultItems.Exists(item => item.IsSelected == null))
            {
                parent.IsSelected = null;
            }
            else
            {
                parent.IsSelected = false;
            }
            Header_Level3_Checked(parent, aData);
        }
        /// <summary>
        /// The source id picks the database read by GetPlanReaderByPlans, and the target id picks
        /// the database used by the name checks. The first header shows the source id with the name
        /// in full-width parentheses; the second shows only the target name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAccount(long aSourceAccountId, string aSourceAccountName, long aTargetAccountId, string aTargetAccountName)
        {
            mSourceAccountId = aSourceAccountId;
            mTargetAccountId = aTargetAccountId;
            O7QHm3wKrcN.Header = aSourceAccountId.ToString() + "（" + aSourceAccountName + "）";
            mxXHm0eSDpZ.Header = aTargetAccountName;
        }
        /// <summary>
        /// Must be called before InitControl and GetPlanReaderByPlans, since both read this list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPlans(List<long> aSourcePlans)
        {
            this.sourcePlanIds = aSourcePlans;
        }
        public Result<HashSet<NewCopyDataItem>> Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return copyResult; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { copyResult = value; }
        }
        /// <summary>
        /// While IsFinish is false, this starts Upload (which returns at once), sets IsFresh and
        /// reports failure with an empty message. A later call reports Success once IsFinish is
        /// true. Any exception is logged and reported as a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<HashSet<NewCopyDataItem>> GetValue()
        {
            try
            {
                if (IsFinish)
                {
                    return this.Result.Success();
                }
                Upload();
                this.IsFresh = true;
                return this.Result.Fail("");
            }
            catch (Exception ex)
            {
                LogHelper.Error("复制异常", ex);
                return this.Result.Fail("数据获取异常");
            }
        }
        /// <summary>
        /// Delegates to GetValue, so each call may start an upload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(HashSet<NewCopyDataItem> data)
        {

        }
        /// <summary>
        /// Puts the button and the overlay into their loading state and runs PublishCopies on a
        /// thread-pool thread. The call returns before the copying ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Upload()
        {
            ButtonLoading(true);
            Loading(true);
            SetLoadingContent(100, 1);
            ThreadPoolHelper.Work(PublishCopies, "");
        }

        /// <summary>
        /// Returns null for a missing date or one earlier than today, comparing only the date
        /// parts. A value of yesterday at 23:59 gives null, while today at 00:00 is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DateTime? GetValidDate(DateTime? date)
        {
            if (!date.HasValue || date.Value.Date < DateTime.Now.Date)
            {
                return null;
            }
            return date;
        }

        /// <summary>
        /// Reads every group of the source plans from the source account's database into
        /// iQ3HmB1Lyap. The left join to GroupTargeting keeps groups that have no targeting row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetPlanReaderByPlans()
        {
            var task = BaiduFeed.Group.Select();
            task.WhereBuilder = BaiduFeed.GroupList.PlanId == sourcePlanIds.ToArray();
            task.InnerJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.Group.GroupId));
            task.LeftJoin(BaiduFeed.GroupList, BaiduFeed.GroupTargeting, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.GroupTargeting.GroupId));
            iQ3HmB1Lyap = task.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
        }

        /// <summary>
        /// Parses the given JSON value into a PlanSchedule array with MyJson.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PlanSchedule[] DeserializeSchedule(object value) => MyJson.Deserialize<PlanSchedule[]>(value);
    }
}
