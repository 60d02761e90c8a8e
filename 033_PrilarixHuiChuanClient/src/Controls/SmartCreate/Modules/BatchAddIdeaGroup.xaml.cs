/*
 * Provides a popup for sorting a batch of ideas into named idea groups and handing the grouped
 * result back to its caller. The constructor takes an account map and wires the buttons, the style
 * selector and the SelIdeaContent callbacks. Style key 0 shows the selectable grid, where the
 * group popup assigns names to the selected rows either manually or evenly. Each assignment is
 * recorded both on the items and in a key-to-group-names map that is passed back to
 * SelIdeaContent. On submit, GetValue builds a group-to-items dictionary ordered by the known
 * group names, and the dictionary is passed to RefrshIdeaGroup before the drawer closes.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using ResultStateEnum = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    /// <summary>
    /// BatchAddIdeaGroup.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddIdeaGroup : SmartCreateControlPopup, IResultFilter<Dictionary<string, List<IdeaGridItem>>>
    {
        /// <summary>
        /// Every group name known to this popup. It seeds the group popup and decides which keys,
        /// in what order, GetValue returns; groups that items name but that are missing here are
        /// left out of the result.
        /// </summary>
        List<string> AllIdeaGroupName = new List<string>();
        //添加的创意名对应的创意组名
        Dictionary<string, string> updEditIdeaGroupName = new Dictionary<string, string>();
        /// <summary>
        /// 标记是否切换了创意样式
        /// </summary>
        public int selStyleIndex = 0;
        /// <summary>
        /// 添加创意组名前缀
        /// </summary>
        private int tjIdeaGroupNameQzIndex = 0;
        /// <summary>
        /// Only the keys are used: SelIdeaContent_GetSelAccids returns them as the account id list.
        /// </summary>
        private Dictionary<long, string> accDic = new Dictionary<long, string>();
        /// <summary>
        /// Invoked with the grouped data only after GetValue succeeds on submit, just before the
        /// drawer closes.
        /// </summary>
        public Action<Dictionary<string, List<IdeaGridItem>>> RefrshIdeaGroup;    // 刷新触发

        /// <summary>
        /// 执行结果
        /// </summary>
        public Result<Dictionary<string, List<IdeaGridItem>>> Result { get; private set; } = new Result<Dictionary<string, List<IdeaGridItem>>>();

        /// <summary>
        /// InitializeComponent must run before InitMethod, because InitMethod subscribes to the
        /// named controls it creates.
        /// </summary>
        public BatchAddIdeaGroup(Dictionary<long, string> accDic)
        {
            InitializeComponent();
            this.accDic = accDic;
            InitMethod();
        }

        //点击按钮添加Ui
        private void InitMethod()
        {
            // Each SelIdeaContent hook below lets that child read this popup's state (style index,
            // account ids, drawer) or write back into the style selector and its summary text.
            this.JwButton_Submit.Click += JwButton_Submit_Click;
            this.JwButton_Cancle.Click += JwButton_Cancle_Click;
            JwButton_GroupIdea.Click += JwButton_GroupIdea_Click;
            AllIdeaStyle.SelectionChanged += AllIdeaStyle_SelectionChanged;
            SelIdeaContent.GetIdeaStyle += SelIdeaContent_GetIdeaStyle;
            SelIdeaContent.GetSelAccids += SelIdeaContent_GetSelAccids;
            SelIdeaContent.SetSelIndex += SelIdeaContent_SetSelIndex;
            SelIdeaContent.GetSelDrawer += SelIdeaContent_GetSelDrawer;
            SelIdeaContent.SetAllStyleStr += SelIdeaContent_SetAllStyleStr;
            SelIdeaContent.SetAllStyleNumHandler += SelIdeaContent_SetAllStyleNumHandler;

            // Sizing waits for Loaded, when the drawer's content grid has been laid out and has
            // heights to read.
            Loaded += BatchAddIdeaGroup_Loaded;
            SelIdeaContent.ShowIdeaMatch(true);
        }

        private void BatchAddIdeaGroup_Loaded(object sender, RoutedEventArgs e)
        {
            mJwDrawer.SizeChanged += MJwDrawer_SizeChanged;
            // SizeChanged fires only on later changes, so the handler is called once by hand to
            // size the controls now; it never reads the null event argument.
            MJwDrawer_SizeChanged(mJwDrawer, null);
        }

        /// <summary>
        /// Leaves a 300-unit margin below the grid and a 150-unit margin below the content panel.
        /// For example, with ActualHeight 500 and Height 600, the grid gets 300 and the content
        /// panel 450. When ActualHeight is under a margin, the full Height is used instead.
        /// </summary>
        private void MJwDrawer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // Returns quietly when the sender is not a drawer or its content is not a Grid, so
                // nothing is resized.
                JwDrawer drawer = sender as JwDrawer;
                if (drawer == null)
                {
                    return;
                };
                Grid grid = drawer.Content as Grid;
                if (grid == null)
                {
                    return;
                }
                double dataGridHeight = grid.ActualHeight < 300 ? grid.Height : grid.Height - 300;
                double contentHeight = grid.ActualHeight < 150 ? grid.Height : grid.Height - 150;

                DataGrid_Idea.Height = dataGridHeight;
                SelIdeaContent.Height = dataGridHeight;
                SelIdeaContent.Height = contentHeight;
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_16, ex);
            }
        }

        private void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_13, ex);
            }
        }

        /// <summary>
        /// 创意提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The latest GetValue outcome is kept in the public Result property, so callers
                // can read what was submitted.
                Result = GetValue();
                if (Result.State != ResultStateEnum.Success || Result.Data == null)
                {
                    //显示错误
                    JwLabel_Error.Visibility = Visibility.Visible;
                    // The message shown is the first failure recorded by GetValue, for example the
                    // item whose group name is empty.
                    JwLabel_Error.Content = Result.Fails[0].Message;
                    return;
                }
                else
                {
                    JwLabel_Error.Visibility = Visibility.Collapsed;
                }
                // The drawer closes only on success; on failure it stays open with the error label
                // visible.
                RefrshIdeaGroup?.Invoke(Result.Data);
                mJwDrawer.Close();


            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_18, ex);
            }
        }

        /// <summary>
        /// 打开批量创意组管理对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_GroupIdea_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Group assignment works on the selected rows, so with none selected a message is
                // shown and no popup opens.
                if (DataGrid_Idea.SelectedCount == 0)
                {
                    JwMessageBox.Show(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_19);
                    return;
                }

                GroupIdeaPopup groupIdeaPopup = new GroupIdeaPopup();
                // The popup receives the known group names, the number of selected rows and the
                // current prefix index.
                groupIdeaPopup.SetGroupNames(AllIdeaGroupName, DataGrid_Idea.SelectedCount, tjIdeaGroupNameQzIndex);
                if (ShellWindow.PopupShowDialog(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_12, groupIdeaPopup, Window.GetWindow(this)))
                {
                    if (groupIdeaPopup.Result.State != ResultStateEnum.Success || groupIdeaPopup.Result.Data == null)
                    {
                        return;
                    }
                    DistributionIdea distributionIdea = groupIdeaPopup.Result.Data;
                    // The popup's MaxIndex is stored and passed to the next popup call, so each
                    // call starts from where the previous one left off.
                    tjIdeaGroupNameQzIndex = distributionIdea.MaxIndex;
                    switch (distributionIdea.Type)
                    {
                        case DistributionTypes.Manual:
                            MannualDistributionIdea(distributionIdea.GroupNames);
                            break;
                        case DistributionTypes.Average:
                            AverageDistributionIdea(distributionIdea.GroupNames);
                            break;
                    }
                    // Names the popup reports are merged into the known list and deduplicated, so
                    // GetValue returns a key for each of them even when no idea was assigned to
                    // it.
                    AllIdeaGroupName.AddRange(distributionIdea.AllGroupNames);
                    AllIdeaGroupName = AllIdeaGroupName.Distinct().ToList();//创意组去重
                }
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_20, ex);
            }
        }

        /// <summary>
        /// Splits the selected ideas into consecutive runs, one per group, and gives the leftover
        /// items to the first groups one each. For example, 7 ideas and 3 groups give avgCount 2
        /// and remain 1: group 0 gets items 0–2, group 1 gets items 3–4 and group 2 gets items 5–6.
        /// With 2 ideas and 3 groups, groups 0 and 1 get one idea each and group 2 gets none. An
        /// empty group list makes the division throw, and the catch below logs it.
        /// </summary>
        private void AverageDistributionIdea(List<string> groupNames)
        {
            try
            {
                List<IdeaGridItem> ideaItems = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
                if (ideaItems == null || ideaItems.Count == 0)
                    return;
                int avgCount = ideaItems.Count / groupNames.Count;//每个组分配
                int remain = ideaItems.Count % groupNames.Count;
                int startIndex = 0, endIndex = 0;
                for (int i = 0; i < groupNames.Count; i++)
                {
                    int realAvg = avgCount + (i < remain ? 1 : 0);
                    endIndex += realAvg;
                    // The name is added to any groups the item already has, not put in their
                    // place, so repeated runs build up names on an item.
                    for (int j = startIndex; j < endIndex; j++)
                    {
                        if (ideaItems[j].IdeaGroupNames == null)
                            ideaItems[j].IdeaGroupNames = new List<string>();
                        ideaItems[j].IdeaGroupNames.Add(groupNames[i]);
                        // Deduplicating after each add keeps the same group from appearing twice
                        // when it is assigned again.
                        ideaItems[j].IdeaGroupNames = ideaItems[j].IdeaGroupNames.Distinct().ToList();
                        ideaItems[j].GroupName = string.Join(";", ideaItems[j].IdeaGroupNames);
                        // The map entry is overwritten with the item's full joined list, so it
                        // always matches the item's GroupName.
                        updEditIdeaGroupName[ideaItems[j].GetIdeaKey()] = ideaItems[j].GroupName;
                    }
                    startIndex = endIndex;
                }
                DataGrid_Idea.FreshData();
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_21, ex);
            }
        }

        //手动分配
        private void MannualDistributionIdea(List<string> groupNames)
        {
            try
            {
                foreach (var ideaItem in DataGrid_Idea.GetSelectedDataList<IdeaGridItem>())
                {
                    if (ideaItem.IdeaGroupNames == null)
                        ideaItem.IdeaGroupNames = new List<string>();
                    ideaItem.IdeaGroupNames.AddRange(groupNames);
                    ideaItem.IdeaGroupNames = ideaItem.IdeaGroupNames.Distinct().ToList();
                    ideaItem.GroupName = string.Join(";", ideaItem.IdeaGroupNames);
                    updEditIdeaGroupName[ideaItem.GetIdeaKey()] = ideaItem.GroupName;
                }
                // The grid is refreshed once after all items change, so the new GroupName text
                // shows up.
                DataGrid_Idea.FreshData();
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_22, ex);
            }
        }

        //点击创意样式将数据显示在创意样式
        private void JwButton_Idea_Style(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both button handlers expect the row's IdeaGridItem in the button Tag and ignore
                // clicks without one.
                if (!(sender is JwButton jwButton) || jwButton.Tag == null || !(jwButton.Tag is IdeaGridItem))
                    return;

                IdeaGridItem ideaGridItem = jwButton.Tag as IdeaGridItem;
                if (ideaGridItem == null)
                    return;
                // Selects the style whose key is the item's Style cast to int, so the selector
                // moves to that idea's style.
                AllIdeaStyle.SetSelectedByKey<int>((int)ideaGridItem.Style);
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_23, ex);
            }

        }

        //删除按钮
        private void JwButton_DeleteIdea_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is JwButton jwButton) || jwButton.Tag == null || !(jwButton.Tag is IdeaGridItem))
                    return;

                IdeaGridItem ideaGridItem = jwButton.Tag as IdeaGridItem;
                if (ideaGridItem == null)
                    return;

                // The list is taken from SelIdeaContent and assigned back as the grid source after
                // the item is removed.
                ItemCollection<IdeaGridItem> gridList = SelIdeaContent.SetIdeaSource();
                gridList.Remove(ideaGridItem);
                DataGrid_Idea.ItemsSource = gridList;//刷新表格数据
                DataGrid_Idea.FreshData();
                //刷新创意内容
                SelIdeaContent.ShowIdeaContent(ideaGridItem);
                // Recounts the style summary from the remaining items, then removes the deleted
                // idea's key so GetValue and SelIdeaContent no longer see its group names.
                RefrshAllIdeaStyleText(gridList);
                updEditIdeaGroupName.Remove(ideaGridItem.GetIdeaKey());//得到被删除的key
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreateModulesBatchAddIdeaGroup.CreateTask24, ex);
            }
        }
        /// <summary>
        /// 刷新创意样式上的文本
        /// </summary>
        /// <param name="gridList"></param>
        private void RefrshAllIdeaStyleText(ItemCollection<IdeaGridItem> gridList)
        {
            // Builds text of the form "创意数量" + total + one "<value,description：count>" entry per
            // style. The seven listed styles always appear, starting at 0. A style not listed is
            // added through the indexer and appears after them.
            try
            {
                if (gridList == null || gridList.Count == 0)
                {
                    AllIdeaStyle.ItemsText = "创意数量0";
                    return;
                }
                Dictionary<EIdeaStyle, int> forAllStyleCount = new Dictionary<EIdeaStyle, int>()
                {
                    { EIdeaStyle.TextSlide,0},
                    { EIdeaStyle.OnlyMin3ImgLow5AddText,0},
                    { EIdeaStyle.OnlyMinImgLow7AddText,0},{ EIdeaStyle.OnlyText,0 },
                    { EIdeaStyle.Min3ImgLow5OrOnlyText,0 },{ EIdeaStyle.MinImgLow7OrOnlyText,0},
                    {EIdeaStyle.MicroInformationStream,0 }
                };
                // Grouping by Style overwrites a preset 0 with the real count; styles with no
                // items keep 0.
                foreach (var item in gridList.GroupBy(x => x.Style))
                {
                    forAllStyleCount[item.Key] = item.Count();
                }

                string allStyleStr = "";
                foreach (var styleId in forAllStyleCount.Keys)
                {
                    allStyleStr += string.Format("<{0},{1}：{2}>", (int)styleId, styleId.ToDesc(), forAllStyleCount[styleId]);
                }
                AllIdeaStyle.ItemsText = string.Format("创意数量{0}{1}", gridList.Count, allStyleStr);
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_25, ex);
            }
        }
        //切换创意样式
        private void AllIdeaStyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Key 0 shows the grid for group assignment, and a positive key shows the content
                // editor for that style. A negative key changes no visibility, but the steps after
                // the if/else still run.
                int selindex = 0;
                selindex = MyConvert.ToInt(((JwGroupBox)sender).GetSelectedKey());
                if (selindex > 0)
                {
                    DataGrid_Idea.Visibility = Visibility.Collapsed;
                    SelIdeaContent.Visibility = Visibility.Visible;
                    ClickOpeateAndShowError.Visibility = Visibility.Collapsed;
                    JwButton_GroupIdea.Visibility = Visibility.Collapsed;
                }
                else if (selindex == 0)
                {
                    DataGrid_Idea.Visibility = Visibility.Visible;
                    SelIdeaContent.Visibility = Visibility.Collapsed;
                    ClickOpeateAndShowError.Visibility = Visibility.Visible;
                    JwButton_GroupIdea.Visibility = Visibility.Visible;
                    // Returning to the grid reloads its rows from SelIdeaContent and rebuilds the
                    // key map from scratch. Items whose GroupName equals "无" are left out.
                    DataGrid_Idea.ItemsSource = SelIdeaContent.SetIdeaSource();
                    updEditIdeaGroupName = new Dictionary<string, string>();
                    foreach (var item in SelIdeaContent.SetIdeaSource())
                    {
                        if (!item.GroupName.Equals("无"))
                        {
                            // Add throws if two items share a key; the catch then logs it and the
                            // remaining steps of this handler are skipped.
                            updEditIdeaGroupName.Add(item.GetIdeaKey(), item.GroupName);
                        }
                    }
                }
                // The editor's children and both text fields are cleared before SetContentValue
                // loads the newly chosen style.
                SelIdeaContent.SelContent.Children.Clear();
                SelIdeaContent.MyRichText.Text = SelIdeaContent.Idea_Source.Text = "";
                SelIdeaContent.SetContentValue((EIdeaStyle)selindex);
                SelIdeaContent.SetIdeaGroupNames(updEditIdeaGroupName);
                // Stored last, so SelIdeaContent_GetIdeaStyle reports the new style only after the
                // steps above have finished.
                selStyleIndex = selindex;
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_26, ex);
            }

        }

        //定义SelIdeaContent获取创意样式的委托
        private int SelIdeaContent_GetIdeaStyle()
        {
            return selStyleIndex;
        }

        //定义SelIdeaContent获取账户信息的委托
        private List<long> SelIdeaContent_GetSelAccids()
        {
            // Both branches return a new list, so the caller gets an empty list rather than null
            // when there are no accounts.
            if (accDic.Count > 0)
            {
                List<long> accids = new List<long>();
                foreach (var item in accDic.Keys)
                {
                    accids.Add(item);
                }
                return accids;
            }
            else
            {
                return new List<long>();
            }
        }

        //定义SelIdeaContent设置样式选择状态的委托
        private void SelIdeaContent_SetSelIndex(int? index)
        {
            // The key is nullable, so the selection can be set from an int? value.
            AllIdeaStyle.SetSelectedByKey<int?>(index);
        }
        //定义SelIdeaContent获取当前抽屉的委托
        private JwDrawer SelIdeaContent_GetSelDrawer()
        {
            return mJwDrawer;
        }

        private void SelIdeaContent_SetAllStyleStr(string str)
        {
            AllIdeaStyle.ItemsText = str;
        }
        /// <summary>
        /// Same summary format as RefrshAllIdeaStyleText, but each count is the number of image
        /// items given for that style. The total comes from SelIdeaContent.GetIdeaSourceCount, not
        /// from these lists.
        /// </summary>
        private void SelIdeaContent_SetAllStyleNumHandler(Dictionary<EIdeaStyle, List<ModuleIdeaContentNew.ImageItem>> keys)
        {
            try
            {
                Dictionary<EIdeaStyle, int> forAllStyleCount = new Dictionary<EIdeaStyle, int>()
                {
                    { EIdeaStyle.TextSlide,0},
                    { EIdeaStyle.OnlyMin3ImgLow5AddText,0},
                    { EIdeaStyle.OnlyMinImgLow7AddText,0},{ EIdeaStyle.OnlyText,0 },
                    { EIdeaStyle.Min3ImgLow5OrOnlyText,0 },{ EIdeaStyle.MinImgLow7OrOnlyText,0},
                    {EIdeaStyle.MicroInformationStream,0 }
                };
                foreach (var key in keys.Keys)
                {
                    // Null or empty lists leave the preset 0 in place.
                    if (keys[key] != null && keys[key].Count != 0)
                        forAllStyleCount[key] = keys[key].Count;
                }

                string allStyleStr = "";
                foreach (var styleId in forAllStyleCount.Keys)
                {
                    allStyleStr += string.Format("<{0},{1}：{2}>", (int)styleId, styleId.ToDesc(), forAllStyleCount[styleId]);
                }
                int iderDataCount = SelIdeaContent.GetIdeaSourceCount();
                AllIdeaStyle.ItemsText = string.Format("创意数量{0}{1}", iderDataCount, allStyleStr);
            }
            catch (Exception ex)
            {
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_27, ex);
            }
        }

        #region 公共方法

        /// <summary>
        /// 获取表格值
        /// </summary>
        /// <returns></returns>
        public Result<Dictionary<string, List<IdeaGridItem>>> GetValue()
        {
            try
            {
                // Fails on the first item with an empty GroupName or null IdeaGroupNames, and the
                // message includes that item's No. Groups are only built when every item has at
                // least one name.
                var gridList = SelIdeaContent.SetIdeaSource();
                Dictionary<string, List<IdeaGridItem>> dataTemp = new Dictionary<string, List<IdeaGridItem>>();
                foreach (var item in gridList)
                {
                    if (string.IsNullOrEmpty(item.GroupName) || item.IdeaGroupNames == null)
                        return Result.Fail(string.Format(ResSuperMind.Item0xFaf20, item.No));
                    foreach (var temp in item.IdeaGroupNames)
                    {
                        List<IdeaGridItem> picList;
                        if (!dataTemp.TryGetValue(temp, out picList))
                            dataTemp[temp] = new List<IdeaGridItem>();
                        // One CopyNew result per group name is added, so an idea in two groups
                        // appears under both keys.
                        dataTemp[temp].Add(item.CopyNew());
                    }
                }

                Dictionary<string, List<IdeaGridItem>> newDataTemp = new Dictionary<string, List<IdeaGridItem>>();
                // Sorts the field itself, so the stored list is left in dictionary order. For
                // example, items A{g1,g2} and B{g2} with known names [g2,g1,g3] give g1:[A],
                // g2:[A,B] and g3:[] in that order.
                AllIdeaGroupName.Sort();//按字典排序
                foreach (string groupName in AllIdeaGroupName)
                {
                    List<IdeaGridItem> picList;
                    if (!dataTemp.TryGetValue(groupName, out picList))
                        picList = new List<IdeaGridItem>();
                    newDataTemp[groupName] = picList;
                }

                return Result.Success(newDataTemp);
            }
            catch (Exception ex)
            {
                // Any exception becomes a failed result carrying its message, so the submit
                // handler shows it instead of closing.
                log.Error(ResSuperMind.SmartCreate_Modules_BatchAddIdeaGroup_22, ex);
                return Result.Fail(ex.Message);
            }

        }


        public override IResult ResultFilter()
        {
            // Runs GetValue again instead of returning the Result stored at submit.
            return GetValue();
        }


        /// <summary>
        /// 设置创意组名
        /// </summary>
        /// <param name="names"></param>
        /// <param name="aIndex"></param>
        public void SetIdeaGroupName(List<string> names, int aIndex)
        {
            // The prefix index is always set, while the known names are replaced only when a
            // non-empty list is given.
            this.tjIdeaGroupNameQzIndex = aIndex;
            if (names == null || names.Count == 0)
                return;
            this.AllIdeaGroupName.Clear();
            this.AllIdeaGroupName.AddRange(names);
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(Dictionary<string, List<IdeaGridItem>> data)
        {

        }


        #endregion
    }
}
