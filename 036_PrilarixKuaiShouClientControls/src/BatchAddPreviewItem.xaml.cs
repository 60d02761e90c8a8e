/*
 * Builds a preview grid of ad rows for one account, lets the user edit those rows, and then
 * publishes them through the Kuaishou feed API. The constructor stores a BatchAddPreviewItemData
 * and calls InitData. InitData first crosses plans, strategies and targets into rows with
 * AddMatchAll, AddMatchStrategy or AddMatchTarget. It then attaches creatives, either one
 * programmatic idea per row or one of four custom-idea distributions. Each edit handler takes its
 * rows from the grid selection (via GetSelectedItems) or from a cell button's Tag, opens a dialog
 * through ShellWindow.PopupShowDialog and writes the result back to those rows. Publish creates or
 * reuses plan, group and idea ids through three dictionaries held by the control, so a later
 * Publish call skips objects it already created and rows already marked published.
 */
using Prilarix.Control;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Prilarix.KuaiShou.Client.Controls.BatchAdd;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using System.Windows;
using System.Windows.Controls;
using Prilarix.KuaiShou.Client.Common;
using QuaveNor;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Feed.Kuaishou;
using Prilarix.Data.V3.Kuaishou;
using System.Windows.Input;
using QuaveNor.Ellanix.V4;
using Prilarix.KuaiShou.Bll;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.ExControl;
using Plan = QuaveNor.Feed.Kuaishou.Plan;
using Group = QuaveNor.Feed.Kuaishou.Group;
using Idea = QuaveNor.Feed.Kuaishou.Idea;
using PlanList = QuaveNor.Feed.Kuaishou.Model.PlanList;
using GroupList = QuaveNor.Feed.Kuaishou.Model.GroupList;
using IdeaList = QuaveNor.Feed.Kuaishou.Model.IdeaList;
using BLog = Prilarix.Control.Log.Log;
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;
using WhiteListHelper = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// BatchAddPreviewItem.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPreviewItem : UserControl
    {
        /// <summary>
        /// 单元最多创意数
        /// </summary>
        private const int MaxIdeaCountPerGroup = 15;

        /// <summary>
        /// Maps a plan name to the plan id that Publish created for it. Rows sharing a plan name
        /// therefore create that plan once. The map lives as long as the control, so a second
        /// Publish call reuses it as well.
        /// </summary>
        private Dictionary<string, long> PlanIdDictionary = new Dictionary<string, long>();

        /// <summary>
        /// Maps a key built from plan id, the horizontal-bar constant and group name to the group
        /// id that Publish created. Rows with the same group name under the same plan share one
        /// group.
        /// </summary>
        private Dictionary<string, long> GroupIdDictionary = new Dictionary<string, long>();

        /// <summary>
        /// Holds idea keys built from plan id, the space constant, group id, the horizontal-bar
        /// constant and either the custom idea title or the programmatic package name. Publish uses
        /// these keys to skip creatives it has already added under a group.
        /// </summary>
        private Dictionary<string, long> IdeaIdDictionary = new Dictionary<string, long>();

        /// <summary>
        /// Takes the source data for one account's preview; InitData derives every grid row from
        /// it.
        /// </summary>
        public BatchAddPreviewItem(BatchAddPreviewItemData aPreviewItemData)
        {
            // Stored before InitializeComponent so the data is already present when InitData runs
            // right after the XAML loads.
            PreviewItemData = aPreviewItemData;

            InitializeComponent();

            // Must come after InitializeComponent, because it sets column visibility and fills
            // Grid_PreviewItem, which exist only once the XAML is loaded.
            InitData();

            // Only the copy and delete buttons are subscribed here, after InitializeComponent has
            // created them.
            JwButton_Copy.Click += JwButton_Copy_Click;

            JwButton_Delete.Click += JwButton_Delete_Click;
        }

        /// <summary>
        /// Source data for the whole preview: the account, the candidate plan, strategy and target
        /// lists, the idea set, the scene list and the group naming rule. The row builders read
        /// from it. The edit dialogs offer its lists as choices, and UpdateGroupNameRule writes the
        /// new rule back into it.
        /// </summary>
        private BatchAddPreviewItemData PreviewItemData { get; set; }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Fills the grid in two stages. First it builds rows from plans, strategies and
            // targets according to PlanMatch. Then it attaches creatives according to UnitType and
            // IdeaMatch. Any exception is logged, and because the grid is filled only at the end,
            // a failed build leaves the grid contents unchanged.
            try
            {
                // With a null source, the account label and the grid are cleared and nothing is
                // built.
                if (PreviewItemData == null)
                {
                    ClearData();
                    return;
                }
                // The header shows the account name followed by its id in parentheses.
                JwTextBlock_AccName.Text = $"{PreviewItemData.AccData.AName} ({PreviewItemData.AccData.Aid})";


                // Starts empty, so a PlanMatch value outside the three handled cases produces a
                // grid with no rows.
                List<BatchAddPreviewItemGridData> lItemDataList = new List<BatchAddPreviewItemGridData>();

                // The category tag column is shown only for accounts on the cysalia white list.
                if (WhiteListHelper.WhiteListType(MyConvert.ToLong(PreviewItemData.AccData.Aid), EWhiteListType.cysalia))
                {
                    JwDataGridTemplateColumn_CategoryTag.Visibility = Visibility.Visible;
                }
                else
                {
                    JwDataGridTemplateColumn_CategoryTag.Visibility = Visibility.Collapsed;
                }

                // The monitor-link column is visible only when the preview's Scene list contains
                // 1, 2, 6 or 7; any other scene set hides it.
                if (PreviewItemData.Scene.Contains(1) || PreviewItemData.Scene.Contains(2)
                    || PreviewItemData.Scene.Contains(6) || PreviewItemData.Scene.Contains(7))
                {
                    JwDataGridTemplateColumn_Monitor.Visibility = Visibility.Visible;
                }
                else
                {
                    JwDataGridTemplateColumn_Monitor.Visibility = Visibility.Collapsed;
                }

                // The Android download column follows this preview's own BatchAddPlanType, while
                // the column titles below read the shared BatchAddManager state instead.
                if (PreviewItemData.BatchAddPlanType == EBatchAddPlanType.Android)
                {
                    JwDataGridTemplateColumn_AndroidDownload.Visibility = Visibility.Visible;
                }
                else
                {
                    JwDataGridTemplateColumn_AndroidDownload.Visibility = Visibility.Collapsed;
                }

                // The link column is titled as a plan name when BatchAddManager.PlanType is the
                // enum's default value, and as a group name otherwise.
                JwDataGridTemplateColumn_AppLink.ColumnTitle = BatchAddManager.PlanType == default(EBatchAddPlanType) ? "计划名称" : "组名称";

                // When the shared optimisation action type is known, its ToDesc text is appended
                // to the title in full-width parentheses.
                if (BatchAddManager.OcpxActionType != EOcpxActionType.UNKNOWN)
                {
                    JwDataGridTemplateColumn_AppLink.ColumnTitle += $"（{BatchAddManager.OcpxActionType.ToDesc()}）";
                }

                // Chooses how plans, strategies and targets are combined into rows. AddMatchAll
                // produces the full cross product; the other two pair plans round-robin with
                // strategies or with targets.
                switch (PreviewItemData.PlanMatch)
                {
                    case EBatchAddPlanMatch.All:
                        lItemDataList = AddMatchAll(PreviewItemData);
                        break;
                    case EBatchAddPlanMatch.Strategy:
                        lItemDataList = AddMatchStrategy(PreviewItemData);
                        break;
                    case EBatchAddPlanMatch.Target:
                        lItemDataList = AddMatchTarget(PreviewItemData);
                        break;
                }

                // Programmatic units ignore IdeaMatch and give each row the preview's programmatic
                // idea. Custom units go through the four distributions in the else branch.
                if (PreviewItemData.UnitType == EUnitType.PROGRAMAD)
                {
                    foreach (var lItemData in lItemDataList)
                    {
                        // The row's custom list is replaced with an empty one, so a programmatic
                        // row carries no custom creatives. The row then gets its own GetCopy
                        // result of the preview's programmatic idea, or null when the preview has
                        // none.
                        lItemData.IdeaData.IdeaCustom = new List<IdeaGridItem>();
                        lItemData.IdeaData.IdeaProgram = PreviewItemData.IdeaData.IdeaProgram?.GetCopy();

                        if (lItemData.IdeaData != null && lItemData.IdeaData.IdeaProgram != null)
                        {
                            List<MVideoFileItem> lVideoList = null;

                            // Thumbnails are taken from the first photo in the list only.
                            if (lItemData.IdeaData.IdeaProgram.PhotoList != null && lItemData.IdeaData.IdeaProgram.PhotoList.Length > 0)
                            {
                                // Without an image token, the photo's image path serves as both
                                // the first and the second thumbnail.
                                if (lItemData.IdeaData.IdeaProgram.PhotoList[0].ImageToken == null)
                                {
                                    lItemData.Image1 = lItemData.IdeaData.IdeaProgram.PhotoList[0].ImagePath;
                                    lItemData.Image2 = lItemData.Image1;
                                }
                                else
                                {
                                    // When the video account id is zero, the first thumbnail is
                                    // the video path with its extension changed to .jpg. Otherwise
                                    // the thumbnail file is looked up through
                                    // BIdea.GetVideoFileItems by account id and photo id. In both
                                    // cases the second thumbnail is the image path.
                                    if (lItemData.IdeaData.IdeaProgram.PhotoList[0].VideoAccountId == 0)
                                    {
                                        lItemData.Image1 = Path.ChangeExtension(lItemData.IdeaData.IdeaProgram.PhotoList[0].VideoPath, ".jpg");
                                    }
                                    else
                                    {
                                        lVideoList = BIdea.GetVideoFileItems(lItemData.IdeaData.IdeaProgram.PhotoList[0].VideoAccountId, new List<string>() { lItemData.IdeaData.IdeaProgram.PhotoList[0].PhotoId.ToString() });
                                        // If the lookup returns no items, Image1 stays unset, and
                                        // the check below then blanks both images.
                                        if (lVideoList.Count > 0)
                                        {
                                            lItemData.Image1 = lVideoList[0].VideoThumbFullFile;
                                        }
                                    }

                                    lItemData.Image2 = lItemData.IdeaData.IdeaProgram.PhotoList[0].ImagePath;
                                }
                            }

                            // A row holding a programmatic idea counts as one creative, however
                            // many photos it has; the check below can still reset this to zero.
                            lItemData.IdeaCount = 1;
                        }

                        // Both thumbnails must be present. If either is missing, both are blanked
                        // and the creative count drops to zero, so a row shows both images or
                        // neither.
                        if (lItemData.Image1 == null || lItemData.Image2 == null)
                        {
                            lItemData.Image1 = string.Empty;
                            lItemData.Image2 = string.Empty;
                            lItemData.IdeaCount = 0;
                        }
                    }
                }
                else
                {
                    // Each custom distribution receives the rows built above and returns the same
                    // list with creatives attached.
                    switch (PreviewItemData.IdeaMatch)
                    {
                        case EBatchAddIdeaMatch.All:
                            lItemDataList = AddMatchAll(lItemDataList, PreviewItemData);
                            break;

                        case EBatchAddIdeaMatch.Order:
                            lItemDataList = AddMatchOrder(lItemDataList, PreviewItemData);
                            break;

                        case EBatchAddIdeaMatch.Material:
                            lItemDataList = AddMatchMaterial(lItemDataList, PreviewItemData);
                            break;

                        case EBatchAddIdeaMatch.Title:
                            lItemDataList = AddMatchTitle(lItemDataList, PreviewItemData);
                            break;
                    }
                }

                // The grid is filled once, in page mode, after every row and its creatives have
                // been prepared.
                Grid_PreviewItem.SetDataSource(lItemDataList, JwDataGridConditionType.Page);
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][InitData] 异常：", ex);
            }
        }

        /// <summary>
        /// addall
        /// </summary>
        /// <param name="aPreviewItemData"></param>
        /// <returns></returns>
        private List<BatchAddPreviewItemGridData> AddMatchAll(BatchAddPreviewItemData aPreviewItemData)
        {
            // Full cross product: each plan, strategy and target combination becomes one row. For
            // example, 2 plans, 3 strategies and 2 targets give 12 rows. If any of the three lists
            // is empty, no rows result.
            List<BatchAddPreviewItemGridData> lDataSource = new List<BatchAddPreviewItemGridData>();
            // One-based running number passed to the group naming rule. It counts rows across all
            // three loops, so the last row of the 12-row example gets index 12.
            int index = 1;
            foreach (var lPlanPopupData in aPreviewItemData.PlanData)
            {
                foreach (var lStrategyPopupData in aPreviewItemData.StrategyData)
                {
                    foreach (var lTargetPopupData in aPreviewItemData.TargetData)
                    {
                        var lItem = new BatchAddPreviewItemGridData();

                        // Each row gets its own idea container holding only the unit type and
                        // scene; InitData attaches creatives later.
                        lItem.IdeaData = new BatchAddIdeaData();
                        lItem.IdeaData.UnitType = aPreviewItemData.IdeaData.UnitType;
                        lItem.IdeaData.Scene = CopyValueHelper.CopyValue(aPreviewItemData.IdeaData.Scene);

                        lItem.AccData = aPreviewItemData.AccData;
                        // Each row holds its own GetCopy results for the plan, strategy and
                        // target, while the account data is the same object for every row.
                        lItem.PlanData = lPlanPopupData.GetCopy();
                        lItem.StrategyData = lStrategyPopupData.GetCopy();
                        lItem.TargetData = lTargetPopupData.GetCopy();
                        // The audience lists start empty, and the Audience column starts at the
                        // default constant, which is the same text GetKeywordWriteString returns
                        // when all lists are empty.
                        lItem.PopulationInclude = new List<long>();
                        lItem.PopulationExclude = new List<long>();
                        lItem.PopulationPaid = new List<long>();
                        lItem.TrackUrl = string.Empty;
                        lItem.Status = EPreviewItemStatus.None;
                        lItem.VStatus = string.Empty;
                        lItem.PlanName = lPlanPopupData.Name;
                        // The group name comes from the preview's naming rule, filled in with the
                        // preview's action type, this row's target name and its running index.
                        lItem.GroupName = GetConvertGroupName(aPreviewItemData.GroupNameRule, aPreviewItemData.OcpxActionType, lTargetPopupData.Name, index);
                        lItem.StrategyName = lStrategyPopupData.StrategyName;
                        lItem.TargetName = lTargetPopupData.Name;
                        lItem.Audience = SDKConstants._Default;
                        lItem.CategoryTag = SDKConstants._Empty;
                        lItem.AppLink = SDKConstants._Empty;
                        lItem.Convert = SDKConstants._Empty;
                        lItem.AndroidDownload = SDKConstants._Empty;
                        lItem.MonitorUrl = SDKConstants._Empty;

                        // Called once all fields above are assigned; the edit handlers call Verify
                        // again after changing a row.
                        lItem.Verify();
                        lDataSource.Add(lItem);
                        index++;
                    }
                }
            }

            return lDataSource;
        }

        /// <summary>
        /// match strategy
        /// 1.单元创意个数 = 单元名称个数
        /// 2.单元个数 = 推广组个数
        /// 3.推广组个数 > 单元创意个数
        /// </summary>
        /// <param name="aPreviewItemData"></param>
        /// <returns></returns>
        private List<BatchAddPreviewItemGridData> AddMatchStrategy(BatchAddPreviewItemData aPreviewItemData)
        {
            // Pairs plans with strategies one-to-one, wrapping the shorter list, and crosses each
            // pair with every target. The row count is max(plans, strategies) times targets. With
            // 2 plans and 3 strategies the pairs are s0-p0, s1-p1, s2-p0. With 3 plans and 2
            // strategies they are s0-p0, s1-p1, s0-p2.
            List<BatchAddPreviewItemGridData> lDataSource = new List<BatchAddPreviewItemGridData>();
            int index = 1;
            // Index into PlanData for the next strategy. It wraps back to zero at the end of the
            // list when plans are fewer than strategies.
            int pageIndex = 0;

            // The strategy list runs at least once. It runs again only while unused plans remain
            // and plans outnumber strategies. With 3 plans and 2 strategies, the second pass
            // handles s0-p2, after which the index equals 3 and the loop ends.
            do
            {
                foreach (var lStrategyPopupData in aPreviewItemData.StrategyData)
                {
                    // The plan is chosen once per strategy, so all targets under one strategy
                    // share the same plan. An empty PlanData makes this indexer throw, and the
                    // exception is logged by InitData's catch.
                    var lPlanPopupData = aPreviewItemData.PlanData[pageIndex];

                    foreach (var lTargetPopupData in aPreviewItemData.TargetData)
                    {
                        var lItem = new BatchAddPreviewItemGridData();

                        lItem.IdeaData = new BatchAddIdeaData();
                        lItem.IdeaData.UnitType = aPreviewItemData.IdeaData.UnitType;
                        lItem.IdeaData.Scene = CopyValueHelper.CopyValue(aPreviewItemData.IdeaData.Scene);

                        lItem.AccData = aPreviewItemData.AccData;
                        lItem.PlanData = lPlanPopupData.GetCopy();
                        lItem.StrategyData = lStrategyPopupData.GetCopy();
                        lItem.TargetData = lTargetPopupData.GetCopy();
                        lItem.PopulationInclude = new List<long>();
                        lItem.PopulationExclude = new List<long>();
                        lItem.PopulationPaid = new List<long>();
                        lItem.TrackUrl = string.Empty;
                        lItem.Status = EPreviewItemStatus.None;
                        lItem.VStatus = string.Empty;
                        lItem.PlanName = lPlanPopupData.Name;
                        lItem.GroupName = GetConvertGroupName(aPreviewItemData.GroupNameRule, aPreviewItemData.OcpxActionType, lTargetPopupData.Name, index);
                        lItem.StrategyName = lStrategyPopupData.StrategyName;
                        lItem.TargetName = lTargetPopupData.Name;
                        lItem.Audience = SDKConstants._Default;
                        lItem.CategoryTag = SDKConstants._Empty;
                        lItem.AppLink = SDKConstants._Empty;
                        lItem.Convert = SDKConstants._Empty;
                        lItem.AndroidDownload = SDKConstants._Empty;
                        lItem.MonitorUrl = SDKConstants._Empty;

                        lItem.Verify();
                        lDataSource.Add(lItem);
                        index++;
                    }

                    // Advances to the next plan after each strategy, however many targets that
                    // strategy produced.
                    pageIndex++;

                    // On reaching the end of the plans, the pass stops if there are at least as
                    // many plans as strategies, since every plan has then been used. Otherwise the
                    // index restarts at the first plan so the remaining strategies still get one.
                    if (pageIndex >= aPreviewItemData.PlanData.Count)
                    {
                        if (aPreviewItemData.PlanData.Count >= aPreviewItemData.StrategyData.Count)
                        {
                            break;
                        }

                        pageIndex = 0;
                    }

                }


            } while (pageIndex < aPreviewItemData.PlanData.Count && aPreviewItemData.PlanData.Count > aPreviewItemData.StrategyData.Count);

            return lDataSource;
        }

        /// <summary>
        /// match target
        /// 1.单元创意个数 = 单元名称个数
        /// 2.单元个数 =  转化组个数
        /// 3.转化组个数 > 单元创意个数
        /// </summary>
        /// <param name="aPreviewItemData"></param>
        /// <returns></returns>
        private List<BatchAddPreviewItemGridData> AddMatchTarget(BatchAddPreviewItemData aPreviewItemData)
        {
            // Same round-robin as AddMatchStrategy, with targets in place of strategies: plans
            // pair one-to-one with targets, and each pair is crossed with every strategy. With 1
            // plan, 3 targets and 2 strategies, all three targets use p0, which gives 6 rows.
            List<BatchAddPreviewItemGridData> lDataSource = new List<BatchAddPreviewItemGridData>();

            // The index counts every row, so group names are numbered consecutively across targets
            // and strategies.
            int index = 1;
            int pageIndex = 0;

            do
            {
                foreach (var lTargetPopupData in aPreviewItemData.TargetData)
                {
                    // The plan is chosen once per target, so all strategies under one target share
                    // a plan.
                    var lPlanPopupData = aPreviewItemData.PlanData[pageIndex];

                    foreach (var lStrategyPopupData in aPreviewItemData.StrategyData)
                    {
                        var lItem = new BatchAddPreviewItemGridData();

                        lItem.IdeaData = new BatchAddIdeaData();
                        lItem.IdeaData.UnitType = aPreviewItemData.IdeaData.UnitType;
                        lItem.IdeaData.Scene = CopyValueHelper.CopyValue(aPreviewItemData.IdeaData.Scene);

                        lItem.AccData = aPreviewItemData.AccData;
                        lItem.PlanData = lPlanPopupData.GetCopy();
                        lItem.StrategyData = lStrategyPopupData.GetCopy();
                        lItem.TargetData = lTargetPopupData.GetCopy();
                        lItem.PopulationInclude = new List<long>();
                        lItem.PopulationExclude = new List<long>();
                        lItem.PopulationPaid = new List<long>();
                        lItem.TrackUrl = string.Empty;
                        lItem.Status = EPreviewItemStatus.None;
                        lItem.VStatus = string.Empty;
                        lItem.PlanName = lPlanPopupData.Name;
                        lItem.GroupName = GetConvertGroupName(aPreviewItemData.GroupNameRule, aPreviewItemData.OcpxActionType, lTargetPopupData.Name, index);
                        lItem.StrategyName = lStrategyPopupData.StrategyName;
                        lItem.TargetName = lTargetPopupData.Name;
                        lItem.Audience = SDKConstants._Default;
                        lItem.CategoryTag = SDKConstants._Empty;
                        lItem.AppLink = SDKConstants._Empty;
                        lItem.Convert = SDKConstants._Empty;
                        lItem.AndroidDownload = SDKConstants._Empty;
                        lItem.MonitorUrl = SDKConstants._Empty;

                        lItem.Verify();
                        lDataSource.Add(lItem);
                        index++;
                    }

                    pageIndex++;

                    // Same stop rule as in AddMatchStrategy, measured against the target count
                    // instead.
                    if (pageIndex >= aPreviewItemData.PlanData.Count)
                    {
                        if (aPreviewItemData.PlanData.Count >= aPreviewItemData.TargetData.Count)
                        {
                            break;
                        }

                        pageIndex = 0;
                    }

                }


            } while (pageIndex < aPreviewItemData.PlanData.Count && aPreviewItemData.PlanData.Count > aPreviewItemData.TargetData.Count);


            return lDataSource;
        }

        /// <summary>
        /// ideamatch = EBatchAddIdeaMatch.All
        /// </summary>
        /// <param name="aDataSource"></param>
        /// <param name="aPreviewItemData"></param>
        /// <returns></returns>
        private List<BatchAddPreviewItemGridData> AddMatchAll(List<BatchAddPreviewItemGridData> aDataSource, BatchAddPreviewItemData aPreviewItemData)
        {
            // With no custom ideas at all, the rows are returned unchanged.
            if (aPreviewItemData.IdeaData == null || aPreviewItemData.IdeaData.IdeaCustom == null || aPreviewItemData.IdeaData.IdeaCustom.Count == 0)
            {
                return aDataSource;
            }

            foreach (var item in aDataSource)
            {
                // Replaces any earlier list, so each row ends up holding exactly the shared idea
                // set.
                item.IdeaData.IdeaCustom = new List<IdeaGridItem>();

                // Every row receives the same ideas, capped at MaxIdeaCountPerGroup. With 20
                // ideas, each row gets the first 15 and the last 5 are left out.
                if (aPreviewItemData.IdeaData.IdeaCustom.Count > MaxIdeaCountPerGroup)
                {
                    item.IdeaData.IdeaCustom.AddRange(aPreviewItemData.IdeaData.IdeaCustom.Take(MaxIdeaCountPerGroup));
                }
                else
                {
                    item.IdeaData.IdeaCustom.AddRange(aPreviewItemData.IdeaData.IdeaCustom);
                }

                // The first idea's two images become the row's thumbnails, and the count shows how
                // many ideas were attached.
                if (item.IdeaData != null && item.IdeaData.IdeaCustom != null && item.IdeaData.IdeaCustom.Count > 0)
                {
                    item.Image1 = item.IdeaData.IdeaCustom[0].Image1;
                    item.Image2 = item.IdeaData.IdeaCustom[0].Image2;
                    item.IdeaCount = item.IdeaData.IdeaCustom.Count;
                }

                if (item.Image1 == null || item.Image2 == null)
                {
                    item.Image1 = string.Empty;
                    item.Image2 = string.Empty;
                    item.IdeaCount = 0;
                }
            }

            return aDataSource;
        }

        /// <summary>
        /// ideamatch = EBatchAddIdeaMatch.Order
        /// </summary>
        /// <param name="aDataSource"></param>
        /// <param name="aPreviewItemData"></param>
        /// <returns></returns>
        private List<BatchAddPreviewItemGridData> AddMatchOrder(List<BatchAddPreviewItemGridData> aDataSource, BatchAddPreviewItemData aPreviewItemData)
        {
            if (aPreviewItemData.IdeaData == null || aPreviewItemData.IdeaData.IdeaCustom == null || aPreviewItemData.IdeaData.IdeaCustom.Count == 0)
            {
                return aDataSource;
            }

            // Deals ideas out one per row in order, wrapping over the rows. When ideas outnumber
            // rows, each idea is used once; when rows outnumber ideas, the ideas are cycled. With
            // 3 rows and 5 ideas, the rows get 2, 2 and 1. With 5 rows and 2 ideas, they get i0,
            // i1, i0, i1, i0.
            int pageIndex = 0;

            do
            {
                foreach (var lIdeaData in aPreviewItemData.IdeaData.IdeaCustom)
                {
                    var lItemData = aDataSource[pageIndex];

                    // A row without a list gets one on first use, and ideas are appended to
                    // whatever the row already holds.
                    if (lItemData.IdeaData.IdeaCustom == null)
                    {
                        lItemData.IdeaData.IdeaCustom = new List<IdeaGridItem>();
                    }

                    lItemData.IdeaData.IdeaCustom.Add(lIdeaData);

                    // Thumbnails and count are refreshed after every addition, so they reflect the
                    // row's first idea and its current total.
                    if (lItemData.IdeaData != null && lItemData.IdeaData.IdeaCustom != null && lItemData.IdeaData.IdeaCustom.Count > 0)
                    {
                        lItemData.Image1 = lItemData.IdeaData.IdeaCustom[0].Image1;
                        lItemData.Image2 = lItemData.IdeaData.IdeaCustom[0].Image2;
                        lItemData.IdeaCount = lItemData.IdeaData.IdeaCustom.Count;
                    }

                    if (lItemData.Image1 == null || lItemData.Image2 == null)
                    {
                        lItemData.Image1 = string.Empty;
                        lItemData.Image2 = string.Empty;
                        lItemData.IdeaCount = 0;
                    }

                    pageIndex++;

                    // Once every row has been visited, dealing stops if rows are at least as many
                    // as ideas. Otherwise it restarts at the first row for the remaining ideas.
                    if (pageIndex >= aDataSource.Count)
                    {
                        if (aDataSource.Count >= aPreviewItemData.IdeaData.IdeaCustom.Count)
                        {
                            break;
                        }

                        pageIndex = 0;
                    }
                }

            } while (pageIndex < aDataSource.Count && aDataSource.Count > aPreviewItemData.IdeaData.IdeaCustom.Count);

            return aDataSource;
        }

        /// <summary>
        /// ideamatch = EBatchAddIdeaMatch.Material
        /// </summary>
        /// <param name="aDataSource"></param>
        /// <param name="aPreviewItemData"></param>
        /// <returns></returns>
        private List<BatchAddPreviewItemGridData> AddMatchMaterial(List<BatchAddPreviewItemGridData> aDataSource, BatchAddPreviewItemData aPreviewItemData)
        {
            if (aPreviewItemData.IdeaData == null || aPreviewItemData.IdeaData.IdeaCustom == null || aPreviewItemData.IdeaData.IdeaCustom.Count == 0)
            {
                return aDataSource;
            }

            // Groups ideas by video URI. The distinct URIs, in first-seen order, are dealt out to
            // rows round-robin, and each row receives every idea that shares its URI. With ideas
            // A1, A2 and B1 over two videos and 3 rows, row 0 gets A1 and A2, row 1 gets B1, and
            // row 2 gets A1 and A2 again.
            List<string> lMaterialList = aPreviewItemData.IdeaData.IdeaCustom.Select(c => c.IdeaContent.VideoUri.Uri).Distinct().ToList();
            int pageIndex = 0;

            do
            {

                foreach (var _Material in lMaterialList)
                {
                    var lItemData = aDataSource[pageIndex];
                    if (lItemData.IdeaData.IdeaCustom == null)
                    {
                        lItemData.IdeaData.IdeaCustom = new List<IdeaGridItem>();
                    }

                    // The URI comparison is string Equals, so a match must be exact, including
                    // case.
                    lItemData.IdeaData.IdeaCustom.AddRange(aPreviewItemData.IdeaData.IdeaCustom.FindAll(p => _Material.Equals(p.IdeaContent.VideoUri.Uri)));

                    if (lItemData.IdeaData != null && lItemData.IdeaData.IdeaCustom != null && lItemData.IdeaData.IdeaCustom.Count > 0)
                    {
                        lItemData.Image1 = lItemData.IdeaData.IdeaCustom[0].Image1;
                        lItemData.Image2 = lItemData.IdeaData.IdeaCustom[0].Image2;
                        lItemData.IdeaCount = lItemData.IdeaData.IdeaCustom.Count;
                    }

                    if (lItemData.Image1 == null || lItemData.Image2 == null)
                    {
                        lItemData.Image1 = string.Empty;
                        lItemData.Image2 = string.Empty;
                        lItemData.IdeaCount = 0;
                    }

                    pageIndex++;

                    if (pageIndex >= aDataSource.Count)
                    {
                        // Same stop rule as in AddMatchOrder, measured against the number of
                        // distinct materials.
                        if (aDataSource.Count >= lMaterialList.Count)
                        {
                            break;
                        }

                        pageIndex = 0;
                    }
                }
            } while (pageIndex < aDataSource.Count && aDataSource.Count > lMaterialList.Count);

            return aDataSource;
        }

        /// <summary>
        /// ideamatch = EBatchAddIdeaMatch.Title
        /// </summary>
        /// <param name="aDataSource"></param>
        /// <param name="aPreviewItemData"></param>
        /// <returns></returns>
        private List<BatchAddPreviewItemGridData> AddMatchTitle(List<BatchAddPreviewItemGridData> aDataSource, BatchAddPreviewItemData aPreviewItemData)
        {
            if (aPreviewItemData.IdeaData == null || aPreviewItemData.IdeaData.IdeaCustom == null || aPreviewItemData.IdeaData.IdeaCustom.Count == 0)
            {
                return aDataSource;
            }

            // Same scheme as AddMatchMaterial, but ideas are grouped by identical VDescription
            // text instead of by video URI.
            List<string> lCaptionList = aPreviewItemData.IdeaData.IdeaCustom.Select(c => c.VDescription).Distinct().ToList();
            int pageIndex = 0;

            do
            {

                foreach (var _Caption in lCaptionList)
                {
                    var lItemData = aDataSource[pageIndex];
                    if (lItemData.IdeaData.IdeaCustom == null)
                    {
                        lItemData.IdeaData.IdeaCustom = new List<IdeaGridItem>();
                    }

                    // All ideas whose description equals this caption exactly are added to the row
                    // together.
                    lItemData.IdeaData.IdeaCustom.AddRange(aPreviewItemData.IdeaData.IdeaCustom.FindAll(p => _Caption.Equals(p.VDescription)));

                    if (lItemData.IdeaData != null && lItemData.IdeaData.IdeaCustom != null && lItemData.IdeaData.IdeaCustom.Count > 0)
                    {
                        lItemData.Image1 = lItemData.IdeaData.IdeaCustom[0].Image1;
                        lItemData.Image2 = lItemData.IdeaData.IdeaCustom[0].Image2;
                        lItemData.IdeaCount = lItemData.IdeaData.IdeaCustom.Count;
                    }

                    if (lItemData.Image1 == null || lItemData.Image2 == null)
                    {
                        lItemData.Image1 = string.Empty;
                        lItemData.Image2 = string.Empty;
                        lItemData.IdeaCount = 0;
                    }

                    pageIndex++;

                    if (pageIndex >= aDataSource.Count)
                    {
                        if (aDataSource.Count >= lCaptionList.Count)
                        {
                            break;
                        }

                        pageIndex = 0;
                    }
                }

            } while (pageIndex < aDataSource.Count && aDataSource.Count > lCaptionList.Count);

            return aDataSource;
        }

        /// <summary>
        /// 删除选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Selected rows are removed by their Guid values. With nothing selected the handler
            // returns silently, unlike the edit handlers that go through GetSelectedItems.
            var lItemDataList = Grid_PreviewItem.GetSelectedDataList<BatchAddPreviewItemGridData>();
            if (lItemDataList == null || lItemDataList.Count == 0)
            {
                return;
            }

            var lGuidList = lItemDataList.Select(c => c.Guid).ToList();
            Grid_PreviewItem.RemoveData(lGuidList.ToArray());
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Copy_Click(object sender, RoutedEventArgs e)
        {
            // Each selected row is duplicated with GetCopy, given a group name from NameAttachNum
            // and inserted into the grid.
            var lItemDataList = Grid_PreviewItem.GetSelectedDataList<BatchAddPreviewItemGridData>();
            if (lItemDataList == null || lItemDataList.Count == 0)
            {
                return;
            }

            foreach (var lItemData in lItemDataList)
            {
                var lCopyItemData = lItemData.GetCopy();

                // Group names are collected again for every copy, so a copy inserted earlier in
                // the same click is counted when naming the next one.
                List<string> lNames = new List<string>();
                foreach (BatchAddPreviewItemGridData item in Grid_PreviewItem.ItemsSource)
                {
                    lNames.Add(item.GroupName);
                }

                // NameAttachNum receives every current group name together with the copy's name,
                // and its result becomes the copy's group name.
                lCopyItemData.GroupName = lNames.NameAttachNum(lCopyItemData.GroupName);

                // Copies are inserted at index 0, so they appear at the top of the grid, with the
                // last one copied first.
                Grid_PreviewItem.InsertData(lCopyItemData, 0);
            }
        }

        /// <summary>
        /// 全部删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_DeleteAll_Click(object sender, RoutedEventArgs e)
        {
            Grid_PreviewItem.ClearDataSource();
        }

        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <param name="aItemDataList"></param>
        /// <returns></returns>
        private bool GetSelectedItems(out List<BatchAddPreviewItemGridData> aItemDataList)
        {
            // Shared guard for the toolbar edit handlers. With no selection it shows a "nothing
            // selected" message and returns false, and the caller simply returns.
            aItemDataList = Grid_PreviewItem.GetSelectedDataList<BatchAddPreviewItemGridData>();
            if (aItemDataList == null || aItemDataList.Count <= 0)
            {
                JwMessageBox.Show("未选择任何项", "不能执行");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void ClearData()
        {
            try
            {
                JwTextBlock_AccName.Text = string.Empty;
                Grid_PreviewItem.ClearDataSource();
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][SetPreviewItemData] 异常：", ex);
            }
        }

        /// <summary>
        /// 获取受众包显示文本
        /// </summary>
        /// <param name="aIncludeWordList"></param>
        /// <param name="aExcludeWordList"></param>
        /// <param name="aPaidWordList"></param>
        /// <returns></returns>
        private string GetKeywordWriteString(List<long> aIncludeWordList, List<long> aExcludeWordList, List<long> aPaidWordList)
        {
            // Builds the audience column text from list counts only. A non-empty paid list takes
            // precedence and hides the include and exclude counts. Otherwise the include count is
            // written before the exclude count. With include 3, exclude 2 and no paid list, both
            // formatted parts are appended.
            StringBuilder builder = new StringBuilder();

            if (aPaidWordList != null && aPaidWordList.Count > 0)
            {
                builder.Append(string.Format(SDKConstants._Audience_004, aPaidWordList.Count));
            }
            else
            {
                if (aIncludeWordList != null && aIncludeWordList.Count > 0)
                {
                    builder.Append(string.Format(SDKConstants._Audience_002, aIncludeWordList.Count));
                }

                if (aExcludeWordList != null && aExcludeWordList.Count > 0)
                {
                    builder.Append(string.Format(SDKConstants._Audience_001, aExcludeWordList.Count));
                }
            }

            // Checked after both branches, so the default text appears only when no part was
            // written.
            if (string.IsNullOrEmpty(builder.ToString()))
            {
                builder.Append(SDKConstants._Default);
            }

            return builder.ToString();
        }

        /// <summary>
        /// 根据目标 生成 计划名称 组名称
        /// </summary>
        /// <param name="aRule"></param>
        /// <param name="aOcpxActionType"></param>
        /// <param name="aTargetName"></param>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        private string GetConvertGroupName(string aRule, EOcpxActionType aOcpxActionType, string aTargetName, int aIndex)
        {
            // Replaces each placeholder constant in the rule with, in turn: the action type's
            // description, the target name, today's date as yyyyMMdd, the date plus hour as
            // yyyyMMddhh, and the index. DateTime.Now is read on every call, so names built at
            // different moments can differ in those parts. For index 3 the index placeholder
            // becomes "3".
            return aRule.Replace(SDKConstants._OcpxActionType, aOcpxActionType.ToDesc())
                .Replace(SDKConstants._Target, aTargetName)
                .Replace(SDKConstants._Day, DateTime.Now.ToString("yyyyMMdd"))
                .Replace(SDKConstants._Time, DateTime.Now.ToString("yyyyMMddhh"))
                .Replace(SDKConstants._Index, aIndex.ToString());
        }

        /// <summary>
        /// 按新规则重新生成全部推广组名称
        /// </summary>
        /// <param name="aRule"></param>
        internal void UpdateGroupNameRule(string aRule)
        {
            // Renames every row in grid order with index 1, 2, 3 and so on, replacing any manual
            // renames. A row with a link app uses that link's action type; other rows use the
            // preview's action type.
            int index = 1;
            foreach (var lPreviewItem in Grid_PreviewItem.GetAllDataFlow<BatchAddPreviewItemGridData>())
            {
                // The new rule is stored inside the loop, so an empty grid leaves the stored rule
                // unchanged.
                PreviewItemData.GroupNameRule = aRule;
                lPreviewItem.GroupName = GetConvertGroupName(PreviewItemData.GroupNameRule, lPreviewItem.GroupLinkApp != null ? lPreviewItem.GroupLinkApp.OcpxActionTypeData.OcpxActionType : PreviewItemData.OcpxActionType, lPreviewItem.TargetData.Name, index);
                index++;
            }
        }

        /// <summary>
        /// 链接修改后按优化目标更新选中项推广组名称
        /// </summary>
        /// <param name="aSelectItemDataList"></param>
        /// <param name="aLinkApp"></param>
        internal void UpdateGroupName(List<BatchAddPreviewItemGridData> aSelectItemDataList, GroupLinkAppData aLinkApp)
        {
            // Only a rule that contains the action-type placeholder can produce a different name
            // after a link change; any other rule leaves names untouched.
            if (!PreviewItemData.GroupNameRule.Contains(SDKConstants._OcpxActionType))
            {
                return;
            }

            // The index counts every grid row up to the last selected one, so a renamed row gets
            // the number matching its grid position, the same number UpdateGroupNameRule would
            // give it.
            int index = 1;
            int lFoundCount = 0;
            foreach (var item in Grid_PreviewItem.GetAllDataFlow<BatchAddPreviewItemGridData>())
            {
                var lSelectItem = aSelectItemDataList.Find(p => p.Guid == item.Guid);
                if (lSelectItem != null)
                {
                    lFoundCount++;
                    // A selected row is renamed only when its action type actually changes. A row
                    // without a link app is renamed unless the new type is FEED_LEAD; a row with
                    // one is renamed when the old and new types differ. This test reads the row's
                    // old GroupLinkApp, which is why BatchUpdateGroupLinkApp replaces that value
                    // only after calling this method.
                    if ((item.GroupLinkApp == null && aLinkApp.OcpxActionTypeData.OcpxActionType != EOcpxActionType.FEED_LEAD)
                        || (item.GroupLinkApp != null && item.GroupLinkApp.OcpxActionTypeData.OcpxActionType != aLinkApp.OcpxActionTypeData.OcpxActionType))
                    {
                        // The caller's row object, matched by Guid, is the one renamed.
                        lSelectItem.GroupName = GetConvertGroupName(PreviewItemData.GroupNameRule, aLinkApp.OcpxActionTypeData.OcpxActionType, lSelectItem.TargetData.Name, index);
                    }
                }

                // Returns as soon as every selected row has been found, without walking the rest
                // of the grid.
                if (lSelectItem != null && aSelectItemDataList.Count <= lFoundCount)
                {
                    return;
                }

                index++;
            }
        }

        /// <summary>
        /// 修改选定行计划名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchPlanName_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }

            //批量修改计划名称
            BatchUpdatePlan(lItemDataList);
        }

        private void JwButton_EditBatchPlanName_Btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Per-row cell buttons carry their grid row in Tag. If the Tag is not a row, the
                // handler does nothing.
                var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
                if (item is null)
                {
                    return;
                }

                //批量修改计划名称
                BatchUpdatePlan(new List<BatchAddPreviewItemGridData>() { item });
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchPlanName_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 批量修改计划名称
        /// </summary>
        /// <param name="lSelectItemDataList"></param>
        private void BatchUpdatePlan(List<BatchAddPreviewItemGridData> lSelectItemDataList)
        {
            try
            {
                // The choices are the preview's plans, keyed and labelled by name, so the chosen
                // key is matched back by name. Find returns the first match, so among plans with
                // the same name the first one wins.
                List<KeyValueItem> lPlanNameList = new List<KeyValueItem>();
                foreach (var item in PreviewItemData.PlanData)
                {
                    lPlanNameList.Add(new KeyValueItem() { Key = item.Name, Value = item.Name });
                }

                var lSelectBox = new ModuleSelectBox()
                {
                    Width = 360,
                    Height = 400
                };

                lSelectBox.SelectBox.Title = "选择计划";
                lSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.Management2;
                lSelectBox.SelectBox.ShowCount = true;
                lSelectBox.SelectBox.ShowSearch = true;
                lSelectBox.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                lSelectBox.SetItemsSource(lPlanNameList, true);

                // Rows change only when the dialog returns true and at least one item was
                // selected.
                if (ShellWindow.PopupShowDialog("批量修改计划", lSelectBox, Window.GetWindow(this)))
                {
                    var lSelected = lSelectBox.Result.Data;
                    if (lSelected == null || lSelected.Count <= 0)
                        return;

                    var key = lSelected[0].Key;
                    var lPlanData = PreviewItemData.PlanData.Find(c => c.Name == key);
                    foreach (var lPreviewItem in lSelectItemDataList)
                    {
                        // Each row receives the plan object found in PreviewItemData.PlanData, and
                        // the plan name column is set from it. Keeping the two equal lets Publish
                        // reuse that plan's existing id.
                        lPreviewItem.PlanData = lPlanData;
                        lPreviewItem.PlanName = lPlanData.Name;
                    }
                }
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchPlanName_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改选定行推广组名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchGroupName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<BatchAddPreviewItemGridData> lItemDataList;
                if (!GetSelectedItems(out lItemDataList))
                {
                    return;
                }

                // Opens the batch rename dialog sized for the selected row count. The renaming
                // happens in the ClickSubmit callback, which returns rs.Fail with a message when a
                // name clashes.
                ModuleBatchName updateControl = new ModuleBatchName(false, "批量修改名称", lItemDataList.Count, 100, 0, false);
                updateControl.ClickSubmit += (s, data) =>
                {
                    Result<MBatchName> rs = updateControl.Result;
                    var lBatchName = updateControl.Result.Data;

                    // All grid rows are read once, before any rename, and then used for the clash
                    // checks.
                    List<BatchAddPreviewItemGridData> datas = Grid_PreviewItem.GetAllDataList<BatchAddPreviewItemGridData>();

                    string lName = string.Empty;
                    for (int i = 0; i < lItemDataList.Count; i++)
                    {
                        // Type 0 gives the first name to every selected row. Any other type gives
                        // the i-th name to the i-th row, so the dialog must supply one name per
                        // selected row.
                        if (lBatchName.Type == 0)
                        {
                            lName = lBatchName.Names[0];
                        }
                        else
                        {
                            lName = lBatchName.Names[i];
                        }

                        // 检测计划下推广组名称是否唯一
                        foreach (var lPreviewItem in datas)
                        {
                            // A clash is another row (a different Guid) under the same plan name
                            // whose group name equals the new name, with both names compared
                            // case-insensitively. The first clash ends the callback with a failure
                            // that names the group.
                            if (string.Compare(lPreviewItem.PlanName.ToLower(), lItemDataList[i].PlanName.ToLower()) == 0
                                   && string.Compare(lPreviewItem.Guid, lItemDataList[i].Guid) != 0
                                   && string.Compare(lPreviewItem.GroupName.ToLower(), lName?.ToLower()) == 0)
                            {
                                return rs.Fail("已存在的推广组名称：" + lName);
                            }
                        }

                        //修改名称
                        lItemDataList[i].GroupName = lName;
                    }

                    return rs;
                };
                ShellWindow.PopupShowDialog("修改推广组名称", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchPlanName_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改推广组名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchGroupName_Btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
                if (item is null)
                {
                    return;
                }

                //单个修改
                ModuleName updateControl = new ModuleName();
                updateControl.ClickSubmit += (s, data) =>
                {
                    Result<string> rs = updateControl.Result;
                    // The entered name is lowercased and trimmed before the clash check and is
                    // stored in that form, so " Group A " is saved as "group a".
                    string lName = rs.Data.ToLower().Trim();

                    // 检测计划下推广组名称是否唯一
                    foreach (var lPreviewItem in Grid_PreviewItem.GetAllDataList<BatchAddPreviewItemGridData>())
                    {
                        // Same clash rule as the batch rename: same plan name, a different Guid,
                        // and an equal group name ignoring case.
                        if (string.Compare(lPreviewItem.PlanName.ToLower(), item.PlanName.ToLower()) == 0
                               && string.Compare(lPreviewItem.Guid, item.Guid) != 0
                               && string.Compare(lPreviewItem.GroupName.ToLower(), lName) == 0)
                        {
                            return rs.Fail("已存在的推广组名称：");
                        }
                    }

                    item.GroupName = lName;
                    return rs;
                };
                // The row's current group name is preset in the dialog before it opens.
                updateControl.SetValue(item.GroupName);
                ShellWindow.PopupShowDialog("修改推广组名称", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][UpdateGroupName_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改选定项推广策略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchStrategyName_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }

            //批量修改策略
            BatchUpdateStrategy(lItemDataList);
        }

        /// <summary>
        /// 修改推广策略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchStrategyName_Btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
                if (item is null)
                {
                    return;
                }

                //批量修改策略
                BatchUpdateStrategy(new List<BatchAddPreviewItemGridData>() { item });
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchStrategyName_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 批量修改策略
        /// </summary>
        /// <param name="lSelectItemDataList"></param>
        private void BatchUpdateStrategy(List<BatchAddPreviewItemGridData> lSelectItemDataList)
        {
            try
            {
                // Strategies are keyed by Guid with their name as the label, so strategies that
                // share a name can still be told apart, unlike plans, which are keyed by name.
                List<KeyValueItem> lStrategyNameList = new List<KeyValueItem>();
                foreach (var item in PreviewItemData.StrategyData)
                {
                    lStrategyNameList.Add(new KeyValueItem() { Key = item.Guid, Value = item.StrategyName });
                }

                var lSelectBox = new ModuleSelectBox()
                {
                    Width = 360,
                    Height = 400
                };

                lSelectBox.SelectBox.Title = "选择策略";
                lSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.Management2;
                lSelectBox.SelectBox.ShowCount = true;
                lSelectBox.SelectBox.ShowSearch = true;
                lSelectBox.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                lSelectBox.SetItemsSource(lStrategyNameList, true);

                if (ShellWindow.PopupShowDialog("批量修改策略", lSelectBox, Window.GetWindow(this)))
                {
                    var lSelected = lSelectBox.Result.Data;
                    if (lSelected == null || lSelected.Count <= 0)
                        return;

                    var key = lSelected[0].Key;
                    var lStrategyData = PreviewItemData.StrategyData.Find(c => c.Guid == key);

                    foreach (var lPreviewItem in lSelectItemDataList)
                    {
                        // Each row receives the strategy object found by Guid, and the strategy
                        // column follows its name.
                        lPreviewItem.StrategyData = lStrategyData;
                        lPreviewItem.StrategyName = lStrategyData.StrategyName;
                    }
                }
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchStrategyName_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改选定项转化目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchTargetName_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }

            //修改目标
            BatchUpdateTarget(lItemDataList);
        }

        /// <summary>
        /// 修改转化目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchTargetName_Btn_Click(object sender, RoutedEventArgs e)
        {
            var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
            if (item is null)
            {
                return;
            }

            //修改转化目标
            BatchUpdateTarget(new List<BatchAddPreviewItemGridData>() { item });
        }

        /// <summary>
        /// 批量修改转化目标
        /// </summary>
        /// <param name="lSelectItemDataList"></param>
        private void BatchUpdateTarget(List<BatchAddPreviewItemGridData> lSelectItemDataList)
        {
            try
            {
                // Targets are keyed by Guid, as strategies are. Changing a row's target leaves its
                // group name as it is; UpdateGroupNameRule is what rebuilds names from target
                // names.
                List<KeyValueItem> lTargetNameList = new List<KeyValueItem>();
                foreach (var item in PreviewItemData.TargetData)
                {
                    lTargetNameList.Add(new KeyValueItem() { Key = item.Guid, Value = item.Name });
                }

                var lSelectBox = new ModuleSelectBox()
                {
                    Width = 360,
                    Height = 400
                };

                lSelectBox.SelectBox.Title = "选择目标";
                lSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.Management2;
                lSelectBox.SelectBox.ShowCount = true;
                lSelectBox.SelectBox.ShowSearch = true;
                lSelectBox.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                lSelectBox.SetItemsSource(lTargetNameList, true);

                if (ShellWindow.PopupShowDialog("批量修改目标", lSelectBox, Window.GetWindow(this)))
                {
                    var lSelected = lSelectBox.Result.Data;
                    if (lSelected == null || lSelected.Count <= 0)
                        return;

                    var key = lSelected[0].Key;
                    var lTargetData = PreviewItemData.TargetData.Find(c => c.Guid == key);

                    foreach (var lPreviewItem in lSelectItemDataList)
                    {
                        lPreviewItem.TargetData = lTargetData;
                        lPreviewItem.TargetName = lTargetData.Name;
                    }
                }
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchTargetName_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改选定行受众包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchAudence_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }

            //批量修改受众包
            BatchUpdateAudiences(lItemDataList);
        }

        /// <summary>
        /// 修改扩展包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchAudence_Btn_Click(object sender, RoutedEventArgs e)
        {
            var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
            if (item is null)
            {
                return;
            }

            //批量修改受众包
            BatchUpdateAudiences(new List<BatchAddPreviewItemGridData>() { item });
        }

        /// <summary>
        /// 批量修改受众包
        /// </summary>
        /// <param name="lSelectItemDataList"></param>
        private void BatchUpdateAudiences(List<BatchAddPreviewItemGridData> lSelectItemDataList)
        {
            try
            {
                // With several rows selected, the dialog opens with empty data. With one row it is
                // prefilled from that row, where a non-empty paid list hides the include and
                // exclude lists, in the same way as GetKeywordWriteString.
                TargetAudiencesData data = new TargetAudiencesData();
                if (lSelectItemDataList.Count == 1)
                {
                    List<long> exc = new List<long>();
                    List<long> inc = new List<long>();
                    List<long> paid = new List<long>();
                    if (lSelectItemDataList[0].PopulationPaid != null && lSelectItemDataList[0].PopulationPaid.Count > 0)
                    {
                        paid = lSelectItemDataList[0].PopulationPaid;
                    }
                    else
                    {
                        if (lSelectItemDataList[0].PopulationExclude != null && lSelectItemDataList[0].PopulationExclude.Count > 0)
                        {
                            exc = lSelectItemDataList[0].PopulationExclude;
                        }
                        if (lSelectItemDataList[0].PopulationInclude != null && lSelectItemDataList[0].PopulationInclude.Count > 0)
                        {
                            inc = lSelectItemDataList[0].PopulationInclude;

                        }
                    }
                    data = new TargetAudiencesData()
                    {
                        ExcludePopulation = exc.ToArray(),
                        Population = inc.ToArray(),
                        PaidPopulation= paid.ToArray()
                    };
                }
                ModuleAudiences audiences = new ModuleAudiences(MyConvert.ToLong(PreviewItemData.AccData.Aid))
                {
                    Width = 400,
                    Height = 450

                };

                audiences.SetValue(data);

                // For a single auto-target row, the dialog is switched to auto-target mode, its
                // group box is relabelled and the include selector is hidden.
                if (lSelectItemDataList.Count == 1 && lSelectItemDataList[0].TargetData.IsAutoTarget)
                {
                    audiences.IsAutoTarget = true;
                    audiences.JwGroupBox_Audiences.ItemsText = "已绑定分类";
                    audiences.JwSelectBox_Include.Visibility = Visibility.Collapsed;
                }

                if (ShellWindow.PopupShowDialog("修改受众包", audiences, Window.GetWindow(this)))
                {
                    //修改选定项受众包
                    if (audiences.Result.Data is null)
                        return;

                    var lAudiencesData = audiences.Result.Data;
                    foreach (var lPreviewItem in lSelectItemDataList)
                    {
                        // The same result replaces all three audience lists on every selected row.
                        lPreviewItem.PopulationInclude = lAudiencesData.Population.ToList();
                        lPreviewItem.PopulationExclude = lAudiencesData.ExcludePopulation.ToList();
                        lPreviewItem.PopulationPaid = lAudiencesData.PaidPopulation.ToList();

                        // Auto-target rows keep only the exclude list, whatever the dialog
                        // returned. This also applies to multi-row edits, where the dialog opened
                        // in normal mode.
                        if (lPreviewItem.TargetData.IsAutoTarget)
                        {
                            lPreviewItem.PopulationInclude = new List<long>();
                            lPreviewItem.PopulationPaid = new List<long>();
                        }

                        // The audience column is rebuilt from the lists as they were finally
                        // stored.
                        lPreviewItem.Audience = GetKeywordWriteString(lPreviewItem.PopulationInclude, lPreviewItem.PopulationExclude, lPreviewItem.PopulationPaid);
                    }
                }
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchAudence_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改选定行创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchIdeaCount_Click(object sender, RoutedEventArgs e)
        {
            //获取grid选中项
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }

            //批量修改创意
            BatchUpdateIdeas(lItemDataList, false);
        }

        /// <summary>
        /// 修改创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchIdeaCount_Btn_Click(object sender, RoutedEventArgs e)
        {
            var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
            if (item is null)
            {
                return;
            }

            //修改创意
            BatchUpdateIdeas(new List<BatchAddPreviewItemGridData>() { item }, true);
        }

        /// <summary>
        /// 批量修改创意
        /// </summary>
        /// <param name="lSelectItemDataList"></param>
        /// <param name="aUseItemIdea">程序化创意是否以当前行为初始值</param>
        private void BatchUpdateIdeas(List<BatchAddPreviewItemGridData> lSelectItemDataList, bool aUseItemIdea = false)
        {
            try
            {
                // The preview-level unit type decides which dialog opens: CUSTOM opens a picker
                // over the preview's custom ideas, and PROGRAMAD opens the programmatic editor.
                // Any other value does nothing.
                var lUnitType = PreviewItemData.IdeaData.UnitType;
                if (lUnitType == EUnitType.CUSTOM)
                {
                    //创建修改创意窗体
                    var lCreationGridItemList = PreviewItemData.IdeaData.IdeaCustom;

                    // The picker is filled with Copy results of the preview's ideas instead of the
                    // source items themselves.
                    List<IdeaGridItem> datas = new List<IdeaGridItem>();
                    foreach (var item in lCreationGridItemList)
                    {
                        datas.Add(item.Copy());
                    }

                    ModuleIdeaList updateControl = new ModuleIdeaList()
                    {
                        Height = 500
                    };

                    updateControl.ClickSubmit += (s, data) =>
                    {
                        var lSelectedCreationList = updateControl.SelectedItems();
                        // Submitting needs between one and MaxIdeaCountPerGroup selected ideas; an
                        // empty selection or one of 16 or more fails with a message.
                        if (lSelectedCreationList is null || lSelectedCreationList.Count == 0)
                        {
                            return updateControl.Result.Fail("请选择要添加的创意");
                        }

                        if (lSelectedCreationList.Count > MaxIdeaCountPerGroup)
                        {
                            return updateControl.Result.Fail("一个单元最多添加");
                        }

                        //修改选定项创意
                        foreach (var lPreviewItem in lSelectItemDataList)
                        {
                            // Each row's list is cleared and refilled, so its creatives are
                            // replaced, not added to.
                            lPreviewItem.IdeaData.IdeaCustom.Clear();

                            foreach (var lIdeaItem in lSelectedCreationList)
                            {
                                lPreviewItem.IdeaData.IdeaCustom.Add(lIdeaItem);
                            }

                            lPreviewItem.IdeaCount = lPreviewItem.IdeaData.IdeaCustom.Count;

                            if (lPreviewItem.IdeaCount > 0)
                            {
                                lPreviewItem.Image1 = lPreviewItem.IdeaData.IdeaCustom[0].Image1;
                                lPreviewItem.Image2 = lPreviewItem.IdeaData.IdeaCustom[0].Image2;
                            }
                        }

                        return updateControl.Result;
                    };
                    updateControl.SetValue(datas);

                    #region 选中
                    // With a single row, that row's current ideas are preselected by Guid.
                    if (lSelectItemDataList.Count == 1)
                    {
                        updateControl.SetSelected(lSelectItemDataList[0].IdeaData.IdeaCustom.Select(p => p.Guid).ToArray());
                    }
                    #endregion

                    ShellWindow.PopupShowDialog("选择程序创意", updateControl, Window.GetWindow(this));
                }
                else if (lUnitType == EUnitType.PROGRAMAD)
                {
                    PreviewIdeaProgramEdit updateControl = new PreviewIdeaProgramEdit(MyConvert.ToLong(PreviewItemData.AccData.Aid));
                    updateControl.Height = 500;

                    // The per-row button passes true and edits that row's own programmatic idea.
                    // The batch button starts from a GetCopy of the preview's idea.
                    ProgramIdeaEdit lProgramIdea = aUseItemIdea ? lSelectItemDataList[0].IdeaData.IdeaProgram : PreviewItemData.IdeaData.IdeaProgram.GetCopy();
                    updateControl.SetValue(lProgramIdea);

                    updateControl.ClickSubmit += (s, data) =>
                    {
                        var lProgramIdeaData = updateControl.Result.Data;
                        foreach (var lPreviewItem in lSelectItemDataList)
                        {
                            // Every selected row receives the dialog's result.
                            lPreviewItem.IdeaData.IdeaProgram = lProgramIdeaData;

                            List<MVideoFileItem> lVideoList = null;
                            if (lPreviewItem.IdeaData.IdeaProgram.PhotoList != null && lPreviewItem.IdeaData.IdeaProgram.PhotoList.Length > 0)
                            {
                                // Here Image1 always comes from the first photo's video: the video
                                // path with a .jpg extension when the video account id is zero,
                                // otherwise the thumbnail from BIdea.GetVideoFileItems.
                                if (lPreviewItem.IdeaData.IdeaProgram.PhotoList[0].VideoAccountId == 0)
                                {
                                    lPreviewItem.Image1 = Path.ChangeExtension(lPreviewItem.IdeaData.IdeaProgram.PhotoList[0].VideoPath, ".jpg");
                                }
                                else
                                {
                                    lVideoList = BIdea.GetVideoFileItems(lPreviewItem.IdeaData.IdeaProgram.PhotoList[0].VideoAccountId, new List<string>() { lPreviewItem.IdeaData.IdeaProgram.PhotoList[0].PhotoId.ToString() });
                                    if (lVideoList.Count > 0)
                                    {
                                        lPreviewItem.Image1 = lVideoList[0].VideoThumbFullFile;
                                    }
                                }

                                // Without an image token, the second thumbnail repeats the first;
                                // otherwise it is the photo's image path. InitData instead uses
                                // the image path for both when there is no token.
                                if (lPreviewItem.IdeaData.IdeaProgram.PhotoList[0].ImageToken == null)
                                {
                                    lPreviewItem.Image2 = lPreviewItem.Image1;
                                }
                                else
                                {
                                    lPreviewItem.Image2 = lPreviewItem.IdeaData.IdeaProgram.PhotoList[0].ImagePath;
                                }
                            }
                        }

                        return updateControl.Result;
                    };

                    ShellWindow.PopupShowDialog("选择程序化创意", updateControl, Window.GetWindow(this));
                }
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchIdeaTitle_Click] 异常：", ex);
            }
        }

        private void JwButton_EditBatchCategoryTag_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }
            UpdateBatchCategoryTag(lItemDataList);
        }

        private void JwButton_EditBatchCategoryTag_Btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
                if (item is null)
                {
                    return;
                }

                //批量修改创意分类标签
                UpdateBatchCategoryTag(new List<BatchAddPreviewItemGridData>() { item });
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchCreationCategoryTag_Btn_Click] 异常：", ex);
            }
        }

        private void UpdateBatchCategoryTag(List<BatchAddPreviewItemGridData> lSelectItemDataList)
        {
            try
            {
                // Multi-row edits start from a new empty tag, and a single row starts from its own
                // tag data.
                MIdeaCategoryTag tag = new MIdeaCategoryTag();
                if (lSelectItemDataList.Count == 1)
                {
                    tag = lSelectItemDataList[0].CategoryTagData;
                }

                PreviewIdeaCategoryTag previewIdeaType = new PreviewIdeaCategoryTag(MyConvert.ToLong(PreviewItemData.AccData.Aid))
                {

                    Height = 350
                };

                previewIdeaType.SetValue(tag);

                if (ShellWindow.PopupShowDialog("修改创意分类标签", previewIdeaType, Window.GetWindow(this)))
                {
                    var lCategoryTag = previewIdeaType.Result.Data;
                    if (lCategoryTag == null)
                        return;


                    foreach (var lPreviewItem in lSelectItemDataList)
                    {
                        lPreviewItem.CategoryTagData = lCategoryTag;
                        lPreviewItem.CategoryTag = lCategoryTag.CategoryName;
                        lPreviewItem.Verify();
                    }
                }
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchCategoryTag_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改落地页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchAppLink_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }

            //批量修改链接
            BatchUpdateGroupLinkApp(lItemDataList);
        }

        /// <summary>
        /// 修改链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchAppLink_Btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
                if (item is null)
                {
                    return;
                }

                //批量修改链接
                BatchUpdateGroupLinkApp(new List<BatchAddPreviewItemGridData>() { item });
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchAppLink_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 批量修改链接
        /// </summary>
        /// <param name="lSelectItemDataList"></param>
        private void BatchUpdateGroupLinkApp(List<BatchAddPreviewItemGridData> lSelectItemDataList)
        {
            try
            {
                // Prefill values: with one row selected, its link app, its strategy's CPA bid and,
                // when an action type is set, a budget. Several rows start with an empty link app
                // and no bid or budget.
                GroupLinkAppData lLinkApp = new GroupLinkAppData();
                double? lCpaBid = null;
                double? lBudget = null;

                if (lSelectItemDataList.Count == 1)
                {
                    lLinkApp = lSelectItemDataList[0].GroupLinkApp;
                    lCpaBid = lSelectItemDataList[0].StrategyData.CpaBid;
                    if (BatchAddManager.OcpxActionType != EOcpxActionType.UNKNOWN)
                    {
                        // A positive daily budget takes precedence. Otherwise today's entry in the
                        // weekly schedule is used if it is positive.
                        if (lSelectItemDataList[0].StrategyData.DayBudget > 0)
                        {
                            lBudget = lSelectItemDataList[0].StrategyData.DayBudget;
                        }
                        else if (lSelectItemDataList[0].StrategyData.DayBudgetSchedule.Length > 0)
                        {
                            // DayOfWeek counts Sunday as 0, so this maps Monday to 0 through
                            // Saturday to 5, and Sunday to 6. On a Wednesday (3), schedule entry 2
                            // is read. Entries up to index 6 can be read, Monday first.
                            int lIndex = System.Convert.ToInt32(DateTime.Now.DayOfWeek);
                            if (lIndex == 0)
                            {
                                lIndex = 6;
                            }
                            else
                            {
                                lIndex = lIndex - 1;
                            }
                            if (lSelectItemDataList[0].StrategyData.DayBudgetSchedule[lIndex] > 0)
                            {
                                lBudget = lSelectItemDataList[0].StrategyData.DayBudgetSchedule[lIndex];
                            }
                        }

                    }
                }

                // The editor receives the account id, the shared plan type and the prefilled bid
                // and budget.
                var updateControl = new PreviewGroupLinkApp(MyConvert.ToLong(PreviewItemData.AccData.Aid), BatchAddManager.PlanType, lCpaBid, lBudget)
                {
                    Width = 500,
                    Height = 400

                };

                updateControl.SetValue(lLinkApp);

                //创建修改链接窗体
                if (ShellWindow.PopupShowDialog("修改链接", updateControl, Window.GetWindow(this)))
                {
                    GroupLinkAppData lLinkAppCustom = updateControl.Result.Data;
                    if (lLinkAppCustom == null)
                        return;

                    // Group names are updated before GroupLinkApp is replaced, because
                    // UpdateGroupName compares each row's old link action type with the new one.
                    if (BatchAddManager.OcpxActionType != EOcpxActionType.UNKNOWN)
                    {
                        // 修改组名
                        UpdateGroupName(lSelectItemDataList, lLinkAppCustom);
                    }

                    foreach (var lPreviewItem in lSelectItemDataList)
                    {
                        // Every selected row receives the dialog's result.
                        lPreviewItem.GroupLinkApp = lLinkAppCustom;

                        // An AppId of zero takes the custom-link path; otherwise the app name
                        // fills the link column.
                        if (lLinkAppCustom.AppId == 0)
                        {
                            #region 自定义链接
                            // Link type 1 shows the link URL. Other types show the landing page
                            // value and also drop any conversion, which the convert handlers
                            // likewise refuse for such rows.
                            if (lLinkAppCustom.Link.LinkType == 1)
                            {
                                lPreviewItem.AppLink = lLinkAppCustom.Link.LinkUrl;
                            }
                            else
                            {
                                lPreviewItem.AppLink = lLinkAppCustom.Link.LandingPage.Value;
                            }

                            if (lLinkAppCustom.Link.LinkType != 1)
                            {
                                lPreviewItem.ConvertData = null;
                                lPreviewItem.Convert = SDKConstants._Empty;
                            }
                            #endregion
                        }
                        else
                        {
                            lPreviewItem.AppLink = lLinkAppCustom.AppName;
                        }

                        lPreviewItem.Verify();

                    }
                }
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchAppLink_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改转化目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchConvert_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }
            BatchUpdateConvert(lItemDataList);
        }

        /// <summary>
        /// 修改转化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchConvert_Btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
                if (item is null)
                {
                    return;
                }

                //修改转化目标
                if (item.GroupLinkApp != null && item.GroupLinkApp.Link.LinkType != 1)
                {
                    // A row whose link app has a link type other than 1 is refused with a message;
                    // a row without a link app can still be edited.
                    JwMessageBox.Show("当前是应用包链接不允许设置");
                    return;
                }

                BatchUpdateConvert(new List<BatchAddPreviewItemGridData>() { item });
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchConvert_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 批量修改转化
        /// </summary>
        /// <param name="lSelectItemDataList"></param>
        private void BatchUpdateConvert(List<BatchAddPreviewItemGridData> lSelectItemDataList)
        {
            try
            {
                // Only a single selected row prefills the dialog with its conversion.
                MConvert convert = null;
                if (lSelectItemDataList.Count == 1)
                {
                    convert = lSelectItemDataList[0].ConvertData;
                }

                // The plan type is OriginalSpeed when BatchAddManager.PlanType is the enum
                // default, and Ocpc otherwise. The platform is iOS only for the IOS plan type, and
                // Android for everything else.
                EPlanType planType = EPlanType.EPlanTypeOcpc;
                if (BatchAddManager.PlanType == default(EBatchAddPlanType))
                {
                    planType = EPlanType.EPlanTypeOriginalSpeed;
                }

                EPlatType platType = EPlatType.Android;
                if (BatchAddManager.PlanType == EBatchAddPlanType.IOS)
                {
                    platType = EPlatType.iOS;
                }
                ConvertTarget convertTarget = new ConvertTarget(MyConvert.ToLong(PreviewItemData.AccData.Aid), planType, platType, BatchAddManager.Scope, true);
                convertTarget.ClickSubmit += (s, data) =>
                {
                    Result<MConvert> rs = convertTarget.Result;
                    // A non-success dialog result is returned as a failure carrying its own fail
                    // messages, and no row is changed.
                    if (rs.State != EResultState.Success)
                    {
                        return rs.Fail(rs.Fails);
                    }

                    foreach (var lPreviewItem in lSelectItemDataList)
                    {
                        // A null conversion, or a row whose link type is not 1, clears that row's
                        // conversion. This is decided per row, so in a mixed selection some rows
                        // are set and others cleared.
                        if (rs.Data == null || (lPreviewItem.GroupLinkApp != null && lPreviewItem.GroupLinkApp.Link.LinkType != 1))
                        {
                            lPreviewItem.Convert = SDKConstants._Empty;
                            lPreviewItem.ConvertData = null;
                        }
                        else
                        {
                            lPreviewItem.Convert = rs.Data.ConvertName;
                            lPreviewItem.ConvertData = rs.Data;
                        }
                        lPreviewItem.Verify();
                    }

                    return rs;
                };
                convertTarget.SetValue(convert);

                ShellWindow.PopupShowDialog("修改转化", convertTarget, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchConvert_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改选定行-安卓下载链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchAndroidDownload_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }
            BatchUpdateDownloadUrl(lItemDataList);
        }

        /// <summary>
        /// 修改安卓下载链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchAndroidDownload_Btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
                if (item is null)
                {
                    return;
                }

                //修改安卓下载链接
                BatchUpdateDownloadUrl(new List<BatchAddPreviewItemGridData>() { item });
            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchConvert_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 批量修改安卓下载链接
        /// </summary>
        /// <param name="lSelectItemDataList"></param>
        private void BatchUpdateDownloadUrl(List<BatchAddPreviewItemGridData> lSelectItemDataList)
        {
            try
            {
                KeyValueItem value = null;
                // One selected row prefills the editor with its download entry; several rows start
                // empty.
                if (lSelectItemDataList.Count == 1)
                {
                    value = lSelectItemDataList[0].AndroidDownloadUrl;
                }

                var updateControl = new PreviewAndroidDownloadEdit(MyConvert.ToLong(PreviewItemData.AccData.Aid));
                updateControl.ClickSubmit += (s, data) =>
                {
                    Result<KeyValueItem> rs = updateControl.Result;
                    if (rs.State != EResultState.Success)
                    {
                        return rs.Fail(rs.Fails);
                    }

                    foreach (var lPreviewItem in lSelectItemDataList)
                    {
                        // A null result clears the download column and entry on every selected
                        // row.
                        if (rs.Data == null)
                        {
                            lPreviewItem.AndroidDownload = SDKConstants._Empty;
                            lPreviewItem.AndroidDownloadUrl = null;
                        }
                        else
                        {
                            lPreviewItem.AndroidDownload = rs.Data.Value;
                            lPreviewItem.AndroidDownloadUrl = rs.Data;
                        }
                    }

                    return rs;
                };

                updateControl.SetValue(value);

                ShellWindow.PopupShowDialog("修改安卓下载链接", updateControl, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchAndroidDownload_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 修改选定行监测链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchMonitorUrl_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> lItemDataList;
            if (!GetSelectedItems(out lItemDataList))
            {
                return;
            }
            BatchUpdateMonitorUrl(lItemDataList);
        }

        /// <summary>
        /// 修改监测链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchMonitorUrl_Btn_Click(object sender, RoutedEventArgs e)
        {
            var item = ((sender as JwButtonImage).Tag as BatchAddPreviewItemGridData);
            if (item is null)
            {
                return;
            }

            //修改监测链接
            BatchUpdateMonitorUrl(new List<BatchAddPreviewItemGridData>() { item });
        }

        /// <summary>
        /// 批量修改监测链接
        /// </summary>
        /// <param name="lSelectItemDataList"></param>
        private void BatchUpdateMonitorUrl(List<BatchAddPreviewItemGridData> lSelectItemDataList)
        {
            try
            {
                // One selected row prefills the editor with its track URL; several rows start with
                // an empty string.
                string value = string.Empty;
                if (lSelectItemDataList.Count == 1)
                {
                    value = lSelectItemDataList[0].TrackUrl;
                }

                var updateControl = new PreviewMonitorUrlEdit();
                updateControl.ClickSubmit += (s, data) =>
                {
                    Result<string> rs = updateControl.Result;
                    if (rs.State != EResultState.Success)
                    {
                        return rs.Fail(rs.Fails);
                    }

                    foreach (var lPreviewItem in lSelectItemDataList)
                    {
                        // An empty or null URL resets both fields. Otherwise the display column
                        // and TrackUrl both get the same text.
                        if (string.IsNullOrEmpty(rs.Data))
                        {
                            lPreviewItem.MonitorUrl = SDKConstants._Empty;
                            lPreviewItem.TrackUrl = string.Empty;
                        }
                        else
                        {
                            lPreviewItem.MonitorUrl = rs.Data;
                            lPreviewItem.TrackUrl = rs.Data;
                        }

                        lPreviewItem.Verify();
                    }

                    return rs;
                };

                updateControl.SetValue(value);

                ShellWindow.PopupShowDialog("修改监测链接", updateControl, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                BLog.Instance.Error($"[BatchAddPreviewItem][JwButton_EditBatchMonitorUrl_Btn_Click] 异常：", ex);
            }
        }

        /// <summary>
        /// 发布
        /// </summary>
        /// <param name="aPublishInfo"></param>
        /// <returns></returns>
        public bool Publish(BatchAddPublishInfo aPublishInfo)
        {
            // Publishes the rows in grid order and returns true only when nothing failed and no
            // cancel was seen. For each row it resolves a plan id, then a group id, then the
            // creatives. The first failing step marks the row PublishedErro and moves on to the
            // next row. Cancel is checked before the run and before each row, and returns false at
            // once.
            if (aPublishInfo.Cancel)
                return false;

            bool lHasFill = false;

            // Replaced on every call; it gathers one entry for each plan created during this run.
            aPublishInfo.SelectedIndexes = new List<SelectedIndex<long>>();

            foreach (var lPreviewItem in Grid_PreviewItem.GetAllDataFlow<BatchAddPreviewItemGridData>())
            {
                if (aPublishInfo.Cancel)
                    return false;

                // Rows published in an earlier run are skipped. Rows with a local error count as
                // failures but are not sent.
                if (lPreviewItem.Status == EPreviewItemStatus.Published)
                    continue;
                if (lPreviewItem.Status == EPreviewItemStatus.LocalErro)
                {
                    lHasFill = true;
                    continue;
                }

                var lAccItem = lPreviewItem.AccData;
                // A row's existing plan id is reused only while its plan name still equals that
                // plan's name. Otherwise the row falls through to the dictionary or to creating a
                // plan.
                long lPlanId = 0;

                // 计划id
                if (lPreviewItem.PlanData.Id > 0)
                {
                    if (lPreviewItem.PlanData.Name.Equals(lPreviewItem.PlanName))
                    {
                        lPlanId = lPreviewItem.PlanData.Id;
                    }
                }

                // Rows with the same plan name share one created plan: the first row creates it
                // and later rows find it by name.
                if (lPlanId == 0 && !PlanIdDictionary.TryGetValue(lPreviewItem.PlanName, out lPlanId))
                {
                    var lResult = Plan.Add(MyConvert.ToLong(lAccItem.Aid), lPreviewItem.PreGetPlanData());
                    if (lResult.Status != EStatus.Success)
                    {
                        // 打印失败记录
                        lHasFill = true;
                        var lMessage = lResult.Message;
                        BLog.Instance.Error($"[BatchAddPreviewItem][Publish] 推广计划 {lPreviewItem.PlanName} 添加异常，Aid：{lAccItem.Aid}，detail: {lMessage} ({lResult.Code})");

                        lPreviewItem.SetStatus(this, EPreviewItemStatus.PublishedErro, lMessage);
                        continue;
                    }
                    else
                    {
                        // After creation the new plan is listed by id through Plan.List, then its
                        // id is cached and an entry is added to SelectedIndexes.
                        Plan.List(MyConvert.ToLong(lAccItem.Aid), new PlanList { Id = lResult.Data.PlanId }, true);
                        // 字典保存
                        lPlanId = (long)lResult.Data.PlanId;
                        PlanIdDictionary[lPreviewItem.PlanName] = lPlanId;

                        //推送
                        aPublishInfo.SelectedIndexes.Add(new SelectedIndex<long>(7, MyConvert.ToLong(lAccItem.Aid), new List<long>(), 0));
                    }
                }

                long lGroupId = 0;
                // The group key combines plan id and group name, so equal group names under
                // different plans create separate groups. With plan 100 and group "g", the key is
                // 100, then the bar constant, then g.
                string lGroupKey = lPlanId + SDKConstants._HorizontalBar + lPreviewItem.GroupName;
                if (!GroupIdDictionary.TryGetValue(lGroupKey, out lGroupId))
                {
                    var lResult = Group.Add(MyConvert.ToLong(lAccItem.Aid), lPreviewItem.PreGetGroupData(lPlanId));
                    if (lResult.Status != EStatus.Success)
                    {
                        // 打印失败记录
                        lHasFill = true;
                        var lMessage = lResult.Message;
                        BLog.Instance.Error($"[BatchAddPreviewItem][Publish] 推广组 {lPreviewItem.GroupName} 添加异常，Aid：{lAccItem.Aid}，code: {lResult.Code}，detail: {lResult.Message}");

                        lPreviewItem.SetStatus(this, EPreviewItemStatus.PublishedErro, lMessage);
                        continue;
                    }
                    else
                    {
                        // The new group is listed by id with DataOperation.Picked before its id is
                        // cached.
                        Group.List(MyConvert.ToLong(lAccItem.Aid), new GroupList { Ids = new long[] { (long)lResult.Data.GroupId } }, DataOperation.Picked);
                        // 字典保存
                        lGroupId = (long)lResult.Data.GroupId;
                        GroupIdDictionary[lGroupKey] = lGroupId;
                    }
                }

                // Custom units add one idea for each custom creative; any other unit type takes
                // the programmatic branch, which adds one idea per package name.
                if (lPreviewItem.IdeaData.UnitType == EUnitType.CUSTOM)
                {
                    var lIdList = new List<long>();
                    // 判断广告创意是否重复添加
                    foreach (var lIdea in lPreviewItem.IdeaData.IdeaCustom)
                    {
                        long lIdeaId = 0;

                        // The key joins plan id, the space constant, group id, the bar constant
                        // and the idea title, so two creatives with the same title in one group
                        // resolve to a single id.
                        var lIdeaKey = lPlanId + SDKConstants._Space + lGroupId + SDKConstants._HorizontalBar + lIdea.IdeaTitle;
                        if (IdeaIdDictionary.TryGetValue(lIdeaKey, out lIdeaId))
                        {
                            lIdList.Add(lIdeaId);
                        }
                        else
                        {
                            var lIdeaData = lPreviewItem.PreGetIdeaData(lPlanId, lGroupId, lIdea);
                            // 视频上传
                            if (lAccItem.Aid != lIdeaData.VideoAccountId.ToString())
                            {
                                // The video is uploaded to this account when the account id on the
                                // idea data differs from the target account, and the returned id
                                // replaces PhotoId. A CreativeMaterialType of 1 selects the
                                // portrait upload type, and anything else selects landscape.
                                var lVideoResult = Video.UploadVideo(MyConvert.ToLong(lAccItem.Aid), (lIdeaData.CreativeMaterialType == 1 ? EUploadVideoType.Portrait : EUploadVideoType.Landscape), lIdeaData.VideoPath, lIdeaData.VideoName);
                                if (lVideoResult.Status != EStatus.Success)
                                {
                                    lHasFill = true;
                                    string lAdResultMsg = $"第{lIdList.Count + 1}个创意，{lVideoResult.Message}";
                                    BLog.Instance.Error($"[BatchAddPreviewItem][Publish] 推广创意 {lIdea.IdeaTitle} 添加异常，Aid：{lAccItem.Aid}，detail: {lAdResultMsg}，code: {lVideoResult.Code}");

                                    lPreviewItem.SetStatus(this, EPreviewItemStatus.PublishedErro, lAdResultMsg);
                                    // A failed upload skips only this creative; the remaining ones
                                    // are still tried, and the count check after the loop keeps
                                    // the row from being marked published.
                                    continue;
                                }
                                lIdeaData.PhotoId = lVideoResult.Data.Id;
                            }

                            // 封面上传
                            if (lIdeaData.ImageToken != null && lAccItem.Aid != lIdeaData.ImageAccountId.ToString())
                            {
                                // A cover is uploaded only when an image token exists and its
                                // account id differs from the target account; the upload's id
                                // replaces the token.
                                var lImageResult = QuaveNor.Feed.Kuaishou.Image.UploadImage(MyConvert.ToLong(lAccItem.Aid), EUploadImageType.ImageCoverSnapshot, lIdeaData.ImagePath);
                                if (lImageResult.Status != EStatus.Success)
                                {
                                    lHasFill = true;
                                    string lAdResultMsg = $"第{lIdList.Count + 1}个创意，{lImageResult.Message}";
                                    BLog.Instance.Error($"[BatchAddPreviewItem][Publish] 推广创意 {lIdea.IdeaTitle} 添加异常，Aid：{lAccItem.Aid}，detail: {lAdResultMsg}，code: {lImageResult.Code}");

                                    lPreviewItem.SetStatus(this, EPreviewItemStatus.PublishedErro, lAdResultMsg);
                                    continue;
                                }
                                lIdeaData.ImageToken = lImageResult.Data.Id;
                            }

                            // 创意添加
                            var lIdeaResult = Idea.Add(MyConvert.ToLong(lAccItem.Aid), lIdeaData);
                            if (lIdeaResult.Status != EStatus.Success)
                            {
                                lHasFill = true;
                                string lAdResultMsg = $"第{lIdList.Count + 1}个创意，{lIdeaResult.Message}";
                                BLog.Instance.Error($"[BatchAddPreviewItem][Publish] 推广创意 {lIdea.IdeaTitle} 添加异常，Aid：{lAccItem.Aid}，detail: {lAdResultMsg}，code: {lIdeaResult.Code}");

                                lPreviewItem.SetStatus(this, EPreviewItemStatus.PublishedErro, lAdResultMsg);
                                continue;
                            }
                            else
                            {
                                // The new idea is listed by id, then its id is added to this row's
                                // list and to the dictionary.
                                Idea.List(MyConvert.ToLong(lAccItem.Aid), new IdeaList { Ids = new long[] { (long)lIdeaResult.Data.IdeaId } });

                                // 字典保存
                                lIdeaId = (long)lIdeaResult.Data.IdeaId;
                                lIdList.Add(lIdeaId);
                                IdeaIdDictionary[lIdeaKey] = lIdeaId;
                            }
                        }
                    }

                    // The row succeeds only if every creative has an id, cached or new. A
                    // shortfall marks the run as failed and leaves the row unpublished for the
                    // next run, while ideas already created stay cached.
                    if (lIdList.Count != lPreviewItem.IdeaData.IdeaCustom.Count)
                    {
                        lHasFill = true;
                        continue;
                    }
                }
                else
                {
                    long lIdeaId = 0;

                    // The programmatic idea is keyed by plan, group and package name. A key
                    // already in the dictionary skips creation, and the row goes straight to
                    // published.
                    string lIdeaKey = lPlanId + SDKConstants._Space + lGroupId + SDKConstants._HorizontalBar + lPreviewItem.IdeaData.IdeaProgram.PackageName;
                    if (!IdeaIdDictionary.TryGetValue(lIdeaKey, out lIdeaId))
                    {
                        // The programmatic idea data is built from the group id alone.
                        var lProgramIdeaData = lPreviewItem.PreGetProgramIdeaData(lGroupId);
                        bool lUploadFinish = true;
                        // Each photo has its video and cover uploaded before the idea is created.
                        // The first failure sets the row's error and stops the photo loop.
                        foreach (var lPhoto in lProgramIdeaData.PhotoList)
                        {
                            // 视频上传
                            if (lAccItem.Aid != lPhoto.VideoAccountId.ToString())
                            {
                                // Same account test as for custom ideas: the video is uploaded
                                // only when its account id differs from the target account.
                                var lVideoResult = Video.UploadVideo(MyConvert.ToLong(lAccItem.Aid), (lPhoto.CreativeMaterialType == 1 ? EUploadVideoType.Portrait : EUploadVideoType.Landscape), lPhoto.VideoPath, lPhoto.VideoName);
                                if (lVideoResult.Status != EStatus.Success)
                                {
                                    lHasFill = true;
                                    string lAdResultMsg = $"程序化创意视频上传失败，{lVideoResult.Message}";
                                    BLog.Instance.Error($"[BatchAddPreviewItem][Publish] 推广创意 {lPreviewItem.IdeaData.IdeaProgram.PackageName} 添加异常，Aid：{lAccItem.Aid}，code: {lVideoResult.Code}，detail: {lVideoResult.Message}");

                                    lPreviewItem.SetStatus(this, EPreviewItemStatus.PublishedErro, lAdResultMsg);
                                    lUploadFinish = false;
                                    break;
                                }
                                lPhoto.PhotoId = MyConvert.ToLong(lVideoResult.Data.Id);
                            }

                            // 封面上传
                            if (lPhoto.ImageToken == null || (lAccItem.Aid != lPhoto.ImageAccountId.ToString()))
                            {
                                // Unlike the custom branch, a cover is also uploaded when the
                                // photo has no image token, so each photo ends up with a token for
                                // this account. ImageSizeCheck runs on the path first.
                                ImageSizeHelper.ImageSizeCheck(lPhoto.ImagePath);

                                var lImageResult = QuaveNor.Feed.Kuaishou.Image.UploadImage(MyConvert.ToLong(lAccItem.Aid), EUploadImageType.ImageCoverSnapshot, lPhoto.ImagePath);
                                if (lImageResult.Status != EStatus.Success)
                                {
                                    lHasFill = true;
                                    string lAdResultMsg = $"程序化创意封面上传失败，{lImageResult.Message}";
                                    BLog.Instance.Error($"[BatchAddPreviewItem][Publish] 推广创意 {lPreviewItem.IdeaData.IdeaProgram.PackageName} 添加异常，Aid：{lAccItem.Aid}，code: {lImageResult.Code}，detail: {lImageResult.Message}");

                                    lPreviewItem.SetStatus(this, EPreviewItemStatus.PublishedErro, lAdResultMsg);
                                    lUploadFinish = false;
                                    break;
                                }
                                lPhoto.ImageToken = lImageResult.Data.Id;
                            }
                        }

                        // An upload failure skips idea creation and leaves the row unpublished.
                        if (!lUploadFinish)
                        {
                            continue;
                        }

                        // 创意添加
                        var lIdeaResult = Idea.Add(MyConvert.ToLong(lAccItem.Aid), lProgramIdeaData);
                        if (lIdeaResult.Status != EStatus.Success)
                        {
                            lHasFill = true;
                            string lAdResultMsg = lIdeaResult.Message;
                            BLog.Instance.Error($"[BatchAddPreviewItem][Publish] 推广创意 {lPreviewItem.IdeaData.IdeaProgram.PackageName} 添加异常，Aid：{lAccItem.Aid}，code: {lIdeaResult.Code}，detail: {lIdeaResult.Message}");

                            lPreviewItem.SetStatus(this, EPreviewItemStatus.PublishedErro, lAdResultMsg);
                            continue;
                        }
                        else
                        {
                            // In this branch the created idea's id is read from the result's
                            // GroupId field and used for listing.
                            Idea.List(MyConvert.ToLong(lAccItem.Aid), new ProgramIdeaList { Ids = new long[] { (long)lIdeaResult.Data.GroupId } });

                            // 字典保存
                            lIdeaId = (long)lIdeaResult.Data.GroupId;
                            IdeaIdDictionary[lIdeaKey] = lGroupId;
                        }
                    }
                }

                // Reached only when the plan, the group and all creatives either succeeded or were
                // found in the dictionaries.
                lPreviewItem.SetStatus(this, EPreviewItemStatus.Published, "");

                // Editing is switched off through InvokeHelper.BeginInvoke on this control, which
                // queues the change instead of setting it inline.
                Control.InvokeHelper.BeginInvoke(this, () =>
                {
                    lPreviewItem.CanEdit = false;
                }, "Publish");
            }

            // Any failure in this run, including skipped local-error rows, makes the result false,
            // even if other rows were published.
            if (lHasFill)
                return false;

            return true;
        }
    }
}
