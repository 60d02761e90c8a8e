/*
 * Fills a material tree with account nodes and, per account, either groups alone or groups with
 * their plans, read from a database chosen by account id. It also turns the user's checked items
 * back into an account → group → plan id map. The inner tree control drives loading through the
 * delegates wired in the constructor: it starts loading, asks AsyncLoadAccData for the roots and
 * AsyncLoadMaterialData for each account's children, then calls FinishLoadAccData.
 * FinishLoadAccData checks every key collected during loading from the earlier selection. The
 * radio-selected _status (0 to 3) picks extra where-clauses for groups or plans, and mShowType
 * sets the tree depth and the level GetValue collects.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.Data.V3;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


using Prilarix.TouTiao.Helper;
using EPaused = QuaveNor.Toutiao.EPaused;
using static Prilarix.TouTiao.Client.Controls.LOG;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// ModuleTree.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleTree : UserControl
    {
        /// <summary>
        /// Filter mode taken from the selected radio button key: 0 adds no filter, while 1, 2 and 3
        /// pick the builders in GetWhereBuilderByGroup and GetWhereBuilderByPublish_List; any other
        /// value falls through to their default branches.
        /// </summary>
        private int _status = 0;
        private ELocalMateriayType _LocalMateriayType = ELocalMateriayType.Account;
        /// <summary>
        /// Keys of items to check once loading finishes, appended by AsyncLoadAccData and the
        /// Set...IsCheck helpers; nothing here clears it, so a reload appends the same keys again.
        /// </summary>
        private List<string> _SelectedPublishKeys = new List<string>();
        /// <summary>
        /// Decides the tree depth and selection level: Account shows only accounts, Group adds
        /// groups under them, Plan adds groups with their plans.
        /// </summary>
        public TreeType mShowType = TreeType.Account;
        /// <summary>
        /// Earlier selection as account id → group id → plan ids, read once from GetSelectedTrees
        /// in the constructor; it may be null, and every reader checks for that.
        /// </summary>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> _TreeSelectedTrees = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
        /// <summary>
        /// Of its values, only Keyword changes behaviour here: with status 1 it limits plans to
        /// those that have no keywords.
        /// </summary>
        public ELocalMateriayType MateriayType = ELocalMateriayType.Account;
        /// <summary>
        /// Static provider of the earlier selection; it must be assigned before a control is
        /// constructed, because only the constructor reads it.
        /// </summary>
        public static Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees = null;
        private Result<Dictionary<long, Dictionary<long, List<long>>>> result = new Result<Dictionary<long, Dictionary<long, List<long>>>>();
        public ModuleTree()
        {
            InitializeComponent();
            _TreeSelectedTrees = GetSelectedTrees?.Invoke();
            // Wires this control's loaders into the tree: loading starts with the busy image
            // shown, and FinishLoadAccData hides it again.
            this.MyTreeMaterial.StartLoadAccData = () => SetLoading(true);
            this.MyTreeMaterial.AsyncLoadAccData = AsyncLoadAccData;
            this.MyTreeMaterial.AsyncLoadMaterialData = AsyncLoadMaterialData;
            this.MyTreeMaterial.TextSearchCustom = TextSearchCustom;
            this.MyTreeMaterial.FinishLoadAccData = FinishLoadAccData;
        }
        /// <summary>
        /// Parses the radio item's key into _status, using 0 when the key is not a number, then
        /// asks the tree to reload so the new filter applies to freshly queried rows.
        /// </summary>
        public void JwGroupBox_radioButton_Selected(KeyValueItem obj)
        {
            try
            {
                _status = MyConvert.ToInt(obj.Key, 0);
                MyTreeMaterial.AsyncSetDataSource();
            }
            catch (Exception e)
            {
                Instance.Logger.Error($"MaterialExplorerBase_radioButton_Selected", e);
            }
        }
        /// <summary>
        /// Runs after the tree has loaded all nodes, so the keys gathered during loading can be
        /// applied to existing items before the busy image is hidden.
        /// </summary>
        private void FinishLoadAccData()
        {
            MyTreeMaterial.SetSelectedKeys(_SelectedPublishKeys.ToArray());
            SetLoading(false);
        }
        /// <summary>
        /// Matches when the item's Name contains the search text as a case-sensitive substring; an
        /// empty search text matches every tagged item, and items without a Tag never match.
        /// </summary>
        private bool TextSearchCustom(string a, JwTreeViewItemV2 b)
        {
            if (b == null || b.Tag == null)
            {
                return false;
            }
            if ((b.Tag as ExTreeMaterialItem).Name.ToString().Contains(a))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Builds the children of one account node as a flat list: groups get the account as parent
        /// and plans get their group as parent, so the tree can nest them by Parent. Account mode
        /// yields no children, and any exception is logged and turned into an empty list.
        /// </summary>
        private List<ExTreeMaterialItem> AsyncLoadMaterialData(ExTreeMaterialItem a)
        {
            try
            {
                if (mShowType == TreeType.Account)
                {
                    return new List<ExTreeMaterialItem>();
                }
                var data = new List<ExTreeMaterialItem>();
                SqlColumn[] group_PlanColumn = new SqlColumn[]
                {
                PlanList.PlanId,
                PlanList.PlanName,
                Prilarix.Data.V3.TouTiao.Plan.Pause,
                };
                SqlColumn[] group_GroupColumn = new SqlColumn[]
                {
                GroupList.GroupId,
                GroupList.GroupName,
                Group.Pause,
                Group.CampaignType
                };
                // All queries for this account use the database picked from its id.
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(a.AccId);
                Command command = Group.Select(group_GroupColumn);
                command.InnerJoin(GroupList, new ColumnPair(Group.GroupId, GroupList.GroupId));
                // The account node's MaterialId equals its account id, so the "group id" passed
                // here is the account id; in Plan mode this returns null and filtering moves to
                // plan level.
                WhereBuilder groupWhere = GetWhereBuilderByGroup(a.MaterialId);
                //附加条件：搜索推广
                command.WhereBuilder = (Group.CampaignType == 1);
                if (groupWhere != null)
                {
                    command.WhereBuilder.And(groupWhere);
                }
                DataReader data_list = command.ExecuteDataReader(dBIndex);
                if (data_list == null)
                {
                    return new List<ExTreeMaterialItem>();
                }
                foreach (DataReaderItem dataReaderItem_list in data_list.Read())
                {
                    ExTreeMaterialItem item = new ExTreeMaterialItem(a);
                    {
                        item.AccId = a.AccId;
                        item.MaterialId = (long)dataReaderItem_list[GroupList.GroupId];
                        item.Platform = a.Platform;
                        item.Name = (string)dataReaderItem_list[GroupList.GroupName];
                        // The Pause text is parsed as an int, with 0 when it cannot be parsed, and
                        // compared with EPaused.True.
                        item.Pause = MyConvert.ToInt((string)dataReaderItem_list[Group.Pause], 0) == (int)EPaused.True;
                        item.Error = string.Empty;
                        item.Tag = null;
                        item.Level = (int)TreeType.Group;
                    };
                    // Only in Group mode can a group be pre-checked; in Plan mode only plans are.
                    if (mShowType == TreeType.Group)
                    {
                        SetGroupItemIsCheck(item);
                    }
                    data.Add(item);
                    // Counts the plans found for this group so a group with no matching plans can
                    // be dropped in Plan mode, for example when status 2 leaves none of its plans.
                    int num1 = 0;
                    if (mShowType == TreeType.Plan)
                    {
                        WhereBuilder whereBuilder = new WhereBuilder();
                        // The plan filter is built per group, because the status builders query
                        // only the plan ids of this single group.
                        whereBuilder = GetWhereBuilderByPublish_List(MateriayType, a.AccId, item.MaterialId);

                        Command command_list = Prilarix.Data.V3.TouTiao.Plan.Select(group_PlanColumn);
                        command_list.InnerJoin(PlanList, new ColumnPair(Prilarix.Data.V3.TouTiao.Plan.PlanId, PlanList.PlanId));
                        command_list.WhereBuilder = (PlanList.GroupId == item.MaterialId);
                        if (whereBuilder != null)
                        {
                            command_list.WhereBuilder.And(whereBuilder);
                        }
                        // Reassigning data_list does not disturb the outer loop, because foreach
                        // evaluated the outer Read() once before the loop started.
                        data_list = command_list.ExecuteDataReader(dBIndex);
                        foreach (var dataReaderItem1_list in data_list.Read())
                        {
                            num1++;
                            ExTreeMaterialItem item1 = new ExTreeMaterialItem(item);
                            {
                                item1.AccId = a.AccId;
                                item1.MaterialId = (long)dataReaderItem1_list[PlanList.PlanId];
                                item1.Platform = a.Platform;
                                item1.Name = (string)dataReaderItem1_list[PlanList.PlanName];
                                // A plan counts as paused when its Pause value is 2, the same
                                // value GetWhereBuilderByPublish_List_ALLEnable uses for
                                // EPaused.True.
                                item1.Pause = MyConvert.ToInt((string)dataReaderItem1_list[Prilarix.Data.V3.TouTiao.Plan.Pause], 0) == 2;
                                item1.Error = string.Empty;
                                item1.Tag = null;
                                item1.Level = (int)TreeType.Plan;
                            };
                            if (mShowType == TreeType.Plan)
                            {
                                SetPlanItemIsCheck(item1);
                            }
                            data.Add(item1);
                        }
                        if (num1 == 0)
                        {
                            // The group was added before its plans were queried, so it is removed
                            // again when none came back.
                            data.Remove(item);
                        }
                    }
                }
                return data;
            }
            catch (Exception e)
            {
                Instance.Logger.Error($"ForAsyncLoadMaterialData", e);
                return new List<ExTreeMaterialItem>();
            }
        }
        /// <summary>
        /// Chooses the plan filter from _status: 0 gives none, 1 uses
        /// GetWhereBuilderByPublish_List_All, 2 keeps plans matching EPaused.False, 3 keeps plans
        /// matching EPaused.True; b and c are the account and group ids.
        /// </summary>
        private WhereBuilder GetWhereBuilderByPublish_List(ELocalMateriayType a, long b, long c)
        {
            WhereBuilder whereBuilder = null;
            switch (_status)
            {
                case 0: break;
                case 1:
                    whereBuilder = GetWhereBuilderByPublish_List_All(b, c);
                    break;
                case 2:
                    whereBuilder = GetWhereBuilderByPublish_List_ALLEnable(b, c, EPaused.False);
                    break;
                case 3:
                    whereBuilder = GetWhereBuilderByPublish_List_ALLEnable(b, c, EPaused.True);
                    break;
                default:
                    break;
            }

            return whereBuilder;
        }
        /// <summary>
        /// Null means no extra condition, so every plan of the group is listed unless the material
        /// type is Keyword.
        /// </summary>
        private WhereBuilder GetWhereBuilderByPublish_List_All(long accId, long materialId)
        {
            if (MateriayType == ELocalMateriayType.Keyword)
            {
                return OnlyError(accId, materialId);
            }
            return null;
        }

        /// <summary>
        /// Returns the group filter for the current status; a null result leaves the base
        /// CampaignType condition alone.
        /// </summary>
        private WhereBuilder GetWhereBuilderByGroup(long groupId)
        {
            if (mShowType == TreeType.Plan)
            {
                return null;
            }
            // Every listed status replaces this builder, but an out-of-range status returns this
            // empty builder instead of null, and the caller then ANDs it in.
            WhereBuilder whereBuilder = new WhereBuilder();
            switch (_status)
            {
                case 0: whereBuilder = null; break;
                case 1: whereBuilder = GetWhereBuilderByGroup_All(groupId); break;
                case 2: whereBuilder = GetWhereBuilderByGroup_ALLEnable(groupId, EPaused.False); break;
                case 3: whereBuilder = GetWhereBuilderByGroup_ALLEnable(groupId, EPaused.True); break;
                default: break;
            }
            return whereBuilder;
        }
        /// <summary>
        /// Runs one scalar Pause query per group in the database and collects the ids whose Pause
        /// equals key, then returns a GroupId condition over that array; with no match the array is
        /// empty.
        /// </summary>
        private WhereBuilder GetWhereBuilderByGroup_ALLEnable(long groupId, EPaused key)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(groupId);
            List<long> ids = new List<long>();
            var data = Group.Select(new SqlColumn[] { Group.GroupId }).ExecuteDataReader(dBIndex).Read();
            foreach (DataReaderItem item in data)
            {
                Command command = Group.Select(new SqlColumn[] { Group.Pause });
                command.WhereBuilder = (Group.GroupId == (long)item[Group.GroupId]);
                // Both sides go through MyConvert.ToInt with default 0, so the enum is compared by
                // its integer value.
                if (MyConvert.ToInt(command.ExecuteScalar(dBIndex), 0) == MyConvert.ToInt(key, 0))
                {
                    ids.Add((long)item[Group.GroupId]);
                }
            }
            return Group.GroupId == ids.ToArray();
        }

        /// <summary>
        /// 未发布的推广单元，仅针对搜索推广显示
        /// 目前只显示搜索推广的未发布的单元
        /// </summary>
        private WhereBuilder GetWhereBuilderByGroup_All(long groupId)
        {
            // The caller passes the account node's MaterialId, which equals its account id, so
            // this selects that account's database.
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(groupId);
            List<long> ids = new List<long>();
            //取所有的搜索推广
            Command Group_command = Group.Select(new SqlColumn[] { Group.GroupId });
            Group_command.WhereBuilder = (Group.CampaignType == 1);
            var dt_Data = Group_command.ExecuteDataReader(dBIndex).Read();
            //逐推广单元判断是否下面有计划
            foreach (var item in dt_Data)
            {
                var PlanList_command = PlanList.Select(new SqlColumn[] { PlanList.PlanId });
                PlanList_command.WhereBuilder = (PlanList.GroupId == (long)item[Group.GroupId]);
                // A null scalar means no PlanList row exists for the group, so the group is
                // collected.
                if (PlanList_command.ExecuteScalar(dBIndex) == null)//如果没有计划这个单元是未发布的
                {
                    ids.Add((long)item[Group.GroupId]);
                }
            }
            return Group.GroupId == ids.ToArray();
        }

        /// <summary>
        /// Builds one root node per configured account that AppConfig.IsFilterAcc accepts; returns
        /// null when no accounts are configured or an exception occurs.
        /// </summary>
        private List<ExTreeMaterialItem> AsyncLoadAccData()
        {
            try
            {
                if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
                {
                    return null;
                }
                List<long> lsit_keys = new List<long>();
                if (_TreeSelectedTrees != null && _TreeSelectedTrees.Count > 0)
                {
                    lsit_keys = _TreeSelectedTrees.Keys.ToList();
                }
                List<ExTreeMaterialItem> accData = new List<ExTreeMaterialItem>();
                foreach (AccItem accItem in AppConfig.AccountList)
                {
                    // Non-numeric Aid values become 0.
                    long accItemAid = MyConvert.ToLong(accItem.Aid, 0);
                    if (AppConfig.IsFilterAcc((int)accItem.Plat, accItemAid))
                    {
                        ExTreeMaterialItem item = new ExTreeMaterialItem(null)
                        {
                            AccId = accItemAid,
                            MaterialId = accItemAid,
                            Platform = (int)accItem.Plat,
                            Name = $"{accItem.AName}(@{accItem.Aid})",
                            Pause = false,
                            Error = string.Empty,
                            Tag = null,
                            Level = 0,
                        };
                        // In Account mode, accounts present in the earlier selection are queued
                        // for checking.
                        if (mShowType == TreeType.Account && lsit_keys.Contains(accItemAid))
                        {
                            this._SelectedPublishKeys.Add(item.Key);
                        }
                        accData.Add(item);
                    }
                }
                return accData;
            }
            catch (Exception e)
            {
                Instance.Logger.Error($"ForAsyncLoadAccData", e);
                return null;
            }
        }

        public Result<Dictionary<long, Dictionary<long, List<long>>>> Result
        {
            get => result;
            private set => result = value;
        }
        /// <summary>
        /// Collects the checked items at the mShowType level (0 accounts, 1 groups, 2 plans) into
        /// account → group → plan ids. For example, in Plan mode plans 7 and 8 under group 5 of
        /// account 1 give {1: {5: [7, 8]}}, Group mode gives {1: {5: []}} and Account mode gives
        /// {1: {}}. It fails with the attachment text when nothing is selected.
        /// </summary>
        public Result<Dictionary<long, Dictionary<long, List<long>>>> GetValue()
        {
            try
            {
                var dic = new Dictionary<long, Dictionary<long, List<long>>>();
                string attachment = TreeType.Plan.GetAttachBinderData();
                int mShowTypeZero = 2;
                if (mShowType == TreeType.Group)
                {
                    mShowTypeZero = 1;
                    attachment = TreeType.Group.GetAttachBinderData();
                }
                if (mShowType == TreeType.Account)
                {
                    mShowTypeZero = 0;
                    attachment = TreeType.Account.GetAttachBinderData();
                }
                List<ExTreeMaterialItem> datas = MyTreeMaterial.GetSelectedDatas(mShowTypeZero, false);
                if (datas == null || datas.Count == 0)
                {
                    return Result.Fail("请选择" + attachment);
                }
                // Gathers the selected ids at the chosen level; once zeros are removed an empty
                // list fails the call even when dic has entries, for example accounts whose Aid
                // parsed to 0.
                List<long> removeNull = new List<long>();
                for (int i = 0; i < datas.Count; i++)
                {
                    ExTreeMaterialItem exTreeMaterialItem = datas[i];
                    if (!dic.ContainsKey(exTreeMaterialItem.AccId))
                    {
                        dic[exTreeMaterialItem.AccId] = new Dictionary<long, List<long>>();
                    }
                    if (mShowType != TreeType.Account)
                    {
                        long adId = exTreeMaterialItem.MaterialId;
                        if (mShowType == TreeType.Plan)
                        {
                            // Plans without a parent, or whose parent id is 0, are left out
                            // entirely.
                            adId = exTreeMaterialItem.Parent?.MaterialId ?? 0;
                            if (adId == default)
                            {
                                continue;
                            }
                        }
                        if (!dic[exTreeMaterialItem.AccId].ContainsKey(adId))
                        {
                            dic[exTreeMaterialItem.AccId][adId] = new List<long>();
                        }
                        if (mShowType == TreeType.Group)
                        {
                            removeNull.Add(adId);
                        }
                        if (mShowType == TreeType.Plan)
                        {
                            dic[exTreeMaterialItem.AccId][adId].Add(exTreeMaterialItem.MaterialId);
                            removeNull.Add(exTreeMaterialItem.MaterialId);
                        }
                    }
                    else
                    {
                        removeNull.Add(exTreeMaterialItem.AccId);
                    }
                }
                removeNull.RemoveAll(p => p == 0);
                if (removeNull == null || removeNull.Count == 0)
                {
                    return Result.Fail("请选择" + attachment);
                }
                return Result.Success(dic);
            }
            catch (Exception e)
            {
                Instance.Logger.Error($"GetValue", e);
                // The exception message becomes the failure text.
                return Result.Fail(e.Message);
            }
        }
        public void SetValue(Dictionary<long, Dictionary<long, List<long>>> data)
        {
        }
        /// <summary>
        /// The visibility change is queued through InvokeHelper.BeginInvoke at Normal dispatcher
        /// priority, so the loading delegates never set Image_Loading directly.
        /// </summary>
        private void SetLoading(bool isLoading)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            }, aPriority: System.Windows.Threading.DispatcherPriority.Normal);
        }
        /// <summary>
        /// Queues a plan for checking only when the earlier selection lists its id under its
        /// account and its parent group; item.Parent must be set, which AsyncLoadMaterialData does
        /// for every plan.
        /// </summary>
        private void SetPlanItemIsCheck(ExTreeMaterialItem item)
        {
            if (null == _TreeSelectedTrees || _TreeSelectedTrees.Count == 0)
            {
                return;

            }

            if (!_TreeSelectedTrees.ContainsKey(item.AccId))
            {
                return;
            }

            var groupDic = _TreeSelectedTrees[item.AccId];
            if (null == groupDic || groupDic.Count == 0 || !groupDic.ContainsKey(item.Parent.MaterialId))
            {
                return;
            }

            var planlist = groupDic[item.Parent.MaterialId];
            if (null == planlist || planlist.Count == 0)
            {
                return;
            }

            if (planlist.Contains(item.MaterialId))
            {
                _SelectedPublishKeys.Add(item.Key);
            }
        }
        /// <summary>
        /// Queues a group for checking when its id is a key in its account's map, whatever that
        /// key's plan list holds.
        /// </summary>
        private void SetGroupItemIsCheck(ExTreeMaterialItem item)
        {
            if (null == _TreeSelectedTrees || _TreeSelectedTrees.Count == 0)
            {
                return;

            }

            if (!_TreeSelectedTrees.ContainsKey(item.AccId))
            {
                return;
            }

            var groupDic = _TreeSelectedTrees[item.AccId];
            if (null == groupDic || groupDic.Count == 0)
            {
                return;
            }
            if (groupDic.ContainsKey(item.MaterialId))
            {
                _SelectedPublishKeys.Add(item.Key);
            }
        }
        /// <summary>
        /// Runs one keyword query per plan of the group and returns a PlanId condition over the
        /// plans that have no keyword row joined to KeywordList.
        /// </summary>
        private static WhereBuilder OnlyError(long accId, long materialId)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command_list = PlanList.Select(new SqlColumn[] { PlanList.PlanId });
            command_list.WhereBuilder = PlanList.GroupId == materialId;
            DataReader planidlist = command_list.ExecuteDataReader(dBIndex);
            List<long> ids = new List<long>();
            foreach (DataReaderItem item in planidlist.Read())
            {
                long planId = (long)item[PlanList.PlanId];
                Command command_keyword = Prilarix.Data.V3.TouTiao.Keyword.Select(new SqlColumn[] { KeywordList.KeywordId });
                command_keyword.InnerJoin(KeywordList, new ColumnPair(Prilarix.Data.V3.TouTiao.Keyword.KeywordId, KeywordList.KeywordId));
                command_keyword.WhereBuilder = (KeywordList.PlanId == planId);
                if (command_keyword.ExecuteScalar(dBIndex) == null)
                {
                    ids.Add(planId);
                }
            }
            return Prilarix.Data.V3.TouTiao.Plan.PlanId == ids.ToArray();
        }
        /// <summary>
        /// Returns a PlanId condition over the group's plans whose Pause is 2 for EPaused.True or 1
        /// otherwise, so plans with any other Pause value match neither status 2 nor status 3.
        /// </summary>
        private static WhereBuilder GetWhereBuilderByPublish_List_ALLEnable(long accId, long materialId, EPaused Pause)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            SqlColumn[] plan_list_Column = new SqlColumn[]
            {
                PlanList.PlanId,
                Prilarix.Data.V3.TouTiao.Plan.Pause
            };
            Command command = PlanList.Select(plan_list_Column);
            command.InnerJoin(Prilarix.Data.V3.TouTiao.Plan, new ColumnPair(PlanList.PlanId, Prilarix.Data.V3.TouTiao.Plan.PlanId));
            command.WhereBuilder = (Prilarix.Data.V3.TouTiao.Plan.Pause == (Pause == EPaused.True ? 2 : 1));
            command.WhereBuilder.And(PlanList.GroupId == materialId);
            command.GetSqlText(dBIndex);
            var data = command.ExecuteDataReader(dBIndex);
            List<long> ids = new List<long>();
            foreach (var item in data.Read())
            {
                ids.Add((long)item[PlanList.PlanId]);
            }
            return Prilarix.Data.V3.TouTiao.Plan.PlanId == ids.ToArray();
        }
    }
}
