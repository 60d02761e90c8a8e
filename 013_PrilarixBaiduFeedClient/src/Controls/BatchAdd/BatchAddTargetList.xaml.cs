/*
 * Keeps an editable list of targeting rows for a batch add and reports it as a result. Rows come
 * from a target picker dialog, from a new-target editor dialog, or from edit, copy and delete
 * actions on a row's button. Every path changes the shared mData list and then rebinds the grid to
 * it, and GetValue fails while that list is empty. The account map, objective type, promotion
 * target and ftypes should be set before the add or select buttons are used, since each dialog is
 * built from them and both buttons refuse to open with no account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Target;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using AtpFeedInfo = QuaveNor.Baidu.Feed.Model.AtpFeedInfo;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;
namespace Prilarix.Baidu.Feed.Client.Controls.BatchAdd
{
    /// <summary>
    /// BatchAddTargetList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddTargetList : UserControlPopup, IResultFilter<List<BatchAddRuleTargetGridItem>>
    {
        /// <summary>
        /// Passed to every dialog as the objective type; defaults to 0.
        /// </summary>
        public int mObjectiveType { get; set; } = 0;
        public EOptTarget mOptTarget { get; set; } = EOptTarget.RegtAd;
        /// <summary>
        /// Account IDs mapped to names. The picker dialog gets the whole map, while the add and
        /// edit dialogs get only one key from it.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        /// <summary>
        /// Ad types handed to both dialogs; the picker receives them as a new list built from this
        /// array.
        /// </summary>
        public int[] ftypes { get; set; } = new int[1];

        /// <summary>
        /// The rows shown in the grid and returned by GetValue. Most handlers change this one list
        /// in place and reassign it as ItemsSource, but selection replaces it with a new list after
        /// removing duplicates.
        /// </summary>
        private List<BatchAddRuleTargetGridItem> mData { get; set; } = new List<BatchAddRuleTargetGridItem>();
        public BatchAddTargetList()
        {
            this.Result = new Result<List<BatchAddRuleTargetGridItem>>();
            InitializeComponent();
            // Only the three toolbar buttons are wired here; the row actions below find their row
            // through the sender button's Tag.
            this.Button_TargetAdd.Click += Button_TargetAdd_Click;
            this.Button_TargetClear.Click += Button_TargetClear_Click;
            this.Button_TargetSelected.Click += Button_TargetSelected_Click;
        }



        /// <summary>
        /// Opens the target picker for all selected accounts and appends each picked feed as a row.
        /// The row name is the group name when it is not null and the feed name otherwise, so a
        /// feed with GroupName "G1" and AtpFeedName "F1" becomes a row named "G1".
        /// </summary>
        private void Button_TargetSelected_Click(object sender, RoutedEventArgs e)
        {
            
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("提示", "请至少指定一个账户！");
                return;
            }

            var content = new ModuleTargetSelect(DicSelectedAccs, mObjectiveType, mOptTarget, ftypes.ToList());
            var window = Window.GetWindow(this);
            var diaRes = ShellWindow.PopupShowDialog("选择投放", content, window);

            // A false dialog result or a null data list leaves the rows unchanged.
            if (diaRes)
            {
                var datas = content.Result.Data;

                if(datas == null) 
                    return;

                AtpFeedInfo feedInfo = new AtpFeedInfo();

                mData.AddRange(datas
                    .Select(x => 
                    {
                        feedInfo = x;
                        AudienceContent audi = new AudienceContent();

                        // In both branches Count is parsed as a long with 0 as the fallback and
                        // then turned back into text, so an unparsable count shows as "0".
                        if(feedInfo.GroupName == null)
                        {
                            audi.Audience = feedInfo.Audience;
                            return new BatchAddRuleTargetGridItem()
                            {
                                Audience = audi,
                                TargetName = feedInfo.AtpFeedName,
                                Count = MyConvert.ToLong(feedInfo.Count, 0).ToString()
                            };
                        }
                        else
                        {
                            audi.Audience = feedInfo.Audience;
                            return new BatchAddRuleTargetGridItem()
                            {
                                Audience = audi,
                                TargetName = feedInfo.GroupName,
                                Count = MyConvert.ToLong(feedInfo.Count, 0).ToString()
                            };
                        }
                    }));

                // Distinct uses the row type's equality, and the result replaces mData before the
                // grid is given it with filtering and sorting enabled.
                mData = mData.Distinct().ToList();
                this.DataGrid_TargetTemplate.SetDataSource(mData, Prilarix.Control.JwDataGridConditionType.FilterAndSort);
            }
        }

        #region IResultFilter<List<BatchAddRuleTargetGridItem>>
        public Result<List<BatchAddRuleTargetGridItem>> Result { get; private set; }
        /// <summary>
        /// Fails with a message while no row exists; otherwise succeeds with the live mData list
        /// itself.
        /// </summary>
        public Result<List<BatchAddRuleTargetGridItem>> GetValue()
        {
            if (this.mData.Count <= 0)
            {
                return this.Result.Fail("请至少添加一个定向");
            }
            return this.Result.Success(this.mData);
        }
        /// <summary>
        /// A null argument clears the rows. Otherwise the items are copied into the existing list,
        /// so the caller's list is not the one bound to the grid.
        /// </summary>
        public void SetValue(List<BatchAddRuleTargetGridItem> data)
        {
            if (data == null)
            {
                this.Clear();
                return;
            }

            this.mData.Clear();
            this.mData.AddRange(data);
            this.DataGrid_TargetTemplate.ItemsSource = mData;
        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        public void Clear()
        {
            this.mData.Clear();
            this.DataGrid_TargetTemplate.ItemsSource = mData;
        }

        #endregion

        /// <summary>
        /// Releases the grid's resources when the hosting drawer closes.
        /// </summary>
        public void DrawerClosed()
        {
            this.DataGrid_TargetTemplate.Disposed();
        }

        #region Buttons

        private void Button_TargetAdd_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 2007000, "添加定向", "");

            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("提示", "请至少指定一个账户！");
                return;
            }
            // Takes the first account key above zero in enumeration order; if no key is positive,
            // the last key seen is used.
            long lAccId = 0;
            foreach (var acc in DicSelectedAccs)
            {
                lAccId = acc.Key;
                if (lAccId > 0) break;
            }

            var content = new BatchAddTarget();
            content.AccountId = lAccId;
            content.ObjectiveType = mObjectiveType;
            content.OptTarget = mOptTarget;
            content.Ftypes = ftypes;
            content.MaxHeight = 700;
            content.Width = 820;
            // The editor gets null here, whereas the edit handler passes it the clicked row.
            content.SetValue(null);
            var window = Window.GetWindow(this);
            var diaRes = ShellWindow.PopupShowDialog("添加定向", content, window);
            if (diaRes)
            {
                var data = content.Result.Data;
                if (data == null)
                    return;

                // The returned row is appended without any duplicate check.
                mData.Add(data);
                this.DataGrid_TargetTemplate.ItemsSource = mData;
                TrackingManager.ClickAsync(ETrackCode.Click, 2007001, "添加定向", "");
            }
        }

        private void Button_TargetClear_Click(object sender, RoutedEventArgs e)
        {
            // Like the other handlers, this records one click code on entry and a second once the
            // action completes; here the second is sent only after the user confirms.
            TrackingManager.ClickAsync(ETrackCode.Click, 2014000, "全部清空", "Nothing");

            if (JwMessageBox.Show("", "确定要清空所有已添加的定向?", Prilarix.Control.JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 2014001, "全部清空", "Nothing");
                this.Clear();
            }
        }

        /// <summary>
        /// Edits the clicked row in the target editor, using the same account choice as the add
        /// button, and puts the returned row back at the old row's position.
        /// </summary>
        private void Button_batchAdd_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 2013000, "批量添加共享", "Nothing");

            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("提示", "请至少指定一个账户！");
                return;
            }
            long lAccId = 0;
            foreach (var acc in DicSelectedAccs)
            {
                lAccId = acc.Key;
                if (lAccId > 0) break;
            }

            var bt = sender as JwButton;
            if (bt == null) return;
            var rt = bt.Tag as BatchAddRuleTargetGridItem;
            if (rt == null) return;

            var content = new BatchAddTarget();
            content.AccountId = lAccId;
            content.ObjectiveType = mObjectiveType;
            content.OptTarget = mOptTarget;
            content.Ftypes = ftypes;
            content.MaxHeight = 600;
            content.SetValue(rt);
            var window = Window.GetWindow(this);
            var diaRes = ShellWindow.PopupShowDialog("批量添加", content, window);
            if (diaRes)
            {
                var data = content.Result.Data;
                if (data == null)
                    return;
                // The index is read before removal so Insert puts the new row where the old one
                // was; a row at index 2 is replaced by the edited row at index 2.
                var index = mData.IndexOf(rt);
                mData.Remove(rt);
                mData.Insert(index, data);
                this.DataGrid_TargetTemplate.ItemsSource = mData;

                TrackingManager.ClickAsync(ETrackCode.Click, 2013001, "批量添加共享", "Nothing");
            }
        }

        private void Button_delete_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 2011001, "删除定向", "Nothing");

            var bt = sender as JwButton;
            if (bt == null) return;
            var rt = bt.Tag as BatchAddRuleTargetGridItem;
            if (rt == null) return;
            mData.Remove(rt);
            this.DataGrid_TargetTemplate.ItemsSource = mData;
           
        }

        /// <summary>
        /// Inserts a copy of the clicked row right after it, renamed by StringHelper.NameAttachNum
        /// given the names of all current rows.
        /// </summary>
        private void Button_copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 2012001, "复制定向", "Nothing");

                var bt = sender as JwButton;
                if (bt == null) return;
                var rt = bt.Tag as BatchAddRuleTargetGridItem;
                if (rt == null) return;
                var rt2 = rt.Copy();

                List<string> targetNames = new List<string>();
                foreach (var item in this.mData)
                {
                    targetNames.Add(item.TargetName);
                }

                rt2.TargetName = StringHelper.NameAttachNum(targetNames, rt2.TargetName, "");

                var index = mData.IndexOf(rt);
                // A row no longer in the list gives IndexOf a result of -1, and then the copy is
                // appended at the end.
                if (index >= 0)
                    mData.Insert(index + 1, rt2);
                else
                    mData.Add(rt2);
                this.DataGrid_TargetTemplate.ItemsSource = mData;
            }
            catch (Exception ex)
            {
                // Any exception while copying is logged and not rethrown.
                Log.Error("bug", ex);
            }
        }
        #endregion



    }
}
