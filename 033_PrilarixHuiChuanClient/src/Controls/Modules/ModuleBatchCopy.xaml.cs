/*
 * Shows a popup tree of accounts, their groups and, for some show types, their plans, so the user
 * can check the targets of a batch copy and get them back as account → group → plan ids. SetType
 * records the copy type and the show type, fills the radio options and reads any preselection from
 * the static GetSelectedTrees delegate. It then wires the tree's loader, search and finish
 * delegates and starts the load. Account nodes come from AppConfig.AccountList, while groups and
 * plans are read from each account's database and narrowed by the objective-type and delivery-mode
 * fields and by the where builders picked by the radio key. Keys of preselected nodes are gathered
 * into sSelectedKeys while loading and applied when loading finishes. GetValue, also reached
 * through ResultFilter, turns the checked nodes into the result dictionary and depends on SetType
 * having set the show type first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 批量复制 模块
    /// </summary>
    public partial class ModuleBatchCopy : UserControlPopup, IResultFilter<Dictionary<long, Dictionary<long, List<long>>>>
    {
        /// <summary>
        /// 批量复制的类型
        /// </summary>
        private ELocalMateriayType mType;

        /// <summary>
        /// 所显示计划类型
        /// </summary>
        private ELocalMateriayType mShowType;

        /// <summary>
        /// 阶段目标过滤
        /// </summary>
        private int mObjectiveType = 0;

        /// <summary>
        /// 推广方式过滤
        /// </summary>
        private int mdeliveryMode = 0;

        /// <summary>
        /// 获取选中树的接口
        /// </summary>
        public static Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees = null;

        /// <summary>
        /// 获取树返回的数据
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> SelectedTrees = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();

        /// <summary>
        /// 选中树的索引
        /// </summary>
        private List<string> sSelectedKeys = new List<string>();
        
        /// <summary>
        /// 结果集
        /// </summary>
        private Result<Dictionary<long, Dictionary<long, List<long>>>> mResult = new Result<Dictionary<long, Dictionary<long, List<long>>>>() { };

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleBatchCopy()
        {
            // Only builds the XAML parts; the tree stays empty until SetType wires its delegates
            // and starts the first load.
            InitializeComponent();
        }

        /// <summary>
        /// 警告文本
        /// </summary>
        public void SetWarning(string text = "")
        {
            // An empty text leaves the warning grid as it is; nothing in this class hides the grid
            // again once it has been shown.
            if (text.Length > 0)
            {
                Warning.Text = text;
                Grid_Waring.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 设置类型
        /// </summary>
        public void SetType(ELocalMateriayType aType, ELocalMateriayType aShowType)
        {
            try
            {
                // mType is the kind of item being copied; it picks the radio texts here, the 线索
                // plan exclusion in the loader and the branch taken in
                // GetPlanMaterialWhereBuilder.
                mType = aType;
                // When the copy type is 组, ItemsText is not touched here, so the radio items keep
                // whatever text they already had.
                if (mType != ELocalMateriayType.组)
                {
                    // For 计划, 关键词 and 创意 the radio gets two lines joined by "\n": the bound text
                    // of the copy type and that of 设置为主体; every other type gets only the 设置为主体
                    // line.
                    if ((mType == ELocalMateriayType.计划) || (mType == ELocalMateriayType.关键词) || (mType == ELocalMateriayType.创意))
                        JwGroupBox_radioButton.ItemsText = $"{Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(mType)}\n{Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(ELocalMateriayType.设置为主体)}";
                    else
                        JwGroupBox_radioButton.ItemsText = $"{Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(ELocalMateriayType.设置为主体)}";
                }
            
                // Any change of the radio choice reloads the whole tree, so GetGroupWhereBuilder
                // and GetPlanWhereBuilder read the new key during that reload.
                JwGroupBox_radioButton.Selected += (a) =>
                {
                    try
                    {
                        // The error is logged and not rethrown, so a failed reload cannot escape
                        // the selection event.
                        MyTreeMaterial.AsyncSetDataSource();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Instance.Logger.Error("刷新数据源失败!", ex);
                    }
                };
                // 显示类型
                mShowType = aShowType;

                // 获取选中树
                SelectedTrees = GetSelectedTrees?.Invoke();

                // 设置选择值和启动活动效果
                MyTreeMaterial.StartLoadAccData = delegate ()
                {
                    // Shows the loading image before the accounts are built; Inner_SetBusy posts
                    // the change through InvokeHelper.BeginInvoke.
                    Inner_SetBusy(true);
                };
                // Builds one level-0 node per entry in AppConfig.AccountList and returns null when
                // there are no accounts; while doing so it records which account nodes must start
                // checked.
                MyTreeMaterial.AsyncLoadAccData = delegate ()
                {
                    try
                    {
                        // 账户
                        if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0) return null;

                        // 所有key列表
                        List<long> allKeyList = new List<long>();
                        // SelectedTrees is null when no GetSelectedTrees delegate was assigned,
                        // because of the ?. call in SetType; allKeyList then stays empty and no
                        // account is preselected.
                        if(SelectedTrees != null && SelectedTrees.Count > 0)
                            allKeyList = SelectedTrees.Keys.ToList();

                        // 选中Key
                        List<ExTreeMaterialItem> sDLst = new List<ExTreeMaterialItem>();                    
                        foreach (var aItem in AppConfig.AccountList)
                        {
                            // A null parent makes this a root node of the tree.
                            ExTreeMaterialItem sBody = new ExTreeMaterialItem(null);
                            sBody.AccId = aItem.Aid;
                            // For account nodes MaterialId is the account id itself, so they carry
                            // an id in the same field as group and plan nodes.
                            sBody.MaterialId = aItem.Aid;
                            sBody.Platform = (int)aItem.Plat;
                            // The label is the account name followed by its id in brackets, for
                            // example name "A" and id 1001 give "A(1001)".
                            sBody.Name = string.Format("{0}({1})", aItem.AName, aItem.Aid);
                            sBody.Pause = false;
                            sBody.Error = string.Empty;
                            sBody.Tag = null;
                            // Level 0 is the level GetValue reads when the show type is 账户.
                            sBody.Level = 0;
                            //若批量复制是只复制到单元修改的，那么就不应该识别账户处于选中状态
                            if (mShowType == ELocalMateriayType.账户 && allKeyList.Contains(aItem.Aid))
                            {
                                // Accounts are preselected only when the show type is 账户; for the
                                // other show types the preselection is made on group or plan nodes
                                // by SelectGroupKey and SelectPlanKey. The keys are applied later
                                // in FinishLoadAccData.
                                sSelectedKeys.Add(sBody.Key);
                            }

                            sDLst.Add(sBody);
                        }

                        // The returned list becomes the account level of the tree; children are
                        // requested per account through AsyncLoadMaterialData.
                        return sDLst;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Instance.Logger.Error("异步加载账户数据失败!", ex);
                        // Returning null on failure matches the no-account case above.
                        return null;
                    }
                };
                // 匹配素材
                MyTreeMaterial.AsyncLoadMaterialData = delegate (ExTreeMaterialItem aInItem)
                {
                    // Runs for one account node and returns a flat list holding level-1 group
                    // nodes and, when the show type is 计划, the level-2 plan nodes right after
                    // their group. For the 账户 show type an empty list is returned, so accounts
                    // have no children.
                    try
                    {
                        // 账户
                        if (mShowType == ELocalMateriayType.账户) return new List<ExTreeMaterialItem>();

                        var sDLst = new List<ExTreeMaterialItem>();
                        // The DBIndex is derived from the account id, and every query for this
                        // account, including the ones in the where builders, runs against it.
                        DBIndex sKey = DBKeyHelper.GetDBIndex(aInItem.AccId);

                        // 组
                        var earch = GroupEditor.Select(
                                        GroupEditor.GroupId,
                                        GroupEditor.GroupName,
                                        GroupEditor.Pause,
                                        GroupEditor.ObjectiveType,
                                        GroupEditor.DeliveryMode
                                    );
                        // 条件
                        WhereBuilder where = GetGroupWhereBuilder(aInItem.AccId);
                        // A null condition means no radio filter applies: the show type is not 组,
                        // the radio key is 0, or building the filter failed. All groups of the
                        // account are then read.
                        if (where != null)
                        {
                            earch.WhereBuilder = where;
                        }
                        var data = earch.ExecuteDataReader(sKey);
                        // A missing reader yields an empty child list rather than an error.
                        if (data == null) return new List<ExTreeMaterialItem>();
                        // An mObjectiveType of 0 means no objective filter; otherwise only groups
                        // whose ObjectiveType equals it stay, for example with mObjectiveType 3 a
                        // group with ObjectiveType 2 is skipped.
                        foreach (var dr in data.Read())
                        {
                            //阶段目标类型过滤
                            if (mObjectiveType != 0 && mObjectiveType != (int)dr[GroupEditor.ObjectiveType])
                                continue;

                            //推广方式过滤
                            if (mdeliveryMode == 1 && ((int)dr[GroupEditor.DeliveryMode] == (int)EOCPCExhibitionMethod.推荐 || (int)dr[GroupEditor.DeliveryMode] == (int)EOCPCExhibitionMethod.自动出价))
                                continue;

                            // Delivery-mode filter: mode 1 drops groups whose DeliveryMode is 推荐
                            // or 自动出价, mode 2 keeps only groups whose DeliveryMode is 精细, and mode
                            // 0 or any other value keeps every group.
                            if (mdeliveryMode == 2 && (int)dr[GroupEditor.DeliveryMode] != (int)EOCPCExhibitionMethod.精细)
                                continue;

                            // The group node's parent is the account node, which is what later
                            // ties a group to its account in the tree.
                            ExTreeMaterialItem sBody = new ExTreeMaterialItem(aInItem);
                            sBody.AccId = aInItem.AccId;
                            sBody.MaterialId = (long)dr[GroupEditor.GroupId];
                            sBody.Platform = aInItem.Platform;
                            sBody.Name = (string)dr[GroupEditor.GroupName];
                            // A Pause value of 1 marks the node as paused; any other value counts
                            // as running.
                            sBody.Pause = ((int)dr[GroupEditor.Pause]) == 1;
                            sBody.Error = string.Empty;
                            sBody.Tag = null;
                            // Level 1 is the level GetValue reads when the show type is 组.
                            sBody.Level = 1;
                            // 选中
                            if (mShowType == ELocalMateriayType.组)
                                SelectGroupKey(sBody);

                            sDLst.Add(sBody);
                            
                            // Counts the plan nodes kept for this group; for the 组 show type it is
                            // fixed at 1 below.
                            long sTotalCount = 0;
                            // Plans are only loaded for the 计划 show type; for 组 the tree stops at
                            // level 1.
                            if (mShowType == ELocalMateriayType.计划)
                            {
                                var plansearch = HuiChuan.PlanEditor.Select(
                                HuiChuan.PlanEditor.PlanId,
                                HuiChuan.PlanEditor.PlanName,
                                HuiChuan.PlanEditor.Pause
                            );
                                // The inner join keeps only plans that also appear in PlanList,
                                // which is the table that holds the group id used next.
                                plansearch.InnerJoin(PlanList, new ColumnPair[]
                                {
                                    new ColumnPair(HuiChuan.PlanEditor.PlanId, PlanList.PlanId)
                                });
                                // Limits the plans to the group of the current row.
                                plansearch.WhereBuilder = PlanList.GroupId == (string)dr[GroupEditor.GroupId];

                                // Adds the radio filter for plans; null means no extra filter and
                                // the group's plans are all kept.
                                WhereBuilder wherebuild = GetPlanWhereBuilder(aInItem.AccId, (long)dr[GroupEditor.GroupId]);
                                if (wherebuild != null)
                                {
                                    plansearch.WhereBuilder.And(wherebuild);
                                }

                                // Reassigning data does not disturb the outer loop, since foreach
                                // evaluated data.Read() once when it started.
                                data = plansearch.ExecuteDataReader(sKey);
                                foreach (var edr in data.Read())
                                {
                                    // 排除线索
                                    if (mType == ELocalMateriayType.线索 && IdeaIdIsDesignIdea(aInItem.AccId, (long)edr[HuiChuan.PlanEditor.PlanId]))
                                        continue;

                                    // Plans skipped by the 线索 check above are neither counted nor
                                    // shown; that check only runs when the copy type is 线索.
                                    sTotalCount += 1;

                                    // The plan's parent is the group node, and both SelectPlanKey
                                    // and GetValue read Parent.MaterialId as the group id.
                                    ExTreeMaterialItem esBody = new ExTreeMaterialItem(sBody);                                    
                                    esBody.AccId = aInItem.AccId;
                                    esBody.MaterialId = (long)edr[HuiChuan.PlanEditor.PlanId];
                                    esBody.Platform = aInItem.Platform;
                                    esBody.Name = (string)edr[HuiChuan.PlanEditor.PlanName];
                                    esBody.Pause = ((int)edr[HuiChuan.PlanEditor.Pause]) == 1;
                                    esBody.Error = string.Empty;
                                    esBody.Tag = null;
                                    // Level 2 is the level GetValue reads when the show type is
                                    // 计划.
                                    esBody.Level = 2;
                                    // 选中
                                    if (mShowType == ELocalMateriayType.计划)
                                        SelectPlanKey(esBody);

                                    sDLst.Add(esBody);
                                }
                            }

                            if (mShowType == ELocalMateriayType.组)
                            {
                                // For the 组 show type each kept group counts as one.
                                sTotalCount = 1;
                            }
                        }

                        // Children are returned in read order, each group followed by its plans.
                        return sDLst;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Instance.Logger.Error("异步加载匹配素材失败!", ex);
                        // On failure the account keeps no children instead of breaking the whole
                        // tree load.
                        return new List<ExTreeMaterialItem>();
                    }
                };
                // 匹配搜索
                MyTreeMaterial.TextSearchCustom = delegate(string aText, JwTreeViewItemV2 aItem)
                {
                    // Nodes with no tag never match the search text.
                    if (aItem == null || aItem.Tag == null) return false;
                    ExTreeMaterialItem fTag = aItem.Tag as ExTreeMaterialItem;
                    
                    // The match is a case-sensitive substring test on Name: "abc" matches "xabcx"
                    // but "ABC" does not.
                    if(fTag.Name.ToString().Contains(aText))
                    {
                        return true;
                    }

                    return false;
                };
                // 设置数据集完成
                MyTreeMaterial.FinishLoadAccData = delegate ()
                {
                    // 遍历选中树状曾
                    MyTreeMaterial.SetSelectedKeys(sSelectedKeys.ToArray());
                    
                    // 停止加载
                    Inner_SetBusy(false);
                 };
             
                // All delegates are set above before this call, so the load starts with the
                // account builder, the child loader, the search and the finish step in place.
                MyTreeMaterial.AsyncSetDataSource();

                // 显示类型 不会显示“账户”
                if (aShowType == ELocalMateriayType.账户)
                {
                    // For the 账户 show type the radio has no effect, since both where-builder
                    // methods return null unless the show type is 组 or 计划; Hidden still keeps its
                    // layout space.
                    JwGroupBox_radioButton.Visibility = Visibility.Hidden;
                }
                else
                {
                    JwGroupBox_radioButton.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failure part way through leaves the delegates
                // assigned up to that point.
                LogHelper.Instance.Logger.Error("设置类型错误!", ex);
            }
        }

        /// <summary>
        /// 选中计划
        /// </summary>
        void SelectPlanKey(ExTreeMaterialItem aItem)
        {
            // A plan node is preselected only when SelectedTrees holds its account, then its
            // parent group, then its plan id; for example with {1001: {20: [300, 301]}} plan 301
            // under group 20 of account 1001 is checked and plan 302 is not.
            if (SelectedTrees == null || SelectedTrees.Count == 0) return;
            if (!SelectedTrees.ContainsKey(aItem.AccId)) return;

            var sGroups = SelectedTrees[aItem.AccId];
            // aItem.Parent is the group node set when the plan node was built, so its MaterialId
            // is the group id.
            if (sGroups == null || sGroups.Count == 0 || !sGroups.ContainsKey(aItem.Parent.MaterialId)) return;

            var sPlans = sGroups[aItem.Parent.MaterialId];
            if (sPlans == null || sPlans.Count == 0) return;

            // The key is gathered here and applied to the tree only in FinishLoadAccData.
            if (sPlans.Contains(aItem.MaterialId))
                sSelectedKeys.Add(aItem.Key);
        }

        /// <summary>
        /// 选中组
        /// </summary>
        void SelectGroupKey(ExTreeMaterialItem aItem)
        {
            // A group node is preselected when its id is a key under its account in SelectedTrees,
            // whatever its plan list holds, even an empty one.
            if (SelectedTrees == null || SelectedTrees.Count == 0) return;
            if (!SelectedTrees.ContainsKey(aItem.AccId)) return;

            var sGroups = SelectedTrees[aItem.AccId];
            if (sGroups == null || sGroups.Count == 0) return;

            // The key is gathered here and applied to the tree only in FinishLoadAccData.
            if (sGroups.ContainsKey(aItem.MaterialId))
                sSelectedKeys.Add(aItem.Key);
        }

        /// <summary>
        /// 获取组的查询条件
        /// </summary>
        WhereBuilder GetGroupWhereBuilder(long accId)
        {
            // Builds the radio filter for the group query, and only for the 组 show type. The radio
            // key is read inside InvokeHelper.Invoke and copied out through the captured sKey, and
            // the test below relies on that call having run before it returns.
            try
            {
                // 组层级
                if (mShowType != ELocalMateriayType.组) return null;

                // 用户选项值
                int sKey = 0;
                InvokeHelper.Invoke(() =>
                {
                    // 取用户选中值
                    sKey = JwGroupBox_radioButton.GetSelectedKey<int>();
                });
                // Key 0 means no filter, so every group is read.
                if (sKey == 0) return null;

                //状态检索条件
                WhereBuilder sWhereBuilder = new WhereBuilder();
                // Key 1 uses GetPauseAllWhere, key 2 keeps enabled groups, key 3 keeps paused
                // groups; any other key returns the new, empty WhereBuilder.
                switch (sKey)
                {
                    case 1:
                        sWhereBuilder = GetPauseAllWhere(accId);

                        break;
                    case 2:
                        sWhereBuilder = GetPauseWhere(accId, EPause.enable);
                        break;
                    case 3:
                        sWhereBuilder = GetPauseWhere(accId, EPause.pause);
                        break;
                }
                return sWhereBuilder;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Logger.Error("查组获取搜索条件错误", ex);
                // Returning null on error means the groups are loaded without a radio filter.
                return null;
            }
        }

        /// <summary>
        /// 获取计划的查询条件
        /// </summary>
        WhereBuilder GetPlanWhereBuilder(long accId, long groupID)
        {
            // Builds the radio filter for one group's plan query, and only for the 计划 show type.
            // The radio key is read the same way as in GetGroupWhereBuilder.
            try
            {
                // 计划层级
                if (mShowType != ELocalMateriayType.计划) return null;

                // 用户选项值
                int sKey = 0;
                InvokeHelper.Invoke(() =>
                {
                    // 取用户选中值
                    sKey = JwGroupBox_radioButton.GetSelectedKey<int>();
                });
                // Key 0 means no filter, so every plan of the group is read.
                if (sKey == 0) return null;

                //状态检索条件
                WhereBuilder sWhereBuilder = new WhereBuilder();
                // Key 1 uses the copy-type rule from GetPlanMaterialWhereBuilder, keys 2 and 3
                // keep enabled or paused plans of the group; any other key returns the new, empty
                // WhereBuilder.
                switch (sKey)
                {
                    case 1:
                        sWhereBuilder = GetPlanMaterialWhereBuilder(accId, groupID);
                        break;
                    case 2:
                        sWhereBuilder = GetPauseWhere(accId, groupID, EPause.enable);
                        break;
                    case 3:
                        sWhereBuilder = GetPauseWhere(accId, groupID, EPause.pause);
                        break;
                }
                return sWhereBuilder;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Logger.Error("查计划获取搜索条件错误", ex);
                // Returning null on error means the group's plans are loaded without a radio
                // filter.
                return null;
            }
        }

        /// <summary>
        /// 按复制类型获取计划的查询条件
        /// </summary>
        WhereBuilder GetPlanMaterialWhereBuilder(long accId, long groupID)
        {
            // Stays null for copy types not listed below, such as 计划 or 线索, so radio key 1 then
            // adds no plan filter.
            WhereBuilder wirte = null;
            // 关键词, 创意, 智能实物场景图包, 智能卡片组件映射关联创意 and 智能卡片组件 have their own builders; every other
            // listed type passes its table to the shared GetSmartAssemblyPlanWhereBuilder.
            switch (mType)
            {
                case ELocalMateriayType.关键词:
                    wirte = GetKeywordPlanWhereBuilder(accId, groupID);
                    break;
                case ELocalMateriayType.创意:
                    wirte = GetSmartAssemblyIdeaLinkIdPlanWhereBuilder(accId, groupID);
                    break;
                case ELocalMateriayType.智能实物场景图包:
                    wirte = GetSmartAssemblyGelocChartsLinkIdPlanWhereBuilder(accId, groupID);
                    break;
                case ELocalMateriayType.智能卡片组件映射关联创意:
                    wirte = GetSmartAssemblyCardMappingLinkIdPlanWhereBuilder(accId, groupID);                        
                    break;
                case ELocalMateriayType.智能卡片组件: 
                    wirte = GetSmartAssemblyCardSubChainLinkIdPlanWhereBuilder(accId, groupID);                        
                    break;
                case ELocalMateriayType.智能组件图片链接:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorImgLinkEditor);
                    break;
                case ELocalMateriayType.智能组件黄金展位:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorGoldenzoneEditor);
                    break;
                case ELocalMateriayType.适配Android详情页:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorAndroidDetailEditor);
                    break;
                case ELocalMateriayType.适配Android中的创意ID:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorAndroidEditor);
                    break;
                case ELocalMateriayType.适配ios详情页:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorIosDetailEditor);
                    break;
                case ELocalMateriayType.适配ios中的创意ID:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorIosAppEditor);
                    break;
                case ELocalMateriayType.智能组件卡片:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorCardEditor);
                    break;
                case ELocalMateriayType.智能组件Nebula半窗组件包:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorNebulaBannerEditor);                        
                    break;
                case ELocalMateriayType.智能组件角标文字包:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSenitorLabeltextEditor);                        
                    break;
                case ELocalMateriayType.智能组件人群流量池落地页:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorPopularBoothEditor);                                              
                    break;
                case ELocalMateriayType.智能组件视频盒子包:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorPTMixedEditor);
                    break;
                case ELocalMateriayType.智能组件裸眼3D效果:
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorWindowEditor);                        
                    break;
                case ELocalMateriayType.智能组件行业型组件: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorIndustrySeniorEditor);                        
                    break;
                case ELocalMateriayType.智能组件商品详情页组件: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorProductDetailsEditor);                        
                    break;
                case ELocalMateriayType.智能组件360全景视觉图: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorPanoramaEditor);                        
                    break;
                case ELocalMateriayType.智能组件实物悬浮画报组件: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorGoodsHologramEditor);                        
                    break;
                case ELocalMateriayType.智能组件图册组件: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorAtlasEditor);                        
                    break;
                case ELocalMateriayType.智能组件图文标题图册关联创意: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorTitleAtlasEditor);                        
                    break;
                case ELocalMateriayType.智能组件高级翻牌页: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorNavigationSupremeEditor);                        
                    break;
                case ELocalMateriayType.智能组件多内容吸附: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorSupremeEditor);                        
                    break;
                case ELocalMateriayType.智能组件文章组件: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorArticleDetailsEditor);                        
                    break;
                case ELocalMateriayType.智能组件热点组件: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorHotspotEditor);                        
                    break;
                case ELocalMateriayType.智能组件在线书组件: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorServerBookEditor);                        
                    break;
                case ELocalMateriayType.智能卡片子链组件: 
                    wirte = GetSmartAssemblyPlanWhereBuilder(accId, groupID, SEMSeniorCardSubChainEditor);                        
                    break;
            }                            

            return wirte;
        }

        /// <summary>
        /// 获取确认的数据
        /// </summary>
        /// <returns></returns>
        public Result<Dictionary<long, Dictionary<long, List<long>>>> Result
        {
            get { return mResult; }
            private set { mResult = value; }
        }

        /// <summary>
        /// 获取确认的数据
        /// </summary>
        public Result<Dictionary<long, Dictionary<long, List<long>>>> GetValue()
        {
            // Turns the checked tree nodes into account → group → plan ids and wraps them in
            // Result; selection problems and errors come back as Fail results, not exceptions.
            try
            {
                // 账户下 组 计划 关键词
                Dictionary<long, Dictionary<long, List<long>>> sDatas = new Dictionary<long, Dictionary<long, List<long>>>();
                

                // 获取选中的数据集
                int sLevel = 2;
                //账户和组只查一层
                if (mShowType == ELocalMateriayType.组)
                    sLevel = 1;

                // Nodes are read at level 2 by default, level 1 for 组 and level 0 for 账户, matching
                // the levels given to the nodes when they were built.
                if (mShowType == ELocalMateriayType.账户)
                    sLevel = 0;

                List<ExTreeMaterialItem> sItems = MyTreeMaterial.GetSelectedDatas(sLevel, false);
                // An empty selection fails with a message naming the show type.
                if (sItems == null || sItems.Count == 0) return this.Result.Fail("请先选择目标数据源再复制[类型]：" + Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(mShowType));

                // sMaterialIds is only used to check that some nonzero id was picked; it is not
                // part of the result.
                List<long> sMaterialIds = new List<long>();
                foreach (var aItem in sItems)
                {
                    // Each selected node's account gets an entry, even when the node itself is
                    // skipped further down.
                    if (!sDatas.ContainsKey(aItem.AccId))
                        sDatas[aItem.AccId] = new Dictionary<long, List<long>>();

                    if (mShowType != ELocalMateriayType.账户)
                    {
                        long sMateriaId = aItem.MaterialId;
                        if (mShowType == ELocalMateriayType.计划) // 注意：账户->计划->素材
                        {
                            // For plan nodes the key is the parent group id; a plan with no parent
                            // or a group id of 0 is skipped, though its account entry already
                            // exists.
                            sMateriaId = aItem.Parent?.MaterialId ?? 0;
                            if (sMateriaId == 0) continue;
                        }

                        if (!sDatas[aItem.AccId].ContainsKey(sMateriaId))
                            sDatas[aItem.AccId][sMateriaId] = new List<long>();

                        // 组索引
                        if (mShowType == ELocalMateriayType.组)
                            sMaterialIds.Add(sMateriaId);

                        // 其他
                        if (mShowType == ELocalMateriayType.计划)
                        {
                            // Selecting plans 300 and 301 under group 20 of account 1001 gives
                            // {1001: {20: [300, 301]}}; for the 组 show type group 20 alone gives
                            // {1001: {20: []}}.
                            sDatas[aItem.AccId][sMateriaId].Add(aItem.MaterialId);

                            sMaterialIds.Add(aItem.MaterialId);
                        }
                    }
                    else
                    {
                        // For the 账户 show type each account gives an entry with no groups, and the
                        // account id is what is counted.
                        sMaterialIds.Add(aItem.AccId);
                    }
                }

                // Zero ids are dropped, so a selection holding only zero ids also fails.
                sMaterialIds.RemoveAll(a => a == 0);
                // For show types other than 账户, 组 and 计划, nodes add dictionary entries but nothing
                // to sMaterialIds, so this check returns Fail.
                if (sMaterialIds == null || sMaterialIds.Count == 0) return this.Result.Fail("请先选择目标数据源再复制[类型]：" + Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(mShowType));

                return this.Result.Success(sDatas);
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Logger.Error("批量复制取值错误", ex);

                // Any exception is logged and turned into a Fail result.
                return this.Result.Fail("批量复制取值错误!");
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue(Dictionary<long, Dictionary<long, List<long>>> data)
        { 
            
        }

        /// <summary>
        /// 结果过滤
        /// </summary>
        public override IResult ResultFilter()
        {
            // Uses GetValue, so the checks and the result shape are the same as when GetValue is
            // called directly.
            return GetValue();
        }

        #region 状态(全部, 启用的，暂停的)
        /// <summary>
        /// 获取状态(全部, 启用的，暂停的)
        /// </summary>
        WhereBuilder GetPauseAllWhere(long aid)
        {
            // Collects the groups of the account for which the per-group plan query finds no row,
            // and returns GroupId matched against that list; for groups 20 and 21 where only 20
            // yields rows the condition is GroupId == [21].
            DBIndex sKey = DBKeyHelper.GetDBIndex(aid);
            var idata = GroupEditor.Select(
                                               GroupEditor.GroupId
                                            ).ExecuteDataReader(sKey);
            List<long> groupids = new List<long>();
            // One extra query runs per group, so the cost grows with the number of groups in the
            // account.
            foreach (var datarow in idata.Read())
            {
                var groupid = ((long)datarow[GroupEditor.GroupId]);
                var serch = GroupEditor.Select(
                                               HuiChuan.PlanEditor.PlanId
                                            );
                serch.InnerJoin(PlanList, new ColumnPair[]
                {
                    new ColumnPair(GroupEditor.GroupId, PlanList.GroupId)
                });
                serch.InnerJoin(PlanList, HuiChuan.PlanEditor, new ColumnPair[]
                {
                    new ColumnPair(PlanList.PlanId, HuiChuan.PlanEditor.PlanId)
                });
                serch.WhereBuilder = PlanList.GroupId == groupid;

                // A null scalar means the query found no row for this group.
                if (serch.ExecuteScalar(sKey) == null)
                {
                    groupids.Add(groupid);
                }
            }
            WhereBuilder geoFilterWhere = (GroupEditor.GroupId == groupids.ToArray());
            return geoFilterWhere;
        }

        /// <summary>
        ///  获取状态
        /// </summary>
        WhereBuilder GetPauseWhere(long aid, EPause pause)
        {
            // Keeps the groups of the account whose Pause column equals the given EPause value as
            // an int.
            DBIndex sKey = DBKeyHelper.GetDBIndex(aid);
            var idata = GroupEditor.Select(GroupEditor.GroupId);
            idata.WhereBuilder = (GroupEditor.Pause == (int)pause);
            var pauseGroup = idata.ExecuteDataReader(sKey);
            List<long> groupids = new List<long>();
            foreach (var datarow in pauseGroup.Read())
            {
                var Groupid = (long)datarow[GroupEditor.GroupId];
                groupids.Add(Groupid);
            }
         
            // The ids are turned into one GroupId condition against the whole list.
            WhereBuilder geoFilterWhere = (GroupEditor.GroupId == groupids.ToArray());
            return geoFilterWhere;
        }

        /// <summary>
        ///  获取状态
        /// </summary>
        WhereBuilder GetPauseWhere(long aid, long groupId, EPause pause)
        {
            // Keeps the plans of one group whose Pause column equals the given EPause value; the
            // PlanList join supplies the group id.
            DBIndex sKey = DBKeyHelper.GetDBIndex(aid);
            var idata = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
            idata.InnerJoin(PlanList, new ColumnPair[]
               {
                    new ColumnPair(HuiChuan.PlanEditor.PlanId, PlanList.PlanId)
               });
            idata.WhereBuilder = HuiChuan.PlanEditor.Pause == (int)pause;
            idata.WhereBuilder.And(PlanList.GroupId == groupId);
            var pausePlan = idata.ExecuteDataReader(sKey);
            List<long> planIDs = new List<long>();
            foreach (var datarow in pausePlan.Read())
            {
                var Planid = (long)datarow[HuiChuan.PlanEditor.PlanId];
                planIDs.Add(Planid);
            }

            // The ids are turned into one PlanId condition against the whole list.
            WhereBuilder geoFilterWhere = (HuiChuan.PlanEditor.PlanId == planIDs.ToArray());
            return geoFilterWhere;
        }

        #endregion
        #region 方法
        /// <summary>
        /// 要过滤掉特色创意计划
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="planid"></param>
        /// <returns></returns>
        bool IdeaIdIsDesignIdea(long aid, long planid)
        {
            try
            {
                // Checks seven idea tables in a fixed order and stops at the first one that has an
                // idea under the plan; only if none does is ProceduralIdeaEditor checked.
                DBIndex sKey = DBKeyHelper.GetDBIndex(aid);
                if (IdeaIdCorrespondingIdeaEditor(sKey, planid, IdeaBigPicEditor))
                    return true;
                if (IdeaIdCorrespondingIdeaEditor(sKey, planid, IdeaSmallPicEditor))
                    return true;
                if (IdeaIdCorrespondingIdeaEditor(sKey, planid, IdeaVerPicEditor))
                    return true;
                if (IdeaIdCorrespondingIdeaEditor(sKey, planid, IdeaThreePicEditor))
                    return true;
                if (IdeaIdCorrespondingIdeaEditor(sKey, planid, IdeaHorVideoEditor))
                    return true;
                if (IdeaIdCorrespondingIdeaEditor(sKey, planid, IdeaVerVideoEditor))
                    return true;
                if (IdeaIdCorrespondingIdeaEditor(sKey, planid, IdeaTopViewVerVideoEditor))
                    return true;

                // The joins require the plan to be present in both PlanList and PlanEditor for a
                // row to be found.
                var sEarch = ProceduralIdeaEditor.Select(ProceduralIdeaEditor.PlanId);
                sEarch.InnerJoin(PlanList, new ColumnPair[]
                   {
                        new ColumnPair(ProceduralIdeaEditor.PlanId, PlanList.PlanId)
                   });
                sEarch.InnerJoin(HuiChuan.PlanEditor, new ColumnPair[]
                  {
                        new ColumnPair(PlanList.PlanId, HuiChuan.PlanEditor.PlanId)
                  });
                sEarch.WhereBuilder = ProceduralIdeaEditor.PlanId == planid;
                // A null scalar means no row, so the plan is not treated as 特色 and is kept.
                if (sEarch.ExecuteScalar(sKey) == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Logger.Error("判断特色创意计划失败!", ex);
                // On error the plan counts as not 特色, so it stays in the tree.
                return false;
            }
        }

        /// <summary>
        /// Tells whether the given table has any row whose idea_id column links, through IdeaList,
        /// to the plan and whose plan also exists in PlanEditor. It has no try block, so errors go
        /// to IdeaIdIsDesignIdea's handler.
        /// </summary>
        bool IdeaIdCorrespondingIdeaEditor(DBIndex sKey, long planid, Table Editor)
        {
            var sEarch = Editor.Select(IdeaList.IdeaId);
            sEarch.InnerJoin(IdeaList, new ColumnPair[]
             {
                    new ColumnPair(Editor["idea_id"], IdeaList.IdeaId)
             });
            sEarch.InnerJoin(HuiChuan.PlanEditor, new ColumnPair[]
             {
                    new ColumnPair(IdeaList.PlanId, HuiChuan.PlanEditor.PlanId)
             });
            sEarch.WhereBuilder = IdeaList.PlanId == planid;
            if (sEarch.ExecuteScalar(sKey) == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 关键词
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        WhereBuilder GetKeywordPlanWhereBuilder(long accId, long groupID)
        {
            // Keeps the plans of the group for which no KeywordEditor row is listed in KeywordList
            // under that plan; for plans 300 and 301 where only 300 has keywords the result is
            // PlanId == [301].
            DBIndex sKey = DBKeyHelper.GetDBIndex(accId);
            var idata = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
            idata.InnerJoin(PlanList, new ColumnPair[]
                {
                    new ColumnPair(HuiChuan.PlanEditor.PlanId, PlanList.PlanId)
                });
            idata.WhereBuilder = PlanList.GroupId == groupID;
            var editGroup = idata.ExecuteDataReader(sKey);
            List<long> planids = new List<long>();
            foreach (var datarow in editGroup.Read())
            {
                var planid = (long)datarow[HuiChuan.PlanEditor.PlanId];
                var serch = HuiChuan.KeywordEditor.Select(HuiChuan.KeywordEditor.KeywordId);
                serch.InnerJoin(KeywordList, new ColumnPair[]
                {
                    new ColumnPair(HuiChuan.KeywordEditor.KeywordId, KeywordList.KeywordId)
                });
                serch.WhereBuilder = KeywordList.PlanId == planid;

                // A null scalar means the plan has no keyword row, so it is kept.
                if (serch.ExecuteScalar(sKey) == null)
                {
                    planids.Add(planid);
                }
            }

            WhereBuilder geoFilterWhere = (HuiChuan.PlanEditor.PlanId == planids.ToArray());
            return geoFilterWhere;
        }
        /// <summary>
        /// 创意
        /// </summary>
        /// <param name="aid"></param>
        /// <returns></returns>
        WhereBuilder GetSmartAssemblyIdeaLinkIdPlanWhereBuilder(long accId, long groupID)
        {
            // Keeps the plans of the group with no SEMIdeaEditor row linked through IdeaList to
            // that plan, using the same per-plan loop as the keyword rule.
            DBIndex sKey = DBKeyHelper.GetDBIndex(accId);
            var idata = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
            idata.InnerJoin(PlanList, new ColumnPair[]
                {
                    new ColumnPair(HuiChuan.PlanEditor.PlanId, PlanList.PlanId)
                });
            idata.WhereBuilder = PlanList.GroupId == groupID;
            var editGroup = idata.ExecuteDataReader(sKey);
            List<long> planids = new List<long>();
            foreach (var datarow in editGroup.Read())
            {
                var planid = (long)datarow[HuiChuan.PlanEditor.PlanId];
                var serch = HuiChuan.SEMIdeaEditor.Select(HuiChuan.SEMIdeaEditor.IdeaId);
                serch.InnerJoin(IdeaList, new ColumnPair[]
                {
                    new ColumnPair(IdeaList.IdeaId, HuiChuan.SEMIdeaEditor.IdeaId)
                });
                serch.WhereBuilder = IdeaList.PlanId == planid;

                // A null scalar means no linked idea row, so the plan is kept.
                if (serch.ExecuteScalar(sKey) == null)
                {
                    planids.Add(planid);
                }
            }

            WhereBuilder geoFilterWhere = (HuiChuan.PlanEditor.PlanId == planids.ToArray());
            return geoFilterWhere;
        }
        /// <summary>
        /// 智能元件 智能组件实物场景图包
        /// </summary>
        /// <param name="aid"></param>
        /// <returns></returns>
        WhereBuilder GetSmartAssemblyGelocChartsLinkIdPlanWhereBuilder(long accId, long groupID)
        {
            // Keeps the plans of the group with no SEMSeniorHunterEditor row linked through
            // IdeaList to that plan.
            DBIndex sKey = DBKeyHelper.GetDBIndex(accId);
            var idata = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
            idata.InnerJoin(PlanList, new ColumnPair[]
                {
                    new ColumnPair(HuiChuan.PlanEditor.PlanId, PlanList.PlanId)
                });
            idata.WhereBuilder = PlanList.GroupId == groupID;
            var editGroup = idata.ExecuteDataReader(sKey);
            List<long> planids = new List<long>();
            foreach (var datarow in editGroup.Read())
            {
                var planid = (long)datarow[HuiChuan.PlanEditor.PlanId];
                // The query joins IdeaList so that the condition on IdeaList.PlanId applies.
                var serch = SEMSeniorHunterEditor.Select(SEMSeniorHunterEditor.IdeaId);
                serch.InnerJoin(IdeaList, new ColumnPair[]
                {
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorHunterEditor.IdeaId)
                });
                serch.WhereBuilder = IdeaList.PlanId == planid;

                // A null scalar means no linked row, so the plan is kept.
                if (serch.ExecuteScalar(sKey) == null)
                {
                    planids.Add(planid);
                }
            }

            WhereBuilder geoFilterWhere = (HuiChuan.PlanEditor.PlanId == planids.ToArray());
            return geoFilterWhere;
        }
        /// <summary>
        /// 智能组件 智能组件 智能卡片组件映射关联创意ID
        /// </summary>
        /// <param name="aid"></param>
        /// <returns></returns>
        WhereBuilder GetSmartAssemblyCardMappingLinkIdPlanWhereBuilder(long accId, long groupID)
        {
            // Keeps the plans of the group with no SEMTagAbstractEditor row linked through
            // IdeaList to that plan.
            DBIndex sKey = DBKeyHelper.GetDBIndex(accId);
            var idata = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
            idata.InnerJoin(PlanList, new ColumnPair[]
                {
                    new ColumnPair(HuiChuan.PlanEditor.PlanId, PlanList.PlanId)
                });
            idata.WhereBuilder = PlanList.GroupId == groupID;
            var editGroup = idata.ExecuteDataReader(sKey);
            List<long> planids = new List<long>();
            foreach (var datarow in editGroup.Read())
            {
                var planid = (long)datarow[HuiChuan.PlanEditor.PlanId];
                // The query has the same shape as above.
                var serch = SEMTagAbstractEditor.Select(SEMTagAbstractEditor.IdeaId);
                serch.InnerJoin(IdeaList, new ColumnPair[]
                {
                    new ColumnPair(IdeaList.IdeaId, SEMTagAbstractEditor.IdeaId)
                });
                
                serch.WhereBuilder = IdeaList.PlanId == planid;

                // A null scalar means no linked row, so the plan is kept.
                if (serch.ExecuteScalar(sKey) == null)
                {
                    planids.Add(planid);
                }
            }

            WhereBuilder geoFilterWhere = (HuiChuan.PlanEditor.PlanId == planids.ToArray());
            return geoFilterWhere;
        }
        /// <summary>
        /// 智能组件 智能组件 智能卡片组件 
        /// </summary>
        /// <param name="aid"></param>
        /// <returns></returns>
        WhereBuilder GetSmartAssemblyCardSubChainLinkIdPlanWhereBuilder(long accId, long groupID)
        {
            // Keeps the plans of the group with no SEMSeniorSubChainEditor row linked through
            // IdeaList to that plan.
            DBIndex sKey = DBKeyHelper.GetDBIndex(accId);
            var idata = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
            idata.InnerJoin(PlanList, new ColumnPair[]
                {
                    new ColumnPair(HuiChuan.PlanEditor.PlanId, PlanList.PlanId)
                });
            idata.WhereBuilder = PlanList.GroupId == groupID;
            var editGroup = idata.ExecuteDataReader(sKey);
            List<long> planids = new List<long>();
            foreach (var datarow in editGroup.Read())
            {
                var planid = (long)datarow[HuiChuan.PlanEditor.PlanId];
                // The query has the same shape as above.
                var serch = SEMSeniorSubChainEditor.Select(SEMSeniorSubChainEditor.IdeaId);
                serch.InnerJoin(IdeaList, new ColumnPair[]
                {
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorSubChainEditor.IdeaId)
                });
                
                serch.WhereBuilder = IdeaList.PlanId == planid;

                // A null scalar means no linked row, so the plan is kept.
                if (serch.ExecuteScalar(sKey) == null)
                {
                    planids.Add(planid);
                }
            }

            WhereBuilder geoFilterWhere = (HuiChuan.PlanEditor.PlanId == planids.ToArray());
            return geoFilterWhere;
        }
        /// <summary>
        /// 智能组件 组下没有对应组件的计划
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupID"></param>
        /// <param name="Editor"></param>
        /// <returns></returns>
        static WhereBuilder GetSmartAssemblyPlanWhereBuilder(long accId, long groupID, Table Editor)
        {
            // Shared rule for the component tables: starts from PlanList joined to PlanEditor and
            // keeps each plan of the group that has no row in the given table, which must have an
            // idea_id column.
            DBIndex sKey = DBKeyHelper.GetDBIndex(accId);
            var idata = PlanList.Select(PlanList.PlanId);
            idata.InnerJoin(HuiChuan.PlanEditor, new ColumnPair[]
                {
                    new ColumnPair(PlanList.PlanId, HuiChuan.PlanEditor.PlanId)
                });
            idata.WhereBuilder = PlanList.GroupId == groupID;
            var editGroup = idata.ExecuteDataReader(sKey);
            List<long> planids = new List<long>();
            foreach (var datarow in editGroup.Read())
            {
                var planid = (long)datarow[PlanList.PlanId];
                var serch = Editor.Select(IdeaList.IdeaId);
                serch.InnerJoin(IdeaList, new ColumnPair[]
                {
                    new ColumnPair(Editor["idea_id"], IdeaList.IdeaId)
                });
                serch.WhereBuilder = IdeaList.PlanId == planid;

                // A null scalar means the table has no row for the plan's ideas, so the plan is
                // kept.
                if (serch.ExecuteScalar(sKey) == null)
                {
                    planids.Add(planid);
                }
            }

            // The condition is built on HuiChuan.PlanEditor.PlanId, while the caller's plan query joins
            // PlanEditor to PlanList.
            WhereBuilder geoFilterWhere = (HuiChuan.PlanEditor.PlanId == planids.ToArray());
            return geoFilterWhere;
        }
        #endregion
        #region 忙状态处理
        /// <summary>
        /// 显示忙状态
        /// </summary>
        void Inner_SetBusy(bool isLoading)
        {
            // The visibility change is posted through BeginInvoke; Collapsed also frees the
            // image's layout space.
            InvokeHelper.BeginInvoke(() =>
            {
                Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            });
        }
        #endregion

        /// <summary>
        /// The mode is read inside the child loader, so it only takes effect on the next load of
        /// group nodes, such as the one SetType starts or a radio change.
        /// </summary>
        public void setmdeliveryMode(int mode)
        {
            mdeliveryMode = mode;
        }

        /// <summary>
        /// The value is read inside the child loader, so it only takes effect on the next load of
        /// group nodes; 0 turns the objective filter off.
        /// </summary>
        public void setmObjectiveType(int type)
        {
            mObjectiveType = type;
        }
    }
}
