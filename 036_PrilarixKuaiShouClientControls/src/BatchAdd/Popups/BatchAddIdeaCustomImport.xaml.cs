/*
 * Builds a selectable account, plan and group tree of existing KuaiShou creatives and returns the
 * creatives under the groups the user picks. The constructor calls TreeViewDataInit, which runs
 * one joined query for each account in BatchAddManager.AccList, filtered by the plan type from
 * BatchAddManager.PlanType. Each result row becomes tree nodes plus an IdeaGridItem. Nodes are
 * linked only through Parent keys, and each group node carries its creatives in Tag as a
 * List<IdeaGridItem>. When the popup's result is requested, ResultFilter calls GetValue, which
 * reads the selected nodes from MyJwUnionBox and joins their Tag lists into a success or failure
 * Result.
 */
namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.KuaiShou;
    using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
    using QuaveNor.Feed.Kuaishou;
    using QuaveNor.Feed.Kuaishou.Model;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using Prilarix.KuaiShou.Helper;

    /// <summary>
    /// BatchAddIdeaCustomImport.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddIdeaCustomImport : UserControlPopup, IResultFilter<List<IdeaGridItem>>
    {
        /// <summary>
        /// GetValue reports through this one Result instance, calling Fail or Success on it each
        /// time.
        /// </summary>
        public Result<List<IdeaGridItem>> Result { get; private set; } = new Result<List<IdeaGridItem>>();
        public BatchAddIdeaCustomImport()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because it fills MyJwUnionBox, which must already
            // exist.
            this.TreeViewDataInit();
        }
        private void TreeViewDataInit()
        {
            List<KeyValueUnionItem> datsSource = TreeViewDataInitValue();
            // If TreeViewDataInitValue caught an exception, null is passed here as the data
            // source.
            MyJwUnionBox.SetDataSource(datsSource);
        }

        /// <summary>
        /// Returns a flat node list in which the hierarchy comes only from Parent keys. Each
        /// account node is followed by its plan and group nodes in the order rows are read. Any
        /// exception from a query or a row cast is logged and the whole result becomes null, so one
        /// bad row discards every account.
        /// </summary>
        private List<KeyValueUnionItem> TreeViewDataInitValue()
        {
            try
            {
                List<KeyValueUnionItem> lCst = new List<KeyValueUnionItem>();

                // Columns read for each row. The same array is reused for every account's query,
                // and every column read from rd below must appear here.
                SqlColumn[] columns = new SqlColumn[]
                {
                    KuaiShou.PlanList.PlanId,
                    KuaiShou.PlanList.PlanName,
                    KuaiShou.GroupList.GroupId,
                    KuaiShou.GroupList.GroupName,
                    KuaiShou.IdeaList.IdeaId,
                    KuaiShou.IdeaList.Name,
                    KuaiShou.Idea.AdPhotoPlayedT3sUrl,
                    KuaiShou.Idea.ClickTrackUrl,
                    KuaiShou.Idea.CreativeCategory,
                    KuaiShou.Idea.CreativeMaterialType,
                    KuaiShou.Idea.CreativeTag,
                    KuaiShou.Idea.ExposeTag,
                    KuaiShou.Idea.ImageToken,
                    KuaiShou.Idea.ImpressionUrl,
                    KuaiShou.Idea.NewExposeTag,
                    KuaiShou.Idea.OverlayType,
                    KuaiShou.Idea.Pause,
                    KuaiShou.Idea.PhotoId,
                    KuaiShou.Idea.SiteId,
                    KuaiShou.Idea.StickerTitle,
                    KuaiShou.Idea.OverlayBgImageToken,
                    IdeaDisplayInfo.ActionBarText,
                    IdeaDisplayInfo.Description
                };
                WhereBuilder builder = new WhereBuilder();
                // Defaults to Search, so None, Search and any unlisted value all filter on Search
                // plans; only Link selects Link plans.
                EPlanType eType = EPlanType.Search;
                switch (BatchAddManager.PlanType)
                {
                    case EBatchAddPlanType.None:
                    case EBatchAddPlanType.Search:
                        eType = EPlanType.Search;
                        break;
                    case EBatchAddPlanType.Link:
                        eType = EPlanType.Link;
                        break;
                    default:
                        break;
                }
                // The builder is created once and assigned to every account's command, so all
                // accounts share this single plan-type condition.
                builder.And(KuaiShou.Plan.PlanType == (int)eType);

                foreach (var item in BatchAddManager.AccList)
                {
                    KeyValueUnionItem dataItemAccount = new KeyValueUnionItem();
                    // The account key is built from the Aid string; plan nodes point to it through
                    // Parent.
                    dataItemAccount.Key = "Type_Account_" + item.Aid;
                    // For example, Aid "123" with the name "Shop" is shown as "123-Shop(账户)".
                    dataItemAccount.Value = item.Aid + "-" + item.AName + "(账户)";
                    lCst.Add(dataItemAccount);

                    // Each account is queried against the database index derived from its own Aid.
                    DBIndex ctx = DBKeyHelper.GetDBIndex(item.Aid);
                    // Because these are inner joins, a creative appears only if its detail row,
                    // plan, group and display info rows all exist.
                    Command cmd = KuaiShou.IdeaList.Select(columns);
                    cmd.InnerJoin(KuaiShou.Idea, new ColumnPair(KuaiShou.IdeaList.IdeaId, KuaiShou.Idea.IdeaId));
                    cmd.InnerJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.IdeaList.PlanId, KuaiShou.PlanList.PlanId));
                    cmd.InnerJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.IdeaList.GroupId, KuaiShou.GroupList.GroupId));
                    cmd.InnerJoin(IdeaDisplayInfo, new ColumnPair(KuaiShou.IdeaList.IdeaId, IdeaDisplayInfo.IdeaId));
                    cmd.WhereBuilder = builder;
                    var reader = cmd.ExecuteDataReader(ctx).Read();

                    // An account with no rows keeps its account node, with no children.
                    if (reader != null && reader.Count() > 0)
                    {
                        // Both dictionaries are created anew for each account, so nodes are reused
                        // only within one account's rows.
                        Dictionary<string, KeyValueUnionItem> dicPlanNameValues = new Dictionary<string, KeyValueUnionItem>();
                        Dictionary<string, KeyValueUnionItem> dicGroupNameValues = new Dictionary<string, KeyValueUnionItem>();

                        foreach (var rd in reader)
                        {
                            PlanValue planValue = new PlanValue() { Id = (long)rd[KuaiShou.PlanList.PlanId], Name = (string)rd[KuaiShou.PlanList.PlanName] };

                            KeyValueUnionItem dataItemPlanName;
                            // Rows of the same plan share one node. For example, plan 10 named "A"
                            // has the lookup key "10_A" and the node key "Type_Plan_10_A".
                            if (!dicPlanNameValues.TryGetValue(planValue.ToStr(), out dataItemPlanName))
                            {
                                dataItemPlanName = new KeyValueUnionItem();
                                dataItemPlanName.Key = $"Type_Plan_{planValue.Id}_{planValue.Name}";
                                dataItemPlanName.Value = planValue.Name;
                                dataItemPlanName.Parent = dataItemAccount.Key;
                                lCst.Add(dataItemPlanName);
                                dicPlanNameValues[planValue.ToStr()] = dataItemPlanName;
                            }

                            // The group lookup includes the plan id, so groups with the same id
                            // and name under different plans stay separate. For example, group 20
                            // "B" in plan 10 gives "10_20_B" and the node key
                            // "Type_Group_10_20_B".
                            GroupValue groupValue = new GroupValue()
                            {
                                Name = (string)rd[KuaiShou.GroupList.GroupName],
                                Id = (long)rd[KuaiShou.GroupList.GroupId],
                                PlanId = (long)rd[KuaiShou.PlanList.PlanId]
                            };

                            KeyValueUnionItem dataItemGroupName;
                            if (!dicGroupNameValues.TryGetValue(groupValue.ToStr(), out dataItemGroupName))
                            {
                                dataItemGroupName = new KeyValueUnionItem();
                                dataItemGroupName.Key = $"Type_Group_{planValue.Id}_{groupValue.Id}_{groupValue.Name}";
                                dataItemGroupName.Value = groupValue.Name;
                                // The plan node found or created for this row becomes the group's
                                // parent.
                                dataItemGroupName.Parent = dataItemPlanName.Key;
                                // Only group nodes get a creative list in Tag, and GetValue relies
                                // on that list.
                                dataItemGroupName.Tag = new List<IdeaGridItem>();
                                lCst.Add(dataItemGroupName);
                                dicGroupNameValues[groupValue.ToStr()] = dataItemGroupName;
                            }

                            var ideaGridItemList = dataItemGroupName.Tag as List<IdeaGridItem>;

                            // Direct casts unbox the reader values, so a null or differently typed
                            // value in a non-nullable field such as PlanId or CreativeMaterialType
                            // throws and lands in the catch below. CreativeTag and NewExposeTag
                            // hold JSON text that is deserialized here.
                            IdeaEdit idea = new IdeaEdit()
                            {
                                AccountId = MyConvert.ToLong(item.Aid, 0),//账户Id
                                PlanId = (long)rd[KuaiShou.PlanList.PlanId],//计划Id
                                GroupId = (long)rd[KuaiShou.GroupList.GroupId],//单元Id
                                IdeaId = (long?)rd[KuaiShou.IdeaList.IdeaId],//创意Id
                                ActionBarText = (string)rd[IdeaDisplayInfo.ActionBarText],//行动号召文案

                                AdPhotoPlayedT3sUrl = (string)rd[KuaiShou.Idea.AdPhotoPlayedT3sUrl],//播放上报地址（广告作品完整播放上报地址）
                                ClickTrackUrl = (string)rd[KuaiShou.Idea.ClickTrackUrl],//点击上报地址
                                CreativeCategory = (int?)rd[KuaiShou.Idea.CreativeCategory],//素材类别。1:优选；2:搬运；3:加工
                                CreativeMaterialType = (int)rd[KuaiShou.Idea.CreativeMaterialType],//物料类型，1:图片类复合物料（慢手、图片轮播）;2:视频类复合物料（水印、窗帘、视频角标、插字、左滑下载、左滑预约、快手头像贴纸、模糊视频、画中画）3:纯视频;4：纯图片
                                CreativeTag = MyJson.Deserialize<string[]>((string)rd[KuaiShou.Idea.CreativeTag]),//分类标签
                                Description = (string)rd[IdeaDisplayInfo.Description],//描述
                                ExposeTag = (string)rd[KuaiShou.Idea.ExposeTag],//暴露地址（创意曝光上报地址）
                                ImageToken = (string)rd[KuaiShou.Idea.ImageToken],//封面图片的imageToken
                                IdeaName = (string)rd[KuaiShou.IdeaList.Name],//推广创意名称
                                ImpressionUrl = (string)rd[KuaiShou.Idea.ImpressionUrl],//显示URL
                                NewExposeTag = MyJson.Deserialize<List<NewExposeTag>>((string)rd[KuaiShou.Idea.NewExposeTag]),//新创意单次曝光上报URL(字段为新增，老的暴露地址字段为增加配置)
                                OverlayType = (string)rd[KuaiShou.Idea.OverlayType],//文案卡片类型WILD_FLY:野蛮生长 RIBBON：互动评论 CARD: 卡片
                                PutStatus = (EPutStatus?)(int?)rd[KuaiShou.Idea.Pause],//推广状态。是否暂停(快手 true：不投放，false：投放)
                                PhotoId = (string)rd[KuaiShou.Idea.PhotoId],//作品id
                                SiteId = (long?)rd[KuaiShou.Idea.SiteId],//站点id。1表示首页热门视频，3表示首页关注，4表示短剧推荐页(仅支持视频类)，9表示同城页(绑定POI无法修改)，12表示我的关注tab-红点入口，102表示搜索框，401表示万象平台 425表示百宝箱搜索
                                StickerTitle = (string)rd[KuaiShou.Idea.StickerTitle],//贴纸、插字文案
                                OverlayBgImageToken = (string)rd[KuaiShou.Idea.OverlayBgImageToken],//插字背景图的imagetoken
                            };
                            // The edit record is converted into a content value, whose fields fill
                            // the grid item shown in the list.
                            MIdeaContentValue ideaInfo = KuaiShouClient.Data.KuaiShouDataHelper.ToIdeaContentValue(idea);

                            var item1 = new IdeaGridItem();
                            item1.IdeaContent = ideaInfo;
                            item1.IdeaTitle = ideaInfo.Content.IdeaName;
                            item1.Image1 = ideaInfo.Image1;
                            item1.Image2 = ideaInfo.Image2;
                            item1.Style = ideaInfo.Style;
                            item1.VideoPath = ideaInfo.VideoUri;
                            item1.Image1Name = ideaInfo.Image1Name;
                            item1.Image2Name = ideaInfo.Image2Name;
                            item1.VideoName = ideaInfo.VideoName;

                            // Appends to the list that the group node's Tag references, so the
                            // node gains the creative directly. The next two lines store the same
                            // references again.
                            ideaGridItemList.Add(item1);
                            dataItemGroupName.Tag = ideaGridItemList;
                            dicGroupNameValues[groupValue.ToStr()] = dataItemGroupName;
                        }
                    }
                }
                return lCst;
            }
            catch (System.Exception ex)
            {
                // Logs the exception with an empty message text.
                LogHelper.Logger.Error($"", ex);
                return null;
            }
        }

        /// <summary>
        /// Delegates to GetValue, so the popup result and a direct GetValue call apply the same
        /// check.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 标准返回接口
        /// </summary>
        /// <returns></returns>
        public Result<List<IdeaGridItem>> GetValue()
        {
            List<IdeaGridItem> ideaGridItems = new List<IdeaGridItem>();

            // Each returned item's Tag is cast to List<IdeaGridItem>, and in this tree only group
            // nodes carry one. A selected node without such a list would make AddRange throw.
            List<KeyValueUnionItem> lCst1 = MyJwUnionBox.GetSelectedItems(2);
            if (lCst1 == null || lCst1.Count == 0)
            {
                // With no selected items, the call fails with a message asking for at least one
                // group of creatives.
                return this.Result.Fail("请至少添加一组创意");
            }

            foreach (KeyValueUnionItem item in lCst1)
            {
                // Creatives are appended in the order GetSelectedItems returns the nodes, keeping
                // each group's own row order.
                ideaGridItems.AddRange(item.Tag as List<IdeaGridItem>);
            }

            return this.Result.Success(ideaGridItems);
        }

        /// <summary>
        /// The body is empty, so passing data leaves the tree and its selection unchanged.
        /// </summary>
        public void SetValue(List<IdeaGridItem> data)
        {

        }

        /// <summary>
        /// Holds a plan's id and name, which together form the plan lookup key within one account.
        /// </summary>
        internal class PlanValue
        {
            /// <summary>
            /// 计划名称
            /// </summary>
            internal string Name { get; set; }
            /// <summary>
            /// 计划Id
            /// </summary>
            internal long Id { get; set; }

            internal string ToStr()
            {
                // Joins the id and then the name with an underscore, for example "10_A".
                return $"{Id}_{Name}";
            }
        }

        /// <summary>
        /// Holds a group's plan id, its own id and its name, which together form the group lookup
        /// key.
        /// </summary>
        internal class GroupValue
        {

            /// <summary>
            /// 单元所属计划ID
            /// </summary>
            internal long PlanId { get; set; }
            /// <summary>
            /// 单元名称
            /// </summary>
            internal string Name { get; set; }
            /// <summary>
            /// 单元ID
            /// </summary>
            internal long Id { get; set; }

            internal string ToStr()
            {
                // For example, plan 10, group 20 and name "B" give "10_20_B".
                return $"{PlanId}_{Id}_{Name}";
            }
        }
    }
}
