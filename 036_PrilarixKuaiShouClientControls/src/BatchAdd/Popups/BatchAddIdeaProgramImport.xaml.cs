/*
 * Builds a three-level pick list of accounts, their plans and their groups from the local
 * program-idea tables, and returns the idea chosen by the user as a ProgramIdeaEdit. The
 * constructor fills MyJwUnionBox once through GetLocalProgram, which runs one joined query per
 * account in BatchAddManager.AccList. Each group item carries an idea model in its Tag. GetValue,
 * called through ResultFilter, reads the selected item and wraps its Tag in the shared Result
 * object.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// BatchAddIdeaProgramImport.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddIdeaProgramImport : UserControlPopup, IResultFilter<ProgramIdeaEdit>
    {
        /// <summary>
        /// Single Result instance; GetValue calls Fail or Success on this same object.
        /// </summary>
        Result<ProgramIdeaEdit> _Result = new Result<ProgramIdeaEdit>();
        public Result<ProgramIdeaEdit> Result { get => _Result; private set => _Result = value; }
        public BatchAddIdeaProgramImport()
        {
            InitializeComponent();
            // The list is loaded once here, so accounts or plan types changed in BatchAddManager
            // afterwards are not reflected until a new popup is created.
            LoadValue();
        }
        void LoadValue()
        {
            var data = GetLocalProgram();
            // If GetLocalProgram failed, data is null here.
            MyJwUnionBox.SetDataSource(data);
        }
        List<KeyValueUnionItem> GetLocalProgram()
        {
            try
            {
                #region 搜索程序化创意库
                var keyValue_UnionItems = new List<KeyValueUnionItem>();
                // Columns read later by name from each row; a column used below but missing here
                // would not be in the result set.
                var ByColumns = new SqlColumn[] {
                KuaiShou.Plan.PlanType,
                KuaiShou.PlanList.PlanId,
                KuaiShou.PlanList.PlanName,
                KuaiShou.GroupList.GroupId,
                KuaiShou.GroupList.GroupName,
                KuaiShou.AdvProgramIdea.IdeaId,
                KuaiShou.AdvProgramIdea.PackageName,
                KuaiShou.AdvProgramIdea.ActionBar,
                KuaiShou.AdvProgramIdea.ActionbarClickUrl,
                KuaiShou.AdvProgramIdea.Captions,
                KuaiShou.AdvProgramIdea.ClickUrl,
                KuaiShou.AdvProgramIdea.CoverImageTokens,
                KuaiShou.AdvProgramIdea.CoverSlogans,
                KuaiShou.AdvProgramIdea.CreativeCategory,
                KuaiShou.AdvProgramIdea.CreativeTag,
                KuaiShou.AdvProgramIdea.HorizontalPhotoIds,
                KuaiShou.AdvProgramIdea.VerticalPhotoIds,
                KuaiShou.AdvProgramIdea.Pause,
                KuaiShou.AdvProgramIdea.SiteId,
                KuaiShou.AdvProgramIdea.StickerStyles,
                KuaiShou.AdvProgramIdea.PhotoList
            };
                // One WhereBuilder is built before the loop and assigned to every account's query,
                // so all accounts share the same filter.
                var where = new WhereBuilder();

                QuaveNor.Feed.Kuaishou.EPlanType planType = QuaveNor.Feed.Kuaishou.EPlanType.ProgramList;
                // Maps the batch plan type to the stored plan type; any value not listed keeps the
                // ProgramList default.
                switch (BatchAddManager.PlanType)
                {
                    case Controls.BatchAdd.Enums.EBatchAddPlanType.ProgramList:
                    case Controls.BatchAdd.Enums.EBatchAddPlanType.OCPC:
                        planType = QuaveNor.Feed.Kuaishou.EPlanType.ProgramList;
                        break;
                    case Controls.BatchAdd.Enums.EBatchAddPlanType.ShelfGoods:
                    case Controls.BatchAdd.Enums.EBatchAddPlanType.LiveGoods:
                        planType = QuaveNor.Feed.Kuaishou.EPlanType.Program;
                        break;
                }
                where.And(KuaiShou.Plan.PlanType == (int)planType);
                where.And(KuaiShou.AdvProgramIdea.PhotoList.IsNotNull());


                // Each account becomes a root item, even when its query returns no rows.
                foreach (var item in BatchAddManager.AccList)
                {
                    var item_00 = new KeyValueUnionItem();
                    item_00.Key = "账户ID_" + item.Aid;
                    item_00.Value = item.Aid + "/" + item.AName + "(搜索本地)";
                    keyValue_UnionItems.Add(item_00);
                    //下标获取
                    var index = DBKeyHelper.GetDBIndex(item.Aid);

                    var query = KuaiShou.AdvProgramIdea.Select(ByColumns);
                    // Joins idea to group, group to plan list, and plan list to plan so the
                    // PlanType filter and the plan and group names are available; ideas without a
                    // matching row in every table are dropped.
                    query.InnerJoin(KuaiShou.GroupList, new[] { new ColumnPair(KuaiShou.AdvProgramIdea.GroupId, KuaiShou.GroupList.GroupId) });
                    query.InnerJoin(KuaiShou.PlanList, new[] { new ColumnPair(KuaiShou.GroupList.PlanId, KuaiShou.PlanList.PlanId) });
                    query.InnerJoin(KuaiShou.Plan, new[] { new ColumnPair(KuaiShou.PlanList.PlanId, KuaiShou.Plan.PlanId) });

                    query.WhereBuilder = where;
                    var reader = query.ExecuteDataReader(index).Read();
                    if (reader != null && reader.Count() > 0)
                    {

                        // item_01 de-duplicates plan items and item_02 group items within one
                        // account, so many ideas under the same plan or group add only one node
                        // each.
                        var item_01 = new Dictionary<string, KeyValueUnionItem>();
                        var item_02 = new Dictionary<string, KeyValueUnionItem>();
                        foreach (var dr in reader)
                        {
                            var plan_Id = (long)dr[KuaiShou.PlanList.PlanId];
                            var plan_Name = (string)dr[KuaiShou.PlanList.PlanName];
                            // For plan 5 named "A", the lookup key is "5_A" and the item key is
                            // "计划ID_5/A", whose Parent is the account key such as "账户ID_123".
                            if (!item_01.TryGetValue(plan_Id + "_" + plan_Name, out var item_03))
                            {
                                item_03 = new KeyValueUnionItem();
                                item_03.Key = $"计划ID_{plan_Id}/{plan_Name}";
                                item_03.Value = plan_Name;
                                item_03.Parent = item_00.Key;
                                keyValue_UnionItems.Add(item_03);
                                item_01[plan_Id + "_" + plan_Name] = item_03;
                            }
                            var group_name = (string)dr[KuaiShou.GroupList.GroupName];
                            var group_id = (long)dr[KuaiShou.GroupList.GroupId];
                            var plan_model_01 = (long)dr[KuaiShou.PlanList.PlanId];
                            // For group 7 named "G" in plan 5, the lookup key is "5_7_G" and the
                            // item key is "计划ID_5/组ID_7/G", parented to the plan item found or
                            // created above.
                            if (!item_02.TryGetValue(plan_model_01 + "_" + group_id + "_" + group_name, out var item_04))
                            {
                                item_04 = new KeyValueUnionItem();
                                item_04.Key = $"计划ID_{plan_Id}/组ID_{group_id}/{group_name}";
                                item_04.Value = group_name;
                                item_04.Parent = item_03.Key;
                                item_04.Tag = null;
                                keyValue_UnionItems.Add(item_04);
                                item_02[plan_model_01 + "_" + group_id + "_" + group_name] = item_04;
                            }
                            // JSON columns are deserialized into arrays, and nullable columns are
                            // unboxed to int? and long?.
                            var model = new ProgramIdeaEdit
                            {
                                AccountId = MyConvert.ToLong(item.Aid, 0),
                                GroupId = (long)dr[KuaiShou.GroupList.GroupId],
                                PackageName = (string)dr[KuaiShou.AdvProgramIdea.PackageName],
                                ActionBar = (string)dr[KuaiShou.AdvProgramIdea.ActionBar],
                                ActionbarClickUrl = (string)dr[KuaiShou.AdvProgramIdea.ActionbarClickUrl],
                                Captions = MyJson.Deserialize<string[]>((string)dr[KuaiShou.AdvProgramIdea.Captions]),
                                ClickUrl = (string)dr[KuaiShou.AdvProgramIdea.ClickUrl],
                                CoverSlogans = MyJson.Deserialize<string[]>((string)dr[KuaiShou.AdvProgramIdea.CoverSlogans]),
                                CreativeCategory = (int?)dr[KuaiShou.AdvProgramIdea.CreativeCategory],
                                CreativeTag = MyJson.Deserialize<string[]>((string)dr[KuaiShou.AdvProgramIdea.CreativeTag]),
                                SiteId = (long?)dr[KuaiShou.AdvProgramIdea.SiteId],
                                StickerStyles = MyJson.Deserialize<int[]>((string)dr[KuaiShou.AdvProgramIdea.StickerStyles]),
                                PhotoList = MyJson.Deserialize<PhotoList[]>((string)dr[KuaiShou.AdvProgramIdea.PhotoList]),
                            };
                            // The Tag is set on every row, so when a group holds several ideas the
                            // group ends up with the model from the last row read.
                            item_04.Tag = model;
                            item_02[plan_model_01 + "_" + group_id + "_" + group_name] = item_04;
                        }
                    }
                }

                return keyValue_UnionItems;
                #endregion

            }
            catch (Exception ex)
            {
                // Any failure in querying or converting rows is logged and the whole list is
                // discarded.
                LogHelper.Log.Error("BatchAddIdeaProgramImport[GetLocalProgram]", ex);
                return null;
            }
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ProgramIdeaEdit> GetValue()
        {
            var data = new ProgramIdeaEdit();

            // The selected item may be an account, plan or group node.
            var item_00 = this.MyJwUnionBox.GetSelectedItem();
            if (item_00 == null)
            {
                // With no selection the result is a failure with a prompt message.
                return this.Result.Fail($"请选择！");
            }
            // The cast gives null when the selected item's Tag is not a ProgramIdeaEdit, and that
            // value is passed to Success as is.
            return this.Result.Success(item_00.Tag as ProgramIdeaEdit);
        }

        public void SetValue(ProgramIdeaEdit data)
        {
        }
    }
}
