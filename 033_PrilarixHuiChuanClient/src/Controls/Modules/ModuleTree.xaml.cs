/*
 * Builds a lazily loaded selection tree of accounts, their groups and, in Plan mode, each group's
 * plans, filtered by the current material type, tree type and strategy radio button. The tree
 * control calls StartLoadAccData and AsyncLoadAccData for the account level, then
 * AsyncLoadMaterialData for each account, which queries that account's own database for groups and
 * plans. Items matching the earlier selection returned by GetSelectedTrees are gathered into
 * preSelectedIds and applied by FinishLoadAccData. GetSelectedTrees is read once in the
 * constructor, so it must be assigned before the control is created. SetDeliveryMode,
 * SetmObjectiveType and SetAccounts only store values, so they should be called before SetType,
 * SetComponentType or ReFreshTree starts the reload that reads them. GetValue returns the
 * selection as account id → group id → plan ids.
 */
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using Prilarix.Control;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common.Extensions;
using JwTreeViewItemV2 = Prilarix.Control.JwTreeViewItemV2;
namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// ModuleTree.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleTree : UserControl
    {
        /// <summary>
        /// Material types treated as common. Types outside this list lose groups whose delivery
        /// mode is 关键词 in AsyncLoadMaterialData, and CheckAccIsAccessLinkSystem admits their
        /// accounts only if the account has delivery mode 朋友脉搏 or 手机专享.
        /// </summary>
        private static List<ELocalMateriayType> commonTypes = new List<ELocalMateriayType>()
        {
            ELocalMateriayType.ctFeedCorner,
            ELocalMateriayType.百度自营商城通专,
            ELocalMateriayType.过程化樱花,
            ELocalMateriayType.表达式,
            ELocalMateriayType.灵犀触点计划,
            ELocalMateriayType.灵犀购物智投计划,
            ELocalMateriayType.灵犀店铺智投计划,
            ELocalMateriayType.手百智能版,
            ELocalMateriayType.手百关键字转换,
            ELocalMateriayType.品牌搜索,
            ELocalMateriayType.新智能化品牌词,
            ELocalMateriayType.开天,
            ELocalMateriayType.半开天,
            ELocalMateriayType.ctProcedural,
            ELocalMateriayType.TagAbstract,
            ELocalMateriayType.ctComponentLibrary,
            ELocalMateriayType.ctSelfDefine,
            ELocalMateriayType.华丽转身,
            ELocalMateriayType.MEMA_LIA,
            ELocalMateriayType.SEM文字链,
            ELocalMateriayType.优化目标多计划,
            ELocalMateriayType.优化目标多计划Link,
            ELocalMateriayType.优化目标多计划安卓,
            ELocalMateriayType.优化目标多计划苹果,
            ELocalMateriayType.优化目标多计划视频,
            ELocalMateriayType.优化目标多计划品牌专区,
            ELocalMateriayType.优化目标多计划表达式,
        };

        /// <summary>
        /// 表达式模型
        /// </summary>
        private static List<ELocalMateriayType> ExpressModels = new List<ELocalMateriayType>()
        {
            ELocalMateriayType.过程化樱花,
            ELocalMateriayType.表达式,
            ELocalMateriayType.通用模块详情样式合并,
            ELocalMateriayType.安卓应用卡片_灵犀推广样式合并,
            ELocalMateriayType.过程化飞猪,
            ELocalMateriayType.MEMA,
            ELocalMateriayType.镰木,
            ELocalMateriayType.水星,
            ELocalMateriayType.景点全景图样式,
        };

        /// <summary>
        /// 创意模型
        /// </summary>
        private static List<ELocalMateriayType> IdeaModels = new List<ELocalMateriayType>()
        {
            ELocalMateriayType.过程化樱花,
            ELocalMateriayType.表达式,
            ELocalMateriayType.安卓应用卡片苹果应用卡片,
            ELocalMateriayType.苹果应用卡片,
            ELocalMateriayType.过程化飞猪,
            ELocalMateriayType.MEMA,
            ELocalMateriayType.镰木,
            ELocalMateriayType.水星,
            ELocalMateriayType.景点全景图样式
        };

        /// <summary>
        /// Key of the selected strategy radio button, converted to int: 0 applies no filter, 1
        /// applies the material-specific filter, 2 keeps items under the 投放中 state and 3 keeps
        /// items under 暂停中. It stays 0 until a button is selected, and any other value also applies
        /// no filter.
        /// </summary>
        private int _strategyType;

        /// <summary>
        /// Material type set by SetType or SetComponentType. It chooses the group and plan query
        /// conditions, the strategy-1 filter in GetMaterial and the account checks.
        /// </summary>
        private ELocalMateriayType _materiayType;

        /// <summary>
        /// Keys of tree items to show as selected. The loaders append to it while they build items,
        /// and FinishLoadAccData hands the whole list to the tree.
        /// </summary>
        private List<string> preSelectedIds = new List<string>();

        /// <summary>
        /// Decides how deep the tree goes and which level GetValue reads. Account gives accounts
        /// only, Group adds groups under each account, and Plan adds groups with their plans.
        /// </summary>
        private TreeType _treeType;

        /// <summary>
        /// Earlier selection, as account id → group id → plan ids. LoadBinding replaces this empty
        /// instance with whatever GetSelectedTrees returns, and the preselect helpers treat null or
        /// empty as "nothing preselected".
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> _selectedTrees = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();

        /// <summary>
        /// Objective filter, used only for 百度自营商城通专 and only when it is not zero.
        /// </summary>
        private int _objectiveType;

        /// <summary>
        /// Delivery mode filter. 0 keeps every account in AsyncLoadAccData, and for 百度自营商城通专 the
        /// value is also matched against each group's DeliveryMode.
        /// </summary>
        private int _deliveryMode;

        public ModuleTree()
        {
            InitializeComponent();

            // LoadBinding must run after InitializeComponent, because it assigns callbacks on
            // MyTreeMaterial and JwGroupBox_radioButton, and those XAML-named controls exist only
            // after that call.
            LoadBinding();
        }

        private void LoadBinding()
        {
            // If GetSelectedTrees was never assigned, the ?. makes _selectedTrees null rather than
            // the initial empty dictionary. Every reader of the field checks for null, so no items
            // are preselected.
            _selectedTrees = GetSelectedTrees?.Invoke();

            // The tree control drives loading through these callbacks: StartLoadAccData, then
            // AsyncLoadAccData for the top level, AsyncLoadMaterialData for each account's
            // children, and FinishLoadAccData when the account level is done.
            MyTreeMaterial.StartLoadAccData = StartLoadAccData;
            MyTreeMaterial.AsyncLoadAccData = AsyncLoadAccData;
            MyTreeMaterial.AsyncLoadMaterialData = AsyncLoadMaterialData;
            //搜索
            MyTreeMaterial.TextSearchCustom = TextSearchCustom;
            MyTreeMaterial.FinishLoadAccData = FinishLoadAccData;
            // A new strategy selection reloads the whole tree, so every loader sees the new
            // _strategyType.
            JwGroupBox_radioButton.Selected += JwGroupBox_radioButton_Selected;
        }

        private void JwGroupBox_radioButton_Selected(KeyValueItem obj)
        {
            try
            {
                // A key that cannot be parsed falls back to 0, which means no strategy filter.
                // AsyncSetDataSource then rebuilds the tree from the top.
                _strategyType = MyConvert.ToInt(JwGroupBox_radioButton.GetSelectedKey(), 0);
                MyTreeMaterial.AsyncSetDataSource();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed selection leaves the previous
                // strategy value and the current tree in place.
                MyLogger.Error("策略类型", ex);
            }
        }

        private void StartLoadAccData()
        {
            // Shows the loading image until FinishLoadAccData hides it.
            ShowLoading(true);
        }

        /// <summary>
        /// Search predicate passed to the tree. An item matches when its ExTreeMaterialItem Name
        /// contains the typed text as an ordinal, case-sensitive substring. Items with no Tag never
        /// match. An empty search string matches every tagged item, because string.Contains returns
        /// true for "".
        /// </summary>
        private bool TextSearchCustom(string aContent, JwTreeViewItemV2 aItem)
        {
            if (aItem == null || aItem.Tag == null)
            {
                return false;
            }
            if ((aItem.Tag as ExTreeMaterialItem).Name.ToString().Contains(aContent) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loads the children of one account item as a flat list. Each group item (level 1) comes
        /// first, followed in Plan mode by its plan items (level 2). The parent link is passed
        /// through the ExTreeMaterialItem constructor, so list order alone does not carry the
        /// hierarchy. Account mode returns an empty list, which keeps accounts as leaves. Any
        /// exception is logged, and the account then shows no children.
        /// </summary>
        private List<ExTreeMaterialItem> AsyncLoadMaterialData(ExTreeMaterialItem aItem)
        {
            try
            {
                if (_treeType == TreeType.Account)
                {
                    return new List<ExTreeMaterialItem>();
                }
                List<ExTreeMaterialItem> result = new List<ExTreeMaterialItem>();
                // Columns for the per-group plan query. Plan rows are read through
                // PlanList.PlanId, PlanList.PlanName and PlanEditor.Pause.
                var cols = new SqlColumn[]
                {
                        HuiChuan.PlanList.PlanId,
                        HuiChuan.PlanEditor.PlanName,
                        HuiChuan.PlanEditor.Pause
                    };
                // Group columns. Only the id, name and pause values are read back from each row
                // below.
                var cols_group = new SqlColumn[]
                {
                        HuiChuan.GroupList.GroupId,
                        GroupEditor.GroupName,
                        GroupEditor.Pause,
                        GroupEditor.ObjectiveType,
                        GroupEditor.DeliveryMode
                    };
                // Each account lives in its own database, so every query for this account's
                // groups, plans and ideas uses this index.
                var dbIndex = DBKeyHelper.GetDBIndex(aItem.AccId);

                // The GroupList join limits the result to groups that have a row in both
                // GroupEditor and GroupList.
                var queryCommand = GroupEditor.Select(cols_group);
                queryCommand.InnerJoin(HuiChuan.GroupList, new[] { new ColumnPair(GroupEditor.GroupId, HuiChuan.GroupList.GroupId) });
                // In Plan mode this is an empty WhereBuilder, never null, so the .And calls below
                // have something to extend. In Group or Account mode a null result is replaced by
                // an empty WhereBuilder for the same reason.
                queryCommand.WhereBuilder = GetMaterialAndTypeAndKey(aItem.MaterialId) ?? new WhereBuilder();
                // For 百度自营商城通专 with a nonzero objective, the two conditions are joined with &, so
                // a group must match both _objectiveType and _deliveryMode to appear.
                if (_materiayType == ELocalMateriayType.百度自营商城通专 && _objectiveType != 0)
                {
                    if (queryCommand.WhereBuilder == null)
                    {
                        queryCommand.WhereBuilder = GroupEditor.ObjectiveType == _objectiveType &
                                                    GroupEditor.DeliveryMode == _deliveryMode;
                    }
                    else
                    {
                        queryCommand.WhereBuilder.And(GroupEditor.ObjectiveType == _objectiveType &
                                                      GroupEditor.DeliveryMode == _deliveryMode);
                    }
                }
                // 过程化樱花 keeps only groups whose delivery mode is 关键词 or 动态创意. The two equalities
                // are joined with |, and that combined condition is ANDed onto the filter.
                if (_materiayType == ELocalMateriayType.过程化樱花)
                {
                    queryCommand.WhereBuilder.And(GroupEditor.DeliveryMode == (int)EDeliveryMode.关键词 |
                                                  GroupEditor.DeliveryMode == (int)EDeliveryMode.动态创意);
                }
                // 过程化飞猪 keeps only groups whose delivery mode is 朋友脉搏 or 手机专享.
                if (_materiayType == ELocalMateriayType.过程化飞猪)
                {
                    queryCommand.WhereBuilder.And(GroupEditor.DeliveryMode == (int)EDeliveryMode.朋友脉搏 |
                                                  GroupEditor.DeliveryMode == (int)EDeliveryMode.手机专享);
                }
                // 过程化樱花 is in commonTypes, so this does not cancel its 关键词 condition above. 过程化飞猪
                // is not, so its groups must be 朋友脉搏 or 手机专享 and also not 关键词, which the earlier
                // condition already implies.
                if (!commonTypes.Contains(_materiayType))
                {
                    queryCommand.WhereBuilder.And(GroupEditor.DeliveryMode != (int)EDeliveryMode.关键词);
                }
                // 表达式 is in commonTypes and keeps 关键词 groups, but 朋友脉搏 groups are excluded here.
                if (_materiayType == ELocalMateriayType.表达式)
                {
                    queryCommand.WhereBuilder.And(GroupEditor.DeliveryMode != (int)EDeliveryMode.朋友脉搏);
                }
                // A null reader means the query returned nothing usable, and the account gets no
                // children.
                var queryTable = queryCommand.ExecuteDataReader(dbIndex);
                if (queryTable == null)
                {
                    return new List<ExTreeMaterialItem>();
                }
                foreach (var item in queryTable.Read())
                {
                    #region 物料组

                    // Each group item takes the account item as its parent and copies the
                    // account's id and platform.
                    ExTreeMaterialItem groupItem = new ExTreeMaterialItem(aItem);
                    //遍历 子树 物料组列表
                    groupItem.AccId = aItem.AccId;
                    groupItem.MaterialId = (long)item[HuiChuan.GroupList.GroupId];
                    groupItem.Platform = aItem.Platform;
                    groupItem.Name = (string)item[HuiChuan.GroupList.GroupName];
                    // Pause is stored as text. Only a value that converts to 1 marks the item
                    // paused; anything unparsable converts to 0 and counts as running.
                    groupItem.Pause = MyConvert.ToInt((string)item[GroupEditor.Pause], 0) == 1;
                    groupItem.Error = string.Empty;
                    groupItem.Tag = null;
                    // Level 1 is the value GetValue asks the tree for when the tree type is Group.
                    groupItem.Level = 1;
                    // Groups are preselected only when groups are the selectable level. In Plan
                    // mode only plan items are checked against the earlier selection.
                    if (_treeType == TreeType.Group)
                    {
                        SetPreSelectedGroupItem(groupItem);
                    }
                    result.Add(groupItem);
                    // Counts the plans actually added under this group, after the 表达式 skip below.
                    // A group that ends with 0 is removed again.
                    int count = 0;
                    #endregion
                    if (_treeType == TreeType.Plan)
                    {
                        #region 推广计划
                        //插入推广计划
                        var filter = GetMaterialAndType(_materiayType, aItem.AccId, groupItem.MaterialId);
                        // filter, computed just above, is the strategy filter for this group's
                        // plans. It is null for strategy 0, and also for strategy 1 when
                        // GetMaterial has no entry for the material type.
                        var querycommand2 = HuiChuan.PlanEditor.Select(cols);
                        querycommand2.InnerJoin(HuiChuan.PlanList, new[] { new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId) });
                        // The group id condition is the base, and every following And narrows it
                        // further.
                        querycommand2.WhereBuilder = (HuiChuan.PlanList.GroupId == groupItem.MaterialId);
                        // Types outside ExpressModels hide 程序化 plans, and types outside IdeaModels
                        // hide 智能 plans. For example, 过程化樱花 is in both lists and sees both plan
                        // types, while 百度自营商城通专 is in neither and sees neither.
                        if (ExpressModels.Contains(_materiayType) == false)
                        {
                            querycommand2.WhereBuilder.And(HuiChuan.PlanEditor.Type != (int)EPlanType.程序化);
                        }
                        if (IdeaModels.Contains(_materiayType) == false)
                        {
                            querycommand2.WhereBuilder.And(HuiChuan.PlanEditor.Type != (int)EPlanType.智能);
                        }
                        // 表达式 also hides plans whose optimisation target is PC.
                        if (_materiayType == ELocalMateriayType.表达式)
                        {
                            querycommand2.WhereBuilder.And(HuiChuan.PlanEditor.OptTarget != (int)EOptTarget.PC);
                        }
                        if (filter != null)
                        {
                            querycommand2.WhereBuilder.And(filter);
                        }
                        // The outer reader has already been turned into the rows being iterated,
                        // so the variable is reused here for the plan query.
                        queryTable = querycommand2.ExecuteDataReader(dbIndex);
                        foreach (var item2 in queryTable.Read())
                        {
                            // For 表达式, a plan is left out when CheckPlanIsNotJUNIT finds at least
                            // one idea for it in the listed editor tables or in the procedural
                            // idea table. This check can issue up to eight extra queries per plan.
                            if (_materiayType == ELocalMateriayType.表达式
                                && CheckPlanIsNotJUNIT(aItem.AccId, (long)item2[HuiChuan.PlanEditor.PlanId]))
                            {
                                continue;
                            }
                            count++;
                            ExTreeMaterialItem planItem = new ExTreeMaterialItem(groupItem);
                            //遍历 子树 推广计划列表
                            planItem.AccId = aItem.AccId;
                            // Plan ids and names are read through PlanList columns, which are
                            // available through the InnerJoin above.
                            planItem.MaterialId = (long)item2[HuiChuan.PlanList.PlanId];
                            planItem.Platform = aItem.Platform;
                            planItem.Name = (string)item2[HuiChuan.PlanList.PlanName];
                            planItem.Pause = MyConvert.ToInt((string)item2[HuiChuan.PlanEditor.Pause], 0) == 1;
                            planItem.Error = string.Empty;
                            planItem.Tag = null;
                            // Level 2 is the value GetValue asks the tree for in Plan mode.
                            planItem.Level = 2;
                            if (_treeType == TreeType.Plan)
                            {
                                SetPreSelectedPlanItem(planItem);
                            }
                            result.Add(planItem);
                        }
                        // Plan mode shows only groups that still have at least one plan after
                        // filtering. Group items are never preselected in Plan mode, so removing
                        // one leaves nothing stale in preSelectedIds.
                        if (count == 0)
                        {
                            result.Remove(groupItem);
                        }
                    }

                    #endregion 推广计划
                }

                return result;
            }
            catch (Exception ex)
            {
                MyLogger.Error("子树 加载物料组", ex);
                // An empty list rather than null lets the tree show the account with no children
                // after a failure.
                return new List<ExTreeMaterialItem>();
            }
        }

        /// <summary>
        /// Returns true as soon as the plan has an idea in one of the seven image and video editor
        /// tables, checked in the order below, or a row in the procedural idea table. It returns
        /// false when none is found, and also on any exception, in which case the 表达式 loader keeps
        /// the plan.
        /// </summary>
        private bool CheckPlanIsNotJUNIT(long aAccId, long aPlanId)
        {
            try
            {
                // All checks for the plan run against the database of its account.
                var dbIndex = DBKeyHelper.GetDBIndex(aAccId);

                #region 平面

                CheckPlanIsNotJUNIT(dbIndex, aPlanId, IdeaBigPicEditor);
                if (CheckPlanIsNotJUNIT(dbIndex, aPlanId, IdeaBigPicEditor))
                {
                    return true;
                }
                if (CheckPlanIsNotJUNIT(dbIndex, aPlanId, IdeaSmallPicEditor))
                {
                    return true;
                }
                if (CheckPlanIsNotJUNIT(dbIndex, aPlanId, IdeaVerPicEditor))
                {
                    return true;
                }
                if (CheckPlanIsNotJUNIT(dbIndex, aPlanId, IdeaThreePicEditor))
                {
                    return true;
                }

                #endregion 平面

                #region 视频

                // The video editor tables are checked only after the four image tables found
                // nothing.
                if (CheckPlanIsNotJUNIT(dbIndex, aPlanId, IdeaHorVideoEditor))
                {
                    return true;
                }
                if (CheckPlanIsNotJUNIT(dbIndex, aPlanId, IdeaVerVideoEditor))
                {
                    return true;
                }
                if (CheckPlanIsNotJUNIT(dbIndex, aPlanId, IdeaTopViewVerVideoEditor))
                {
                    return true;
                }
                #endregion

                #region 程序化物料

                // Procedural ideas are looked up directly by their PlanId column, not through
                // IdeaList as the editor tables are.
                var commandcommand = ProceduralIdeaEditor.Select(ProceduralIdeaEditor.PlanId);

                // Both joins require the plan to exist in PlanList and PlanEditor, so procedural
                // rows whose plan is missing from either table do not count.
                commandcommand.InnerJoin(HuiChuan.PlanList, new[] { new ColumnPair(ProceduralIdeaEditor.PlanId, HuiChuan.PlanList.PlanId) });
                commandcommand.InnerJoin(HuiChuan.PlanEditor, new[] { new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId) });
                commandcommand.WhereBuilder = ProceduralIdeaEditor.PlanId == aPlanId;

                // Any non-null scalar means at least one procedural row exists for the plan.
                var queryTable = commandcommand.ExecuteScalar(dbIndex);
                if (queryTable != null)
                {
                    return true;
                }
                #endregion 程序化物料

                return false;
            }
            catch (Exception ex)
            {
                // Logged with the same message as the group loader, so log entries for this check
                // read as group loading errors.
                MyLogger.Error("子树 加载物料组", ex);
                return false;
            }
        }

        /// <summary>
        /// True when the given idea editor table has at least one idea that belongs to the plan.
        /// The table must have a column named like HuiChuan.Idea.IdeaId, because it is looked up by that
        /// name.
        /// </summary>
        private bool CheckPlanIsNotJUNIT(DBIndex aDbIndex, long aPlanId, Table aTable)
        {
            var command = aTable.Select(HuiChuan.IdeaList.IdeaId);
            // The editor table's idea id column is found by the name of HuiChuan.Idea.IdeaId, so
            // every table passed in must have a column with that name.
            command.InnerJoin(HuiChuan.IdeaList, new[] { new ColumnPair(aTable[nameof(HuiChuan.Idea.IdeaId)], HuiChuan.IdeaList.IdeaId) });
            // Joining PlanEditor counts only ideas whose plan exists in the plan editor table.
            command.InnerJoin(HuiChuan.PlanEditor, new[] { new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanEditor.PlanId) });
            command.WhereBuilder = HuiChuan.IdeaList.PlanId == aPlanId;
            // A null scalar means no matching idea row, so the plan has no idea in this table.
            var queryTable = command.ExecuteScalar(aDbIndex);
            if (queryTable == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取物料类型 和 创意类型的
        /// </summary>
        /// <param name="aMateriayType"></param>
        /// <param name="aAccId"></param>
        /// <returns></returns>
        private WhereBuilder GetMaterialAndType(ELocalMateriayType aMateriayType, long aAccId, long aMaterialId)
        {
            // Chooses the per-group plan filter from _strategyType. 1 delegates to GetMaterial for
            // the current material type, 2 and 3 keep plans with the given pause state, and 0 or
            // any other value returns null, meaning no extra plan condition.
            WhereBuilder aFilter = null;
            switch (_strategyType)
            {
                case 0://全部
                    return null;
                case 1://过滤 创意策略
                    //程序化类
                    return GetMaterial(aAccId, aMaterialId);
                case 2://计划
                    return GetPlanFilter(aAccId, aMaterialId, EPaused.投放中);
                case 3://计划 已暂停
                    return GetPlanFilter(aAccId, aMaterialId, EPaused.暂停中);
            }
            return aFilter;
        }

        /// <summary>
        /// 创意
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aMaterialId"></param>
        /// <returns></returns>
        private WhereBuilder GetMaterial(long aAccId, long aMaterialId)
        {
            // Strategy-1 plan filter for each material type. Every branch builds a
            // "PlanEditor.PlanId in (…)" condition listing the group's plans that lack a
            // particular kind of keyword or idea. A material type with no case returns null, so
            // strategy 1 then filters nothing for it.
            switch (_materiayType)
            {
                case ELocalMateriayType.过程化飞猪:
                    return OCPFilter(aAccId, aMaterialId);
                case ELocalMateriayType.MEMA:
                    return MEMAFilter(aAccId, aMaterialId);
                case ELocalMateriayType.过程化樱花:
                    return WordLink(aAccId, aMaterialId);
                case ELocalMateriayType.SEM综合神马版:
                    // Each of these pairs an editor table with a template type.
                    // SenitorUniPageHsitoryFilter keeps the plans that have no idea in that table
                    // with that template id. SEM底部活动条 and 卡片底部活动条 use the same template type with
                    // different tables.
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorHunterEditor, ETemplateType.sem_senitor_uni_page_history);
                case ELocalMateriayType.SEM底部活动条:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorSubChainEditor, ETemplateType.sem_senitor_uni_page_sub_chain);
                case ELocalMateriayType.SEM字段特色表达式:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMTagAbstractEditor, ETemplateType.sem_tag_abstract);
                case ELocalMateriayType.镰木:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorImgLinkEditor, ETemplateType.senitor_uni_page_imglink);
                case ELocalMateriayType.金火:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorGoldenzoneEditor, ETemplateType.sem_senitor_FromGoldenZone_DList);
                case ELocalMateriayType.安卓应用卡片_灵犀推广样式合并:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorAndroidDetailEditor, ETemplateType.senitor_unipage_temp_android);
                case ELocalMateriayType.通用模块详情样式合并:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorAndroidEditor, ETemplateType.sem_senitor_from_common_module_detail);
                case ELocalMateriayType.苹果应用卡片:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorIosDetailEditor, ETemplateType.senitor_unipage_temp_ios);
                case ELocalMateriayType.安卓应用卡片苹果应用卡片:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorIosAppEditor, ETemplateType.sem_boutique_wise_detail);
                case ELocalMateriayType.金融产品卡片:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorCardEditor, ETemplateType.finance_product_industry);
                case ELocalMateriayType.星图:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorNebulaBannerEditor, ETemplateType.sem_senitor_nebula_banner);
                case ELocalMateriayType.底部活动条:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSenitorLabeltextEditor, ETemplateType.sem_senitor_label_text);
                case ELocalMateriayType.热门展位:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorPopularBoothEditor, ETemplateType.senitor_uni_page_popbooth);
                case ELocalMateriayType.水星:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorPTMixedEditor, ETemplateType.senitor_unipage_temp_all);
                case ELocalMateriayType.相对URL:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorWindowEditor, ETemplateType.senitor_uni_page_baike_app_download);
                case ELocalMateriayType.高端行业大图页开天:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorIndustrySeniorEditor, ETemplateType.senitor_uni_page_industry_senior);
                case ELocalMateriayType.商品详情样式:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorProductDetailsEditor, ETemplateType.senitor_unipage_fabrication);
                case ELocalMateriayType.景点全景图样式:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorPanoramaEditor, ETemplateType.sem_senitor_panorama);
                case ELocalMateriayType.商品全息图样式:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorGoodsHologramEditor, ETemplateType.sem_senitor_goods_hologram);
                case ELocalMateriayType.图集样式:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorAtlasEditor, ETemplateType.senitor_unipage_atlas);
                case ELocalMateriayType.标题图集:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorTitleAtlasEditor, ETemplateType.senitor_unipage_title_atlas);
                case ELocalMateriayType.导航至尊页:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorNavigationSupremeEditor, ETemplateType.nav_supreme);
                case ELocalMateriayType.至尊页:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorSupremeEditor, ETemplateType.natural_supreme);
                case ELocalMateriayType.文章详情页:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorArticleDetailsEditor, ETemplateType.senitor_unipage_article_detail);
                case ELocalMateriayType.沙拉座头鲸:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorHotspotEditor, ETemplateType.senitor_unipage_ornament);
                case ELocalMateriayType.服务书:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorServerBookEditor, ETemplateType.industry_bound);
                case ELocalMateriayType.卡片底部活动条:
                    return SenitorUniPageHsitoryFilter(aAccId, aMaterialId, SEMSeniorCardSubChainEditor, ETemplateType.sem_senitor_uni_page_sub_chain);
                default:
                    return null;
            }
        }

        /// <summary>
        /// 获取物料组
        /// </summary>
        /// <returns></returns>
        private WhereBuilder GetMaterialAndTypeAndKey(long aMaterialiId)
        {
            // In Plan mode groups are not filtered by strategy. The strategy is applied to each
            // group's plans instead, and the empty builder gives the caller something to append
            // conditions to.
            if (_treeType == TreeType.Plan)
            {
                #region 计划开启选择
                return new WhereBuilder();
                #endregion
            }
            // The argument comes from the parent account item, whose MaterialId is set to its
            // account id in AsyncLoadAccData, so it is passed on as an account id.
            WhereBuilder aFilter = null;
            switch (_strategyType)
            {
                case 0://全部
                    aFilter = null;
                    break;
                case 1://过滤 创意策略
                    // Strategy 1 at group level keeps groups that have no plan in PlanList.
                    aFilter = GetGroupPlanFilter(aMaterialiId);
                    break;
                case 2://计划
                    // Strategies 2 and 3 keep groups whose pause value equals 投放中 or 暂停中.
                    aFilter = GetGroupPlanFilter(aMaterialiId, EPaused.投放中);
                    break;
                case 3://计划 已暂停
                    aFilter = GetGroupPlanFilter(aMaterialiId, EPaused.暂停中);
                    break;
                default:
                    break;
            }

            // Strategy 0 and unknown values return null, which the caller replaces with an empty
            // builder.
            return aFilter;
        }

        /// <summary>
        /// Returns "GroupId in (…)" for the account's groups whose pause value matches. It reads
        /// every group id, then queries each group's Pause on its own, so the number of queries
        /// grows with the group count.
        /// </summary>
        private WhereBuilder GetGroupPlanFilter(long aAccId, EPaused aPause)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            List<long> list = new List<long>();
            var groupdata = GroupEditor.Select(GroupEditor.GroupId).ExecuteDataReader(dbIndex).Read();
            foreach (var item in groupdata)
            {
                var gid = (string)item[GroupEditor.GroupId];
                var queryCommand = GroupEditor.Select(GroupEditor.Pause);
                queryCommand.WhereBuilder = GroupEditor.GroupId == gid;
                var pause = queryCommand.ExecuteScalar(dbIndex);
                // Both sides go through MyConvert.ToInt with a default of 0, so a missing pause
                // value is compared as 0.
                if (MyConvert.ToInt(pause, 0) == MyConvert.ToInt(aPause, 0))
                {
                    list.Add((long)item[GroupEditor.GroupId]);
                }
            }

            return GroupEditor.GroupId == list.ToArray();
        }

        /// <summary>
        /// Returns "GroupId in (…)" for the account's groups that have no plan in PlanList, using
        /// one plan lookup per group.
        /// </summary>
        private WhereBuilder GetGroupPlanFilter(long aAccId)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            List<long> list = new List<long>();
            var groupdata = GroupEditor.Select(GroupEditor.GroupId).ExecuteDataReader(dbIndex).Read();
            foreach (var item in groupdata)
            {
                var queryCommand = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
                queryCommand.WhereBuilder = HuiChuan.PlanList.GroupId == (string)item[GroupEditor.GroupId];

                // A null scalar means the lookup found no plan row for this group.
                var empty = queryCommand.ExecuteScalar(dbIndex);
                if (empty == null)
                {
                    list.Add((long)item[GroupEditor.GroupId]);
                }
            }

            return GroupEditor.GroupId == list.ToArray();
        }

        private void FinishLoadAccData()
        {
            // Applies every key collected while items were built, then hides the loading image.
            MyTreeMaterial.SetSelectedKeys(preSelectedIds.ToArray());
            ShowLoading(false);
        }

        public Result<Dictionary<long, Dictionary<long, List<long>>>> Result { get; private set; } = new Result<Dictionary<long, Dictionary<long, List<long>>>>();

        /// <summary>
        /// Builds the top-level account items from AppConfig.AccountList. It returns null when the
        /// list is null or empty, and also on any exception. An account is kept only if it passes
        /// the delivery-mode filter, CheckAccIsAccessLinkSystem and the optional _myAccounts
        /// restriction.
        /// </summary>
        private List<ExTreeMaterialItem> AsyncLoadAccData()
        {
            try
            {
                if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
                {
                    return null;
                }
                #region 默认选择
                List<long> listAccId = new List<long>();
                // The account ids of the earlier selection, used only when accounts are the
                // selectable level.
                if (_selectedTrees != null && _selectedTrees.Count > 0)
                {
                    listAccId = _selectedTrees.Keys.ToList();
                }
                #endregion

                List<ExTreeMaterialItem> list = new List<ExTreeMaterialItem>();
                foreach (AccItem item in AppConfig.AccountList)
                {
                    // The locally stored account row is tried first, and its DeliveryMode column
                    // holds a JSON array of mode numbers.
                    var accountRow = GetAccountRow(item.Aid);
                    string strDeliveryMode = "";
                    if (accountRow.HasValue)
                    {
                        strDeliveryMode = accountRow.Value[Prilarix.Data.V3.HuiChuan.Account.DeliveryMode].ToString();
                    }
                    var deliveryMode = MyJson.Deserialize<int[]>(strDeliveryMode);
                    // With no local row the string stays empty, so the modes come from the remote
                    // account info instead. A missing Data gives null through the ?. operator.
                    if (strDeliveryMode == "")
                    {
                        deliveryMode = QuaveNor.Feed.Lanmenia.Account.Info(item.Aid).Data?.deliveryMode;
                    }
                    // Null becomes an empty array so Contains below is safe. With an empty array
                    // and a nonzero _deliveryMode the account is dropped.
                    if (deliveryMode == null)
                    {
                        deliveryMode = new int[] { };
                    }
                    // For example, _deliveryMode 0 keeps every account, while _deliveryMode 2
                    // keeps an account whose modes are [1, 2] and drops one whose modes are [1].
                    var isTrue = _deliveryMode == 0 || deliveryMode.Contains(_deliveryMode);
                    if (isTrue)
                    {
                        if (CheckAccIsAccessLinkSystem(item.Aid) == false)
                        {
                            continue;
                        }
                        // A null _myAccounts means SetAccounts was not called or was given null,
                        // so no account restriction applies.
                        if (_myAccounts == null || _myAccounts.Contains(item.Aid))
                        {
                            ExTreeMaterialItem accountItem = new ExTreeMaterialItem(null);
                            accountItem.AccId = item.Aid;
                            // MaterialId is set to the account id, and GetMaterialAndTypeAndKey
                            // relies on this when it receives the account item's MaterialId.
                            accountItem.MaterialId = item.Aid;
                            accountItem.Platform = (int)item.Plat;
                            // Shown as name followed by the id in parentheses, for example
                            // "Shop(123)". TextSearchCustom matches against this text, so
                            // searching by account id also works.
                            accountItem.Name = string.Format("{0}({1})", item.AName, item.Aid);
                            accountItem.Pause = false;
                            accountItem.Error = string.Empty;
                            accountItem.Tag = null;
                            accountItem.Level = 0;
                            // Accounts are preselected only in Account mode. In the other modes
                            // the earlier selection is matched at group or plan level.
                            if (_treeType == TreeType.Account && listAccId.Contains(item.Aid))
                            {
                                preSelectedIds.Add(accountItem.Key);
                            }

                            list.Add(accountItem);
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                // Returning null tells the tree there are no accounts to show.
                MyLogger.Error("子树 加载账户", ex);
                return null;
            }
        }

        /// <summary>
        /// 返回账户内是否有开启长图 播放位的物料组
        /// </summary>
        /// <param name="aAccId"></param>
        /// <returns></returns>
        bool CheckAccIsAccessLinkSystem(long aAccId)
        {
            try
            {
                // Outside Account mode an account with no groups at all is hidden, because it
                // could never show selectable children.
                if (_treeType != TreeType.Account)
                {
                    var cols_group = GroupEditor.Select()
                        .ExecuteCount(DBKeyHelper.GetDBIndex(aAccId));

                    if (cols_group <= 0)
                    {
                        return false;
                    }
                }
                // Non-common material types need an account delivery mode of 朋友脉搏 or 手机专享. The
                // locally stored JSON list is used if it has entries, and the remote account info
                // is used otherwise.
                if (commonTypes.Contains(_materiayType) == false)
                {
                    var string_AccDeliveryModes = Prilarix.Data.V3.HuiChuan.Account.Select(Prilarix.Data.V3.HuiChuan.Account.DeliveryMode)
                        .ExecuteScalar(DBKeyHelper.GetDBIndex(aAccId));
                    var intAccDeliveryModes = MyJson.Deserialize<List<int>>(string_AccDeliveryModes);

                    if (intAccDeliveryModes == null || intAccDeliveryModes.Count == 0)
                    {
                        var accountInfo = QuaveNor.Feed.Lanmenia.Account.Info(aAccId);
                        // A remote Status of 0 with non-null data is required before its
                        // deliveryMode list is trusted. Any other response hides the account.
                        if (accountInfo.Status == 0
                            && accountInfo.Data != null
                            && accountInfo.Data.deliveryMode != null)
                        {
                            if (accountInfo.Data.deliveryMode.Contains((int)EDeliveryMode.朋友脉搏) || accountInfo.Data.deliveryMode.Contains((int)EDeliveryMode.手机专享))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // A non-empty local list decides on its own, and the remote info is not
                        // consulted even when the list lacks both modes.
                        if (intAccDeliveryModes.Contains((int)EDeliveryMode.朋友脉搏) || intAccDeliveryModes.Contains((int)EDeliveryMode.手机专享))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                // 过程化樱花 is a common type, so it reaches this check. It needs 关键词 or 动态创意 among the
                // account's delivery modes, with the same local-then-remote lookup.
                if (_materiayType == ELocalMateriayType.过程化樱花)
                {
                    var string_AccDeliveryModes = Prilarix.Data.V3.HuiChuan.Account.Select(Prilarix.Data.V3.HuiChuan.Account.DeliveryMode)
                        .ExecuteScalar(DBKeyHelper.GetDBIndex(aAccId));
                    var intAccDeliveryModes = MyJson.Deserialize<List<int>>(string_AccDeliveryModes);

                    if (intAccDeliveryModes == null || intAccDeliveryModes.Count == 0)
                    {
                        var accountInfo = QuaveNor.Feed.Lanmenia.Account.Info(aAccId);
                        if (accountInfo.Status == 0 && accountInfo.Data != null && accountInfo.Data.deliveryMode != null)
                        {
                            if (accountInfo.Data.deliveryMode.Contains((int)EDeliveryMode.关键词) || accountInfo.Data.deliveryMode.Contains((int)EDeliveryMode.动态创意))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (intAccDeliveryModes.Contains((int)EDeliveryMode.关键词) || intAccDeliveryModes.Contains((int)EDeliveryMode.动态创意))
                        {
                            return true;
                        }
                    }
                    return false;
                }

                // Every other common type passes once the group count check is satisfied.
                return true;
            }
            catch (Exception ex)
            {
                MyLogger.Error($"子树 账户 验证长图播放位", ex);
                // Any failure hides the account rather than showing it unchecked.
                return false;
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<Dictionary<long, Dictionary<long, List<long>>>> GetValue()
        {
            try
            {

                var data = new Dictionary<long, Dictionary<long, List<long>>>();

                // attachData is the label of the selectable level, used in the "please select"
                // failure message.
                string attachData = ((TreeType.Plan)).GetAttachBinderData();
                // The level passed to the tree must match the Level set on items: 0 for accounts,
                // 1 for groups and 2 for plans.
                var aMaterial = 2;
                if (_treeType == TreeType.Group)
                {
                    aMaterial = 1;
                    attachData = ((TreeType.Group)).GetAttachBinderData();
                }
                if (_treeType == TreeType.Account)
                {
                    aMaterial = 0;
                    attachData = ((TreeType.Account)).GetAttachBinderData();
                }
                // Only items at that level are requested, so in Plan mode a checked group
                // contributes nothing by itself, only its checked plans do.
                var list = MyTreeMaterial.GetSelectedDatas(aMaterial, false);
                if (list == null || list.Count == 0)
                {
                    return Result.Fail($"请选择{attachData}");
                }

                var listId = new List<long>();
                for (var idx = 0; idx < list.Count; idx++)
                {
                    var item = list[idx];
                    if (data.ContainsKey(item.AccId) == false)
                    {
                        data[item.AccId] = new Dictionary<long, List<long>>();
                    }
                    // For example, in Plan mode, selecting plans 11 and 12 under group 5 of
                    // account 100 gives {100: {5: [11, 12]}}. In Group mode, selecting group 5
                    // gives {100: {5: []}}, and in Account mode selecting account 100 gives {100:
                    // {}}.
                    if (_treeType != TreeType.Account)
                    {
                        var materialId = item.MaterialId;
                        if (_treeType == TreeType.Plan)
                        {
                            // In Plan mode the group key is the plan's parent group id, and a plan
                            // with no parent, or a parent id of 0, is skipped.
                            materialId = item.Parent?.MaterialId ?? 0;
                            if (materialId == 0) { continue; }
                        }
                        if (data[item.AccId].ContainsKey(materialId) == false)
                        {
                            data[item.AccId][materialId] = new List<long>();
                        }
                        if (_treeType == TreeType.Group)
                        {
                            listId.Add(materialId);
                        }
                        if (_treeType == TreeType.Plan)
                        {
                            data[item.AccId][materialId].Add(item.MaterialId);
                            listId.Add(item.MaterialId);
                        }
                    }
                    else
                    {
                        listId.Add(item.AccId);
                    }
                }

                // listId only checks that at least one nonzero id was chosen. Zero ids are removed
                // before the check but are still present in the returned dictionary.
                listId.RemoveAll(item => item == 0);

                if (listId == null || listId.Count == 0)
                {
                    return Result.Fail($"请选择{attachData}");
                }
                return Result.Success(data);
            }
            catch (Exception ex)
            {
                MyLogger.Error("获取值", ex);
                // An exception is returned as a failed result carrying its message instead of
                // being thrown to the caller.
                return Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// 获取计划
        /// </summary>
        /// <returns></returns>
        public ExTreeMaterialItem GetValue(long aAccId, long planId)
        {
            // Looks a plan item up in the tree control by account id and plan id. The constant
            // arguments are passed to GetData as they stand.
            return MyTreeMaterial.GetData(8, aAccId, 2, planId);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue(Dictionary<long, Dictionary<long, List<long>>> data)
        {
        }

        /// <summary>
        /// 设置物料组类型
        /// </summary>
        /// <param name="aType"></param>
        public void SetType(ELocalMateriayType materiayType, TreeType aType)
        {
            // Both fields are set before the reload because the loaders read them. The radio
            // button items depend on the material type: three types get an extra option labelled
            // from the material type's attached text, ctFeedCorner leaves the current items
            // unchanged, and every other type gets the three plan options.
            _treeType = aType;
            _materiayType = materiayType;
            if (materiayType == ELocalMateriayType.百度自营商城通专
                || materiayType == ELocalMateriayType.过程化飞猪
                || materiayType == ELocalMateriayType.MEMA
            )
            {
                JwGroupBox_radioButton.ItemsText = "策略类型,投放中:计划,已暂停:计划," + materiayType.GetAttachBinderData();
            }
            else if (materiayType != ELocalMateriayType.ctFeedCorner)
            {
                JwGroupBox_radioButton.ItemsText = "策略类型,投放中:计划,已暂停:计划";
            }
            // Rebuilds the tree with the new tree type and material type, which also clears the
            // tree's current items.
            MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// 设置物料组类型
        /// </summary>
        /// <param name="aType"></param>
        public void SetComponentType(ELocalMateriayType materiayType, TreeType aType)
        {
            // Same as SetType, but always uses the fixed item set that adds a UNI页直链 option.
            _treeType = aType;
            _materiayType = materiayType;
            JwGroupBox_radioButton.ItemsText = "策略类型,投放中:计划,已暂停:计划,UNI页直链:UNI页直链";
            MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// Stores the value only. It affects the group query from the next load, which SetType,
        /// SetComponentType or ReFreshTree starts.
        /// </summary>
        public void SetmObjectiveType(int aType)
        {
            _objectiveType = aType;
        }

        /// <summary>
        /// Stores the value only. The next load reads it both to filter accounts and, for 百度自营商城通专,
        /// to filter groups.
        /// </summary>
        public void SetDeliveryMode(int aType)
        {
            _deliveryMode = aType;
        }

        /// <summary>
        /// Optional whitelist of account ids. Null means every account is allowed.
        /// </summary>
        List<long> _myAccounts;

        public void SetAccounts(List<long> aAccountList)
        {
            // Stores the list only. It takes effect on the next load.
            _myAccounts = aAccountList;
        }

        public void SetTip(string aTip = null)
        {
            // The tip is hidden first, so null hides it, while any other string, even an empty
            // one, shows it.
            Tip.Visibility = Visibility.Collapsed;
            if (aTip != null)
            {
                Tip.Text = aTip;
                Tip.Visibility = Visibility.Visible;
            }
        }

        public void ReFreshTree()
        {
            // Reloads with the current settings, for example after SetAccounts or SetDeliveryMode.
            MyTreeMaterial.AsyncSetDataSource();
        }

        /// <summary>
        /// 设置预选中 级别
        /// </summary>
        /// <param name="aItem">创优计划</param>
        private void SetPreSelectedPlanItem(ExTreeMaterialItem aItem)
        {
            // Preselects a plan when the earlier selection contains the path account → the plan's
            // parent group → this plan id. Plan items are always created with a group parent, so
            // Parent is set here.
            if (_selectedTrees == null || _selectedTrees.Count == 0)
            {
                return;
            }
            if (!_selectedTrees.ContainsKey(aItem.AccId))
            {
                return;
            }

            var value = _selectedTrees[aItem.AccId];
            if (value == null || value.Count == 0 || !value.ContainsKey(aItem.Parent.MaterialId))
            {
                return;
            }

            var selItems = value[aItem.Parent.MaterialId];
            if (selItems is null || selItems.Count == 0)
            {
                return;
            }
            if (selItems.Contains(aItem.MaterialId))
            {
                preSelectedIds.Add(aItem.Key);
            }
        }

        /// <summary>
        /// 设置预选中 级别
        /// </summary>
        /// <param name="aItem"></param>
        private void SetPreSelectedGroupItem(ExTreeMaterialItem aItem)
        {
            // Preselects a group when the earlier selection has an entry for it under its account,
            // even if that group's plan list is empty.
            if (_selectedTrees == null || _selectedTrees.Count == 0)
            {
                return;
            }
            if (!_selectedTrees.ContainsKey(aItem.AccId))
            {
                return;
            }

            var value = _selectedTrees[aItem.AccId];
            if (value == null || value.Count == 0)
            {
                return;
            }
            if (value.ContainsKey(aItem.MaterialId))
            {
                preSelectedIds.Add(aItem.Key);
            }
        }

        private void ShowLoading(bool isLoading)
        {
            // The change is posted to the UI dispatcher with Normal priority, because
            // Image_Loading may only be changed on the UI thread and the loading callbacks may run
            // elsewhere.
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                Image_Loading.Visibility = isLoading == true ? Visibility.Visible : Visibility.Collapsed;
            }), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Strategy-1 filter for 过程化飞猪. It keeps the group's plans that have no keyword row, found
        /// through Keyword joined to KeywordList, and returns "PlanEditor.PlanId in (…)" of those
        /// plans.
        /// </summary>
        private static WhereBuilder OCPFilter(long aAccId, long aMaterialId)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            var command = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
            command.WhereBuilder = HuiChuan.PlanList.GroupId == aMaterialId;
            var queryTable = command.ExecuteDataReader(dbIndex);
            List<long> list = new List<long>();
            foreach (var item in queryTable.Read())
            {
                var planId = (long)item[HuiChuan.PlanList.PlanId];
                var keywordCommand = HuiChuan.Keyword.Select(HuiChuan.KeywordList.KeywordId);
                keywordCommand.InnerJoin(HuiChuan.KeywordList, new[] { new ColumnPair(HuiChuan.Keyword.KeywordId, HuiChuan.KeywordList.KeywordId) });
                keywordCommand.WhereBuilder = HuiChuan.KeywordList.PlanId == planId;
                if (keywordCommand.ExecuteScalar(dbIndex) == null)
                {
                    list.Add(planId);
                }
            }

            return HuiChuan.PlanEditor.PlanId == list.ToArray();
        }

        /// <summary>
        /// Strategy 2 and 3 filter. It keeps the group's plans whose PlanEditor.Pause equals the
        /// given state, and both conditions are combined with And.
        /// </summary>
        private static WhereBuilder GetPlanFilter(long aAccId, long aMaterialId, EPaused aPause)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            var command = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
            command.InnerJoin(HuiChuan.PlanEditor, new[] { new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId) });
            command.WhereBuilder = HuiChuan.PlanEditor.Pause == (int)aPause;
            command.WhereBuilder.And(HuiChuan.PlanList.GroupId == aMaterialId);
            var queryTable = command.ExecuteDataReader(dbIndex);
            List<long> list = new List<long>();
            foreach (var item in queryTable.Read())
            {
                list.Add((long)item[HuiChuan.PlanList.PlanId]);
            }

            return HuiChuan.PlanEditor.PlanId == list.ToArray();
        }

        /// <summary>
        /// Strategy-1 filter for MEMA. It keeps the group's plans that have no SEMIdea row with
        /// Style 10000 linked through IdeaList.
        /// </summary>
        private static WhereBuilder MEMAFilter(long aAccId, long aMaterialId)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            var command = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
            command.InnerJoin(HuiChuan.PlanEditor, new[] { new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId) });
            command.WhereBuilder = HuiChuan.PlanList.GroupId == aMaterialId;
            var queryTable = command.ExecuteDataReader(dbIndex);
            List<long> list = new List<long>();
            foreach (var item in queryTable.Read())
            {
                var planId = (long)item[HuiChuan.PlanList.PlanId];
                var ideaCommand = HuiChuan.SEMIdea.Select(HuiChuan.IdeaList.IdeaId);
                ideaCommand.InnerJoin(HuiChuan.IdeaList, new[] { new ColumnPair(HuiChuan.SEMIdea.IdeaId, HuiChuan.IdeaList.IdeaId) });
                ideaCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;
                ideaCommand.WhereBuilder.And(HuiChuan.SEMIdea.Style == 10000);
                if (ideaCommand.ExecuteScalar(dbIndex) == null)
                {
                    list.Add(planId);
                }
            }

            return HuiChuan.PlanEditor.PlanId == list.ToArray();
        }

        /// <summary>
        /// Strategy-1 filter for 过程化樱花. It keeps the group's plans that have no Idea row with Style
        /// 1 linked through IdeaList.
        /// </summary>
        private static WhereBuilder WordLink(long aAccId, long aMaterialId)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            var command = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
            command.InnerJoin(HuiChuan.PlanEditor, new[] { new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId) });
            command.WhereBuilder = HuiChuan.PlanList.GroupId == aMaterialId;
            var queryTable = command.ExecuteDataReader(dbIndex);
            List<long> list = new List<long>();
            foreach (var item in queryTable.Read())
            {
                var planId = (long)item[HuiChuan.PlanList.PlanId];
                var ideaCommand = HuiChuan.Idea.Select(HuiChuan.IdeaList.IdeaId);
                ideaCommand.InnerJoin(HuiChuan.IdeaList, new[] { new ColumnPair(HuiChuan.Idea.IdeaId, HuiChuan.IdeaList.IdeaId) });
                ideaCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;
                ideaCommand.WhereBuilder.And(HuiChuan.Idea.Style == 1);
                if (ideaCommand.ExecuteScalar(dbIndex) == null)
                {
                    list.Add(planId);
                }
            }

            return HuiChuan.PlanEditor.PlanId == list.ToArray();
        }

        /// <summary>
        /// Shared strategy-1 filter. It keeps the group's plans that have no idea in the given
        /// editor table whose IdeaList.TemplateId equals the template type. The table is joined by
        /// its column named like Idea.IdeaId, so the table must have that column.
        /// </summary>
        private static WhereBuilder SenitorUniPageHsitoryFilter(long aAccId, long aMaterialId, Table aTable, ETemplateType aTemplateType)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            var command = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
            command.InnerJoin(HuiChuan.PlanEditor, new[] { new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId) });
            command.WhereBuilder = HuiChuan.PlanList.GroupId == aMaterialId;
            var queryTable = command.ExecuteDataReader(dbIndex);
            List<long> list = new List<long>();
            foreach (var item in queryTable.Read())
            {
                var planId = (long)item[HuiChuan.PlanList.PlanId];
                var ideaCommand = aTable.Select(HuiChuan.IdeaList.IdeaId);
                ideaCommand.InnerJoin(HuiChuan.IdeaList, new[] { new ColumnPair(aTable[nameof(HuiChuan.Idea.IdeaId)], HuiChuan.IdeaList.IdeaId) });
                // Plan id and template id are joined with &, so only ideas of this plan with this
                // template count.
                ideaCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == planId & HuiChuan.IdeaList.TemplateId == (int)aTemplateType;
                if (ideaCommand.ExecuteScalar(dbIndex) == null)
                {
                    list.Add(planId);
                }
            }

            return HuiChuan.PlanEditor.PlanId == list.ToArray();
        }

        /// <summary>
        /// Returns the first local account row for the id, or null when the query returns nothing
        /// or no rows.
        /// </summary>
        private static DataReaderItem? GetAccountRow(long aAccId)
        {
            var command = Prilarix.Data.V3.HuiChuan.Account.Select();
            command.WhereBuilder = Prilarix.Data.V3.HuiChuan.Account.AccountId == aAccId;
            var queryTable = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccId));
            if (queryTable == null || queryTable.Count == 0)
            {
                return null;
            }

            return queryTable.Read().First();
        }

        /// <summary>
        /// 子树选中
        /// </summary>
        public static Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees;
    }
}
