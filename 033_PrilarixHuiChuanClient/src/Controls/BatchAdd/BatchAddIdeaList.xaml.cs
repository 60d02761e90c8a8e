/*
 * A WPF popup control that collects the ideas (creatives) for batch plan creation in IdeaList and
 * shows them in DataGrid_Idea. Ideas come from three places: a new-idea dialog, a dialog that
 * picks existing ideas for the chosen accounts, or SetValue. Row buttons edit or delete one idea,
 * and batch dialogs overwrite the title, half title, source or description of several ideas,
 * writing each change both to the grid item and to its IdeaContent. The style group box filters
 * the grid and shows or hides columns, while TotalCountChanged rebuilds its per-style counts. The
 * owner must fill DicSelectedAccs first, because every add and edit path stops with a prompt when
 * it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls.BatchAdd
{
	public partial class BatchAddIdeaList : UserControlPopup, IResultFilter<List<IdeaGridItem>>
    {
        /// <summary>
        /// Passed to the new-idea and select-idea dialogs, and checked when choosing whether the
        /// HalfTitle column is visible.
        /// </summary>
        public QuaveNor.Feed.Lanmenia.EObjectiveType mObjectiveType { get; set; } = QuaveNor.Feed.Lanmenia.EObjectiveType.信息流;
        /// <summary>
        /// Only passed on to ModuleIdeaSelect, together with the accounts and the objective type.
        /// </summary>
        public QuaveNor.Feed.Lanmenia.EOptTarget mOptTarget { get; set; } = QuaveNor.Feed.Lanmenia.EOptTarget.提交即写入;
        /// <summary>
        /// Selected accounts keyed by id; the add and edit paths use only the keys, while
        /// ModuleIdeaSelect receives the whole dictionary.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();

        /// <summary>
        /// The single backing list for the grid; every handler changes this list in place and then
        /// assigns it to ItemsSource again.
        /// </summary>
        List<IdeaGridItem> IdeaList = new List<IdeaGridItem>();
        /// <summary>
        /// Wires the button and grid events here, while the per-row edit and delete handlers below
        /// have no wiring in this constructor.
        /// </summary>
        public BatchAddIdeaList()
        {
            InitializeComponent();

            Button_IdeaAdd.Click += Button_IdeaAdd_Click;
            Button_IdeaClear.Click += Button_IdeaClear_Click;
            Button_IdeaSelected.Click += Button_SelectedIdea_Click;

            // Fired by the grid with its new row count; used to show the batch edit buttons and
            // refresh the style counts.
            DataGrid_Idea.TotalCountChanged += DataGrid_Idea_TotalCountChanged;
            // Changing the style tab filters the rows and switches column visibility.
            JwGroupBox_IdeaSelect.SelectionChanged += JwGroupBox_IdeaSelect_SelectionChanged;
        }

        /// <summary>
        /// obj is the grid's row count, which can be a filtered subset; the counts written below
        /// always come from the full IdeaList.
        /// </summary>
        private void DataGrid_Idea_TotalCountChanged(int obj)
        {
            // The four batch edit buttons are hidden only while the grid has no rows, so there is
            // always a selection source to work with.
            if (obj == 0)
            {
                JwButton_EditIdeaTitle.Visibility = Visibility.Collapsed;
                JwButton_EditIdeaHalfTitle.Visibility = Visibility.Collapsed;
                JwButton_EditIdeaSource.Visibility = Visibility.Collapsed;
                JwButton_EditIdeaDescription.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwButton_EditIdeaTitle.Visibility = Visibility.Visible;
                JwButton_EditIdeaHalfTitle.Visibility = Visibility.Visible;
                JwButton_EditIdeaSource.Visibility = Visibility.Visible;
                JwButton_EditIdeaDescription.Visibility = Visibility.Visible;
            }

            // Counts are shown whenever either the grid or IdeaList has rows; otherwise the labels
            // are written without numbers.
            if (obj > 0 || IdeaList.Count > 0)
            {
                var total = IdeaList.Count;
                // Each count scans IdeaList once for a single style, for example 3 ideas of which
                // 2 are video give total 3 and num1 2.
                var num1 = IdeaList.FindAll(x => x.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.原生视频).Count();
                var num2 = IdeaList.FindAll(x => x.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.图文5新).Count();
                var num3 = IdeaList.FindAll(x => x.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.标准5).Count();
                var num4 = IdeaList.FindAll(x => x.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.图标).Count();
                var num5 = IdeaList.FindAll(x => x.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.公众号).Count();
                var num6 = IdeaList.FindAll(x => x.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.自媒体).Count();
                // The eighth label is counted by the raw style value 512, the same key the
                // SelectionChanged switch handles alongside 32 and 64.
                var num7 = IdeaList.FindAll(x => (int)x.Style == 512).Count();

                // The labels are slash-separated and in a fixed order; the last label has no count
                // appended.
                JwGroupBox_IdeaSelect.ItemsText =
                    "全部" + total +
                    "/视频" + num1 +
                    "/图文5" + num2 +
                    "/标准5" + num3 +
                    "/小图标" + num4 +
                    "/公众号" + num5 +
                    "/自媒体" + num6 +
                    "/小图标plus" + num7 +
                    "/魔方创意";
            }
            else
            {
                // Same labels in the same order as above, just without counts, so the tab
                // positions do not move.
                JwGroupBox_IdeaSelect.ItemsText = "全部/视频/图文5/标准5/小图标/公众号/自媒体/小图标plus/魔方创意";
            }
        }

        /// <summary>
        /// One Result instance is reused for every call, so GetValue fills and returns this same
        /// object.
        /// </summary>
        public Result<List<IdeaGridItem>> Result { get; private set; } = new Result<List<IdeaGridItem>>();
        /// <summary>
        /// 下一步 得到数据
        /// </summary>
        /// <returns></returns>
        public Result<List<IdeaGridItem>> GetValue()
        {
            // An empty list fails with a prompt, so the step cannot move on without ideas.
            if (IdeaList.Count <= 0)
            {
                return Result.Fail("请先添加创意!");
            }
            return Result.Success(IdeaList);
        }

        /// <summary>
        /// Replaces the contents of IdeaList rather than the list object, so the grid keeps being
        /// bound to the same list; null means clear.
        /// </summary>
        public void SetValue(List<IdeaGridItem> aData)
        {
            if (aData == null)
            {
                Clear();
                return;
            }
            // aData is copied entry by entry into IdeaList; later changes to the caller's list do
            // not change what the grid shows.
            IdeaList.Clear();
            IdeaList.AddRange(aData);
            DataGrid_Idea.ItemsSource = IdeaList;
        }

        /// <summary>
        /// The popup framework calls this; it returns the GetValue result, success or failure.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 清空列表
        /// </summary>
        public void Clear()
        {
            // Clears in place and rebinds, so the per-style counts are rebuilt from the now empty
            // list.
            IdeaList.Clear();
            DataGrid_Idea.ItemsSource = IdeaList;
        }
        private void Button_IdeaClear_Click(object sender, RoutedEventArgs e)
        {
            // The first tracking call records the click itself, and the second records only a
            // confirmed clear.
            TrackingManager.ClickAsync(ETrackCode.新建计划设置页_批创, 2014000L, "清空创意列表", "");
            if (JwMessageBox.Show("是否确认删除全部创意？", "删除确认", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.Clear();
                TrackingManager.ClickAsync(ETrackCode.新建计划设置页_批创, 2014001L, "确认清空创意列表", "");
            }
        }
        /// <summary>
        /// Opens the new-idea dialog for the selected accounts and appends each idea it returns to
        /// the end of IdeaList.
        /// </summary>
        private void Button_IdeaAdd_Click(object sender, RoutedEventArgs e)
        {
            // A missing or empty account map stops here with a prompt, before any tracking call or
            // dialog.
            if (DicSelectedAccs == null || DicSelectedAccs.Count == 0)
            {
                JwMessageBox.Show("请先选择账户！", "提示");
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.新建计划设置页_批创, 2009000L, "创意数量", "");
            List<long> list = new List<long>();
            // 这里可以直接写 key，value不是你的菜
            foreach (KeyValuePair<long, string> kv in DicSelectedAccs)
                list.Add(kv.Key);

            // The dialog is built for the current objective type and then given only the account
            // ids.
            var module = new ModuleIdeaContentNew(mObjectiveType)
            {
                Width = 800,
                Height = 585
            };
            module.SetAccount(list);
            // A false dialog result means the user closed it without confirming, so nothing is
            // added.
            if (ShellWindow.PopupShowDialog("新建创意", module, Window.GetWindow(this)) == false)
            {
                return;
            }

            // The dialog's Data list holds the new idea contents; null leaves the list as it was.
            var result = module.Result.Data;
            if (result == null)
            {
                return;
            }
            foreach (var item in result)
            {
                // The grid item keeps the returned object itself as IdeaContent and copies its
                // fields into flat properties for the grid columns.
                var temp = new IdeaGridItem
                {
                    IdeaContent = item,
                    IdeaTitle = item.Title,
                    HalfTitle = item.HalfTitle,
                    Source = item.Source,
                    Description = item.Description,
                    Image1 = item.Image1,
                    Image2 = item.Image2,
                    Image3 = item.Image3,
                    Style = item.Style,
                    VideoUri = item.VideoUri,
                    Image1Name = item.Image1Name,
                    Image2Name = item.Image2Name,
                    Image3Name = item.Image3Name,
                    VideoName = item.VideoName
                };
                IdeaList.Add(temp);
            }

            // Rebinding shows the full list, even when a style tab was filtering the grid before.
            DataGrid_Idea.ItemsSource = IdeaList;
            // The style that was selected in the new-idea dialog is sent as the value of the
            // completion tracking call.
            var ss = module.JwGroupBox_Style.GetSelectedItem().Value;
            TrackingManager.ClickAsync(ETrackCode.新建计划设置页_批创, 2009001L, "创意数量", ss);
        }

        /// <summary>
        /// Opens the select-idea dialog for the current accounts, objective type and target, then
        /// appends every picked idea.
        /// </summary>
        private void Button_SelectedIdea_Click(object sender, RoutedEventArgs e)
        {
            if (DicSelectedAccs == null || DicSelectedAccs.Count == 0)
            {
                JwMessageBox.Show("请先选择账户！", "提示");
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.新建计划设置页_批创, 2010000L, "", "");
            // Unlike the add path, this dialog receives the whole account dictionary rather than a
            // list of ids.
            var module = new ModuleIdeaSelect(DicSelectedAccs, mObjectiveType, mOptTarget)
            {
                Width = 800,
                Height = 425
            };
            if(ShellWindow.PopupShowDialog("选择创意", module, Window.GetWindow(this)) == false)
            {
                return;
            }
            var result = module.Result.Data;
            if (result == null)
            {
                return;
            }

            foreach (var item in result)
            {
                // Stores item.Copy() as IdeaContent instead of the picked item, while the flat
                // fields are still read from the picked item.
                var temp = new IdeaGridItem
                {
                    IdeaContent = item.Copy(),
                    IdeaTitle = item.Title,
                    HalfTitle = item.HalfTitle,
                    Source = item.Source,
                    Description = item.Description,
                    Image1 = item.Image1,
                    Image2 = item.Image2,
                    Image3 = item.Image3,
                    Style = item.Style,
                    VideoUri = item.VideoUri,
                    Image1Name = item.Image1Name,
                    Image2Name = item.Image2Name,
                    Image3Name = item.Image3Name,
                    VideoName = item.VideoName
                };
                IdeaList.Add(temp);
                // ItemsSource is assigned again on every pass of the loop, so after the loop the
                // grid is bound to the full IdeaList.
                DataGrid_Idea.ItemsSource = IdeaList;
            }
            TrackingManager.ClickAsync(ETrackCode.新建计划设置页_批创, 2010001L, "创意数量", "");
        }

        /// <summary>
        /// Per-row edit: the button's Tag names the row, whose content is edited in a dialog and
        /// swapped for a new grid item at the same position.
        /// </summary>
        private void EditIdeaItem(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DicSelectedAccs == null || DicSelectedAccs.Count == 0)
                {
                    JwMessageBox.Show("请先选择账户！", "提示");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.新建计划设置页_批创, 2013000L, "", "");
                var list = new List<long>();
                // 这里可以直接写 key，value不是你的菜
                foreach (KeyValuePair<long, string> kv in DicSelectedAccs)
                    list.Add(kv.Key);

                // The sender must be a JwButton whose Tag holds an IdeaGridItem; otherwise the
                // handler returns quietly after the tracking call.
                if (!(sender is JwButton button))
                {
                    return;
                }
                if (!(button.Tag is IdeaGridItem temp))
                {
                    return;
                }

                // Unlike the add path, this is ModuleIdeaContent with no objective type; it is
                // loaded with the row's current content.
                var module = new ModuleIdeaContent
                {
                    Width = 800,
                    Height = 425
                };
                module.SetAccount(list);
                module.SetValue(temp.IdeaContent);
                if (ShellWindow.PopupShowDialog("编辑创意", module, Window.GetWindow(this)) == false)
                {
                    return;
                }
                var res = module.Result.Data;
                if (res == null)
                {
                    return;
                }
                // A new grid item is built from the edited content, so the flat fields match
                // IdeaContent again.
                var newData = new IdeaGridItem
                {
                    IdeaContent = res,
                    IdeaTitle = res.Title,
                    HalfTitle = res.HalfTitle,
                    Source = res.Source,
                    Description = res.Description,
                    Image1 = res.Image1,
                    Image2 = res.Image2,
                    Image3 = res.Image3,
                    Style = res.Style,
                    VideoUri = res.VideoUri,
                    Image1Name = res.Image1Name,
                    Image2Name = res.Image2Name,
                    Image3Name = res.Image3Name,
                    VideoName = res.VideoName
                };
                // IndexOf, Remove then Insert keep the row at its old position, e.g. the third row
                // stays third; if the row is no longer in IdeaList, IndexOf gives -1, Insert
                // throws and the catch below logs it.
                var index = IdeaList.IndexOf(temp);
                IdeaList.Remove(temp);
                IdeaList.Insert(index, newData);
                DataGrid_Idea.ItemsSource = IdeaList;
                TrackingManager.ClickAsync(ETrackCode.新建计划设置页_批创, 2013001L, "", "");
            }
            catch (Exception ex)
            {
                // Any failure in the dialog or in the list update is only logged, and the list
                // stays as it was before the failing step.
                LogManager.Error("", ex);
            }
        }

        /// <summary>
        /// Removes the row named by the button's Tag from IdeaList and rebinds the full list, so an
        /// active style filter is no longer applied.
        /// </summary>
        private void DelIdeaItem(object sender, RoutedEventArgs e)
        {
            if (!(sender is JwButton button))
            {
                return;
            }
            if (!(button.Tag is IdeaGridItem temp))
            {
                return;
            }
            // Remove deletes the first entry equal to the tagged item; if it is not found, nothing
            // changes.
            IdeaList.Remove(temp);
            DataGrid_Idea.ItemsSource = IdeaList;
            TrackingManager.ClickAsync(ETrackCode.新建计划设置页_批创, 2012001L, "", "");
        }

        /// <summary>
        /// Filters the grid by the selected style key and sets which text columns are visible for
        /// that style.
        /// </summary>
        private void JwGroupBox_IdeaSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected key is read as an integer with 0 as the fallback; keys above 0 are
            // compared with the raw style value of each idea.
            var key = MyConvert.ToInt(JwGroupBox_IdeaSelect.GetSelectedKey(), 0);
            var tempList = new List<IdeaGridItem>();
            // For example, key 16 keeps only ideas whose (int)Style is 16, in a new list, so the
            // grid then shows a subset of IdeaList.
            if (key > 0)
            {
                tempList = IdeaList.FindAll(IdeaGridItem => (int)IdeaGridItem.Style == key);
            }
            else
            {
                // Key 0 or below shows IdeaList itself, the same list that the add, edit and
                // delete handlers rebind.
                tempList = IdeaList;
            }

            // Keys not listed in the switch leave the column visibility as it was and only filter
            // the rows.
            switch (key)
            {
                case 0:
                    Title.Visibility = Visibility.Visible;
                    Source.Visibility = Visibility.Visible;
                    Description.Visibility = Visibility.Visible;
                    // Inside case 0 the key == 0 test is always true, so on the all tab HalfTitle
                    // is always shown whatever the objective type.
                    if (mObjectiveType == QuaveNor.Feed.Lanmenia.EObjectiveType.公众号 || mObjectiveType == QuaveNor.Feed.Lanmenia.EObjectiveType.应用推广 || key == 0)
                    {
                        HalfTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        HalfTitle.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 1:
                    Title.Visibility = Visibility.Visible;
                    Source.Visibility = Visibility.Visible;
                    Description.Visibility = Visibility.Collapsed;
                    if (mObjectiveType == QuaveNor.Feed.Lanmenia.EObjectiveType.公众号 || mObjectiveType == QuaveNor.Feed.Lanmenia.EObjectiveType.应用推广)
                    {
                        HalfTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        HalfTitle.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 2:
                    Title.Visibility = Visibility.Visible;
                    Source.Visibility = Visibility.Visible;
                    Description.Visibility = Visibility.Collapsed;
                    if (mObjectiveType == QuaveNor.Feed.Lanmenia.EObjectiveType.公众号 || mObjectiveType == QuaveNor.Feed.Lanmenia.EObjectiveType.应用推广)
                    {
                        HalfTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        HalfTitle.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 4:
                    Title.Visibility = Visibility.Visible;
                    Source.Visibility = Visibility.Visible;
                    Description.Visibility = Visibility.Collapsed;
                    if (mObjectiveType == QuaveNor.Feed.Lanmenia.EObjectiveType.公众号 || mObjectiveType == QuaveNor.Feed.Lanmenia.EObjectiveType.应用推广)
                    {
                        HalfTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        HalfTitle.Visibility = Visibility.Collapsed;
                    }
                    break;
                // From 16 upward HalfTitle is shown whatever the objective type, while Description
                // stays hidden.
                case 16:
                    Title.Visibility = Visibility.Visible;
                    HalfTitle.Visibility = Visibility.Visible;
                    Source.Visibility = Visibility.Visible;
                    Description.Visibility = Visibility.Collapsed;
                    break;
                // 32, 64 and 512 share one column layout, which is the same as the one for 16.
                case 32:
                case 64:
                case 512:
                    Title.Visibility = Visibility.Visible;
                    HalfTitle.Visibility = Visibility.Visible;
                    Source.Visibility = Visibility.Visible;
                    Description.Visibility = Visibility.Collapsed;
                    break;
            }

            // The grid is bound to the filtered list or the full list chosen above.
            DataGrid_Idea.ItemsSource = tempList;
        }

        #region 批量修改Title
        /// <summary>
        /// Per-row title edit: opens the single-value name dialog with the row's title and writes
        /// the answer into both the row and its IdeaContent.
        /// </summary>
        private void HandleIdeaTitle(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button))
                {
                    return;
                }
                if (!(button.Tag is IdeaGridItem temp))
                {
                    return;
                }

                // The dialog allows 70 characters and requires at least 10, so a title shorter
                // than 10 is not accepted.
                ModuleName module = new ModuleName();
                module.JwLabelCount_NameCount.Total = 70;
                module.SetValue(temp.IdeaTitle);
                module.SetTipName("编辑创意标题", 70, false, false, "最多输入70个字符");
                module.MinLength(10);
                if (ShellWindow.PopupShowDialog("批量修改", module, Window.GetWindow(this)) == false)
                {
                    return;
                }

                var result = module.Result.Data;
                // A null result leaves the title unchanged, but the row is still taken out and put
                // back below.
                if (result != null)
                {
                    temp.IdeaTitle = result;
                    if (temp.IdeaContent != null)
                        temp.IdeaContent.Title = result;
                }

                // newData is the same object as temp, so Remove and Insert put that object back at
                // its old index and the list keeps its order.
                var newData = temp;
                var index = IdeaList.IndexOf(temp);
                IdeaList.Remove(temp);
                IdeaList.Insert(index, newData);
                DataGrid_Idea.ItemsSource = IdeaList;
            }
            catch (Exception ex)
            {
                LogManager.Error("批量修改Title出错", ex);
            }
        }

        /// <summary>
        /// Batch title edit for the selected rows: the type key picks one title for all rows or a
        /// list of titles matched to rows by position.
        /// </summary>
        private void EditIdeaTitle(object sender, RoutedEventArgs e)
        {
            try
            {
                var module = new ModuleEditIdeaItem();
                // The selected row count is passed to the dialog, and the limits are the same as
                // the per-row edit: up to 70 characters, at least 10.
                module.SetTipName("编辑创意标题", 70, DataGrid_Idea.SelectedCount, false);
                module.JwTextBox_Name.Watermark = $"请输入创意标题，最多输入70个字符";
                module.MinLength(10);
                if (ShellWindow.PopupShowDialog("批量修改", module, Window.GetWindow(this)) == false)
                {
                    return;
                }

                // Key 0 means one shared value, read from Data[0]; any other key means Data holds
                // one value per selected row.
                if (MyConvert.ToInt(module.JwGroupBox_Type.GetSelectedKey(), 0) == 0)
                {
                    // A null first entry stops the edit, leaving all rows unchanged.
                    var result = module.Result.Data[0];
                    if (result == null)
                    {
                        return;
                    }
                    // Only the rows selected in the grid change; both the flat IdeaTitle and
                    // IdeaContent.Title get the value.
                    var list = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
                    foreach (var item in list)
                    {
                        item.IdeaTitle = result;
                        if (item.IdeaContent != null)
                            item.IdeaContent.Title = result;
                    }
                    DataGrid_Idea.ItemsSource = IdeaList;
                }
                else
                {
                    // An empty or null list stops the edit before any row changes.
                    var result = module.Result.Data;
                    if (result == null || result.Count == 0)
                    {
                        return;
                    }
                    var list = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
                    // Titles are matched by position: with 3 selected rows and results a, b, c,
                    // row 0 gets a and row 2 gets c; if there are fewer results than rows,
                    // result[i] throws and the catch logs it after the earlier rows have been
                    // written.
                    for (var i = 0; i < list.Count; i++)
                    {
                        list[i].IdeaTitle = result[i];
                        if (list[i].IdeaContent != null)
                            list[i].IdeaContent.Title = result[i];
                    }
                    DataGrid_Idea.ItemsSource = IdeaList;
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("批量修改Title出错", ex);
            }
        }
        #endregion

        #region 批量修改HalfTitle
        /// <summary>
        /// Per-row half title edit with a 20-character count; the answer is written to the row and
        /// its IdeaContent whatever the row's style.
        /// </summary>
        private void HandleIdeaHalfTitle(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button))
                {
                    return;
                }
                if (!(button.Tag is IdeaGridItem temp))
                {
                    return;
                }

                // The counter and limit are 20, the same as the batch half title edit below.
                ModuleName module = new ModuleName();
                module.JwLabelCount_NameCount.Total = 20;
                module.SetValue(temp.HalfTitle);
                module.SetTipName("编辑创意副标题（公众号阅读场景适用）", 20, false, false, "最多输入70个字符");
                if (ShellWindow.PopupShowDialog("批量修改", module, Window.GetWindow(this)) == false)
                {
                    return;
                }

                var result = module.Result.Data;
                if (result != null)
                {
                    temp.HalfTitle = result;
                    if (temp.IdeaContent != null)
                        temp.IdeaContent.HalfTitle = result;
                }

                var newData = temp;
                var index = IdeaList.IndexOf(temp);
                IdeaList.Remove(temp);
                IdeaList.Insert(index, newData);
                DataGrid_Idea.ItemsSource = IdeaList;
            }
            catch (Exception ex)
            {
                LogManager.Error("批量修改Title出错", ex);
            }
        }

        /// <summary>
        /// Batch half title edit; the two modes choose their rows differently, and both skip styles
        /// that do not take a half title.
        /// </summary>
        private void EditIdeaHalfTitle(object sender, RoutedEventArgs e)
        {
            try
            {
                var module = new ModuleEditIdeaItem();
                module.SetTipName("编辑创意副标题（公众号阅读场景适用）", 20, DataGrid_Idea.SelectedCount, false);
                module.JwTextBox_Name.Watermark = $"请输入创意副标题，最多输入20个字符";
                if (ShellWindow.PopupShowDialog("批量修改", module, Window.GetWindow(this)) == false)
                {
                    return;
                }

                // Key 0 applies one value; any other key applies values to the selected rows by
                // position.
                if (MyConvert.ToInt(module.JwGroupBox_Type.GetSelectedKey(), 0) == 0)
                {
                    var result = module.Result.Data[0];
                    if (result == null)
                    {
                        return;
                    }
                    // The shared value is written to every idea in IdeaList with one of the four
                    // styles listed, whether or not its row is selected.
                    foreach (var item in IdeaList)
                    {
                        // For example, with ideas of styles video, public account and icon, only
                        // the first two get the new half title.
                        if (item.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.自媒体 || item.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.公众号 || item.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.原生视频 || item.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.图文5新)
                        {
                            item.HalfTitle = result;
                            if (item.IdeaContent != null)
                                item.IdeaContent.HalfTitle = result;
                        }

                    }
                    DataGrid_Idea.ItemsSource = IdeaList;
                }
                else
                {
                    var result = module.Result.Data;
                    if (result == null || result.Count == 0)
                    {
                        return;
                    }
                    // By-position mode uses only the selected rows, and of those only the
                    // self-media and public-account styles.
                    var list = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
                    for (var i = 0; i < list.Count; i++)
                    {
                        // i still advances for skipped rows, so result[i] stays paired with the
                        // i-th selected row and not the i-th row that was changed.
                        if (list[i].Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.自媒体 || list[i].Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.公众号)
                        {
                            list[i].HalfTitle = result[i];
                            if (list[i].IdeaContent != null)
                                list[i].IdeaContent.HalfTitle = result[i];
                        }

                    }
                    DataGrid_Idea.ItemsSource = IdeaList;
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("批量修改Title出错", ex);
            }
        }
        #endregion

        #region 批量修改 Source
        /// <summary>
        /// Per-row source edit with a 16-character limit; the answer is written only when the row's
        /// style is not 直播.
        /// </summary>
        private void EditIdeaSource(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button))
                {
                    return;
                }
                if (!(button.Tag is IdeaGridItem temp))
                {
                    return;
                }

                // The counter total and the limit passed to SetTipName are both 16 here.
                ModuleName module = new ModuleName();
                module.JwLabelCount_NameCount.Total = 16;
                module.SetValue(temp.Source);
                module.SetTipName("编辑创意落地页", 16, false, false, "最多输入70个字符");
                if (ShellWindow.PopupShowDialog("批量修改", module, Window.GetWindow(this)) == false)
                {
                    return;
                }

                var result = module.Result.Data;
                // A null result or a 直播 row leaves Source unchanged, but the row is still taken
                // out and put back at its old index.
                if (result != null)
                {
                    // 直播创意不及营销详情落地页
                    if (temp.Style != QuaveNor.Feed.Lanmenia.EIdeaStyle.直播)
                    {
                        temp.Source = result;
                        if (temp.IdeaContent != null)
                            temp.IdeaContent.Source = result;
                    }
                }

                var newData = temp;
                var index = IdeaList.IndexOf(temp);
                IdeaList.Remove(temp);
                IdeaList.Insert(index, newData);
                DataGrid_Idea.ItemsSource = IdeaList;
            }
            catch (Exception ex)
            {
                LogManager.Error("批量修改Title出错", ex);
            }
        }


        /// <summary>
        /// Batch source edit with the same two modes as the title edit, skipping 直播 rows in both.
        /// </summary>
        private void NewEditIdeaSource(object sender, RoutedEventArgs e)
        {
            try
            {
                var module = new ModuleEditIdeaItem();
                module.SetTipName("编辑创意落地页", 16, DataGrid_Idea.SelectedCount, false);
                module.JwTextBox_Name.Watermark = $"请输入创意落地页，最多输入16个字符";
                if (ShellWindow.PopupShowDialog("批量修改", module, Window.GetWindow(this)) == false)
                {
                    return;
                }

                // Key 0 writes one shared value; any other key writes one value per selected row.
                if (MyConvert.ToInt(module.JwGroupBox_Type.GetSelectedKey(), 0) == 0)
                {
                    var result = module.Result.Data[0];
                    if (result == null)
                    {
                        return;
                    }
                    // The shared value goes to every non-直播 idea in IdeaList, not only the
                    // selected rows.
                    foreach (var item in IdeaList)
                    {
                        // 直播 样式情况不需要跳转页面展示
                        if (item.Style != QuaveNor.Feed.Lanmenia.EIdeaStyle.直播)
                        {
                            item.Source = result;
                            if (item.IdeaContent != null)
                                item.IdeaContent.Source = result;
                        }

                    }
                    DataGrid_Idea.ItemsSource = IdeaList;
                }
                else
                {
                    var result = module.Result.Data;
                    if (result == null || result.Count == 0)
                    {
                        return;
                    }
                    // Values are paired with selected rows by position, and a skipped 直播 row still
                    // uses up its result[i].
                    var list = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
                    for (var i = 0; i < list.Count; i++)
                    {
                        if (list[i].Style != QuaveNor.Feed.Lanmenia.EIdeaStyle.直播)
                        {
                            list[i].Source = result[i];
                            if (list[i].IdeaContent != null)
                                list[i].IdeaContent.Source = result[i];
                        }

                    }
                    DataGrid_Idea.ItemsSource = IdeaList;
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("批量修改Title出错", ex);
            }
        }
        #endregion

        #region 批量修改 Description
        /// <summary>
        /// Per-row description edit; the answer is written only when the row's style is 直播, so for
        /// other styles the dialog result is dropped.
        /// </summary>
        private void EditIdeaDescription(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button))
                {
                    return;
                }
                if (!(button.Tag is IdeaGridItem temp))
                {
                    return;
                }

                // The counter total is 70, while the limit passed to SetTipName is 24.
                ModuleName module = new ModuleName();
                module.JwLabelCount_NameCount.Total = 70;
                module.SetValue(temp.Description);
                module.SetTipName("编辑创意描述", 24, false, false, "最多输入70个字符");
                if (ShellWindow.PopupShowDialog("批量修改", module, Window.GetWindow(this)) == false)
                {
                    return;
                }

                var result = module.Result.Data;
                if (result != null)
                {
                    // The only description write in this handler is for 直播 rows, the reverse of
                    // the source edit, which skips them.
                    if (temp.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.直播)
                    {
                        temp.Description = result;
                        if (temp.IdeaContent != null)
                            temp.IdeaContent.Description = result;
                    }
                }

                var newData = temp;
                var index = IdeaList.IndexOf(temp);
                IdeaList.Remove(temp);
                IdeaList.Insert(index, newData);
                DataGrid_Idea.ItemsSource = IdeaList;
            }
            catch (Exception ex)
            {
                LogManager.Error("批量修改Title出错", ex);
            }
        }

        /// <summary>
        /// Batch description edit, limited to 24 characters and applied only to 直播 rows in both
        /// modes.
        /// </summary>
        private void NewEditIdeaDescription(object sender, RoutedEventArgs e)
        {
            try
            {
                var module = new ModuleEditIdeaItem();
                module.SetTipName("编辑创意描述", 24, DataGrid_Idea.SelectedCount, false);
                module.JwTextBox_Name.Watermark = $"请输入创意描述，最多输入24个字符";
                if (ShellWindow.PopupShowDialog("批量修改", module, Window.GetWindow(this)) == false)
                {
                    return;
                }

                // Key 0 writes one shared value; any other key writes values by position to the
                // selected rows.
                if (MyConvert.ToInt(module.JwGroupBox_Type.GetSelectedKey(), 0) == 0)
                {
                    var result = module.Result.Data[0];
                    if (result == null)
                    {
                        return;
                    }
                    // The shared value goes to every 直播 idea in IdeaList, whether or not its row
                    // is selected.
                    foreach (var item in IdeaList)
                    {
                        if (item.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.直播)
                        {
                            item.Description = result;
                            if (item.IdeaContent != null)
                                item.IdeaContent.Description = result;
                        }

                    }
                    DataGrid_Idea.ItemsSource = IdeaList;
                }
                else
                {
                    var result = module.Result.Data;
                    if (result == null || result.Count == 0)
                    {
                        return;
                    }
                    // Each selected row i is paired with result[i], and only 直播 rows are changed;
                    // e.g. rows [video, 直播] with results [x, y] set only the second row to y.
                    var list = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
                    for (var i = 0; i < list.Count; i++)
                    {
                        if (list[i].Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.直播)
                        {
                            list[i].Description = result[i];
                            if (list[i].IdeaContent != null)
                                list[i].IdeaContent.Description = result[i];
                        }

                    }
                    DataGrid_Idea.ItemsSource = IdeaList;
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("批量修改Title出错", ex);
            }
        }
        #endregion
    }
}
