/*
 * Loads advertising plan and creative data from an account-specific database and maps it into the
 * edit models used for creatives. Every query follows the same steps: build a WhereBuilder filter,
 * pick the database index from the account id with DBKeyHelper.GetDBIndex, choose the columns,
 * then run ExecuteDataReader. GetIdeaMain puts together one IdeaEdit for a plan. It reads the
 * plan's creative row, then calls GetTitleMaterials, GetImageItems and GetCreativeList to fill in
 * titles, image and video materials, and the creative list. Most methods catch exceptions, log
 * them and return an empty list. The two MaterialToolsAdConvert lookups return null on failure
 * instead.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Helper;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using TitleMaterial = global::QuaveNor.Model.TitleMaterial;
using ImageItem = global::QuaveNor.Model.ImageItem;
using AdData = global::QuaveNor.Model.AdData;
using VideoMaterial = global::QuaveNor.Model.VideoMaterial;
using ImageMaterials = global::QuaveNor.Model.ImageMaterials;
using SubTitleMaterial = global::QuaveNor.Model.SubTitleMaterial;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;
using AbstractList = global::QuaveNor.Model.AbstractList;
using ComponentMaterials = global::QuaveNor.Model.ComponentMaterials;
using WordList = global::QuaveNor.Model.WordList;
using VideoInfo = global::QuaveNor.Model.VideoInfoItem;
using Supplements = System.Object;
using EMaterialType1 = QuaveNor.EMaterialType1;
using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;

namespace Prilarix.TouTiao.Client
{
    internal partial class IdeaDal
    {

        /// <summary>
        /// 查询创意信息
        /// </summary>
        /// <param name="Aid">账户Id</param>
        /// <param name="PlanName">创意名称</param>
        /// <param name="GroupId">计划Id</param>
        internal static DataReader GetIdeaNameByNameAndGroupId(long Aid, long GroupId, string PlanName)
        {
            // Finds PlanList rows in a group that have exactly the given PlanName, returning only
            // PlanId and PlanName. The reader can be used to check whether a name is already
            // taken.
            var where = new WhereBuilder();
            where.And(PlanList.GroupId == GroupId);
            //只查询创意名称
            where.And(PlanList.PlanName == PlanName);
            // The account id chooses which database is queried, so the same GroupId can point to
            // different data in different accounts.
            var Dbi = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(Aid);
            var cmd = Prilarix.Data.V3.TouTiao.PlanList.Select(new SqlColumn[]{
                 PlanList.PlanId
                ,PlanList.PlanName
            });
            cmd.WhereBuilder = where;
            // This method has no try/catch, so query errors go up to the caller instead of being
            // logged and swallowed as in the other methods.
            var dr = cmd.ExecuteDataReader(Dbi);
            return dr;
        }

        /// <summary>
        /// 查询封面图
        /// </summary>
        /// <param name="ForeignId">账号Id</param>
        /// <param name="Id">封面图/视频Id</param>
        internal static DataReader GetMaterialToolsAdConvertNameById(long? ForeignId, long? Id)
        {
            // ForeignId is nullable, but GetDBIndex needs ForeignId.Value. A null account id
            // therefore throws here, and the catch block turns that into a logged error and a null
            // result.
            try
            {
                WhereBuilder where = new WhereBuilder();
                where.And(MaterialToolsAdConvert.Id == Id);
                var Dbi = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(ForeignId.Value);
                var cmd = MaterialToolsAdConvert.Select(new SqlColumn[]{
                          MaterialToolsAdConvert.Id
                         ,MaterialToolsAdConvert.Name
                });
                cmd.WhereBuilder = where;
                return cmd.ExecuteDataReader(Dbi);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("IdeaDal.GetMaterialToolsAdConvertNameById", e);
                // Callers must check for null here, because failure gives null and not an empty
                // reader.
                return null;
            }
        }

        /// <summary>
        /// 查询封面图
        /// </summary>
        /// <param name="ForeignId">账号Id</param>
        /// <param name="Name">封面图/视频名称</param>
        internal static DataReader GetMaterialToolsAdConvertNameByName(long? ForeignId, string Name)
        {
            try
            {
                // Matches on the exact name and selects only Name, so the result is only useful
                // for checking whether the name exists.
                WhereBuilder where = new WhereBuilder();
                where.And(MaterialToolsAdConvert.Name == Name);
                var Dbi = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(ForeignId.Value);
                var cmd = MaterialToolsAdConvert.Select(new SqlColumn[]{
                          MaterialToolsAdConvert.Name
                });
                cmd.WhereBuilder = where;
                return cmd.ExecuteDataReader(Dbi);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("IdeaDal.GetMaterialToolsAdConvertNameById", e);
                // A null return again stands for any failure, including a null ForeignId.
                return null;
            }
        }

        /// <summary>
        /// 获取计划的创意信息
        /// </summary>
        /// <param name="AccountId">账户Id</param>
        /// <param name="PlanId">计划Id</param>
        internal static List<IdeaEdit> GetIdeaMain(long AccountId, long PlanId, bool IsListCopy = false, long IdeaId = 0)
        {
            try
            {
                // At most one IdeaEdit is ever added (see the Count check at the end of the loop),
                // so the result has either zero or one element.
                List<IdeaEdit> ideas = new List<IdeaEdit>();

                // The columns come from PlanIdea, IdeaList and Idea. They can only all be read
                // because the joins below bring IdeaList and Idea into the query.
                SqlColumn[] columns = new SqlColumn[] { 
                    Prilarix.Data.V3.TouTiao.Idea.IdeaId,
                    IdeaList.PlanId,
                    PlanIdea.SubTitle,
                    PlanIdea.PlayableUrl,
                    Prilarix.Data.V3.TouTiao.Idea.Pause,
                    PlanIdea.ThirdIndustryId, 
                    PlanIdea.AdKeywords,
                    PlanIdea.Source,
                    PlanIdea.IesCoreUserId,
                    PlanIdea.IsFeedAndFavSee,
                    PlanIdea.CreativeAutoGenerateSwitch,
                    PlanIdea.AppName,
                    PlanIdea.WebUrl,
                    PlanIdea.ExternalUrl,
                    PlanIdea.IsCommentDisable,
                    PlanIdea.AdDownloadStatus,
                    PlanIdea.CreativeDisplayMode,
                    PlanIdea.Supplements,
                    PlanIdea.GenerateDerivedAd,
                    PlanIdea.IsPresentedVideo,
                    PlanIdea.ProceduralPackageId,
                    PlanIdea.CreativeMaterialMode,
                    PlanIdea.Creatives,
                    PlanIdea.ComponentInfo,
                    PlanIdea.DynamicCreativeSwitch,
                    PlanIdea.AbstractList,
                    PlanIdea.ComponentInfo
                };

                // Only PlanId filters the query. The IdeaId parameter does not narrow these rows;
                // it is only passed on to GetCreativeList.
                WhereBuilder where = new WhereBuilder();
                // 计划ID
                where.And(PlanIdea.PlanId == PlanId);

                //创意查询语句
                var cmd = PlanIdea.Select(columns);
                cmd.WhereBuilder = where;

                // A normal load uses inner joins, so a plan with no matching IdeaList/Idea rows
                // returns nothing. A list copy uses left joins, so the PlanIdea row still comes
                // back when no idea exists yet, and the Idea columns such as Pause are then empty.
                if (!IsListCopy)
                {
                    // 内连接关联计划
                    cmd.InnerJoin(IdeaList, new ColumnPair(PlanIdea.PlanId, IdeaList.PlanId));
                    // 内连接关联创意
                    cmd.InnerJoin(IdeaList, Prilarix.Data.V3.TouTiao.Idea, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.TouTiao.Idea.IdeaId));
                }
                else
                {
                    // 左连接关联计划
                    cmd.LeftJoin(IdeaList, new ColumnPair(PlanIdea.PlanId, IdeaList.PlanId));
                    // 左连接关联创意
                    cmd.LeftJoin(IdeaList, Prilarix.Data.V3.TouTiao.Idea, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.TouTiao.Idea.IdeaId));
                }
                // Both the main query and every sub-query below use the same AccountId, so they
                // all read from the same database.
                var Dbi = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(AccountId);

                //查询结果
                var dr = cmd.ExecuteDataReader(Dbi);
                // A missing or empty reader gives an empty list, so callers can tell "no creative
                // for this plan" apart only by Count.
                if (dr == null || dr.Count <= 0)
                    return new List<IdeaEdit>();
                // Each joined row (one per linked idea) goes through the full mapping. Only the
                // first row's IdeaEdit is kept.
                foreach (var dataReaderItem in dr.Read())
                {
                    IdeaEdit items = new IdeaEdit();
                    // IsFeedAndFavSee, IsPresentedVideo and GenerateDerivedAd fall back to 0 when
                    // the column gives no value. The other int fields stay null in that case.
                    AdData data = new AdData
                    {
                        ThirdIndustryId = ToLong(dataReaderItem[Prilarix.Data.V3.TouTiao.PlanIdea.ThirdIndustryId]),
                        AdKeywords = ParseList<string>(dataReaderItem[PlanIdea.AdKeywords]),
                        Source = ToStr(dataReaderItem[Prilarix.Data.V3.TouTiao.PlanIdea.Source]),
                        IesCoreUserId = ToStr(dataReaderItem[PlanIdea.IesCoreUserId]),
                        PlayableUrl = ToStr(dataReaderItem[Prilarix.Data.V3.TouTiao.PlanIdea.PlayableUrl]),
                        IsFeedAndFavSee = ToInt(dataReaderItem[PlanIdea.IsFeedAndFavSee]) ?? 0,
                        CreativeAutoGenerateSwitch = ToInt(dataReaderItem[PlanIdea.CreativeAutoGenerateSwitch]),
                        IsPresentedVideo = ToInt(dataReaderItem[PlanIdea.IsPresentedVideo]) ?? 0,
                        GenerateDerivedAd = ToInt(dataReaderItem[PlanIdea.GenerateDerivedAd]) ?? 0,
                        AppName = ToStr(dataReaderItem[PlanIdea.AppName]),
                        WebUrl = ToStr(dataReaderItem[Prilarix.Data.V3.TouTiao.PlanIdea.WebUrl]),
                        ExternalUrl = ToStr(dataReaderItem[Prilarix.Data.V3.TouTiao.PlanIdea.ExternalUrl]),
                        IsCommentDisable = ToInt(dataReaderItem[PlanIdea.IsCommentDisable]),
                        AdDownloadStatus = ToInt(dataReaderItem[PlanIdea.AdDownloadStatus]),
                        CreativeDisplayMode = (EDisplayMode?)ToInt(dataReaderItem[PlanIdea.CreativeDisplayMode]),
                        Supplements = ParseList<Supplements>(dataReaderItem[PlanIdea.Supplements]),
                        ComponentInfo = ParseList<ComponentMaterials>(dataReaderItem[PlanIdea.ComponentInfo]),
                        DynamicCreativeSwitch = ParseList<EDynamicCreativeSwitch>(dataReaderItem[PlanIdea.DynamicCreativeSwitch])?.ToArray()
                    };
                    // 创意信息
                    List<CustomCreativeList> CustomCreativeLists = GetCreativeList(AccountId, PlanId, IdeaId);

                    // The title, image and creative lists are queried again for every row. They
                    // depend only on AccountId, PlanId and IdeaId, so every row gets the same
                    // data.
                    items.Creative = new CreativePro();
                    List<TitleMaterial> titleMaterials = GetTitleMaterials(AccountId, PlanId);
                    List<ImageItem> imageItems = GetImageItems(AccountId, PlanId);

                    items.Creative.TitleMaterials = titleMaterials;

                    // If the plan has no image rows, VideoMaterials and ImageMaterials are never
                    // assigned and keep whatever CreativePro starts with.
                    if (imageItems != null && imageItems.Count > 0)
                    {
                        List<VideoMaterial> videoMaterials = new List<VideoMaterial>();
                        List<ImageMaterials> imageMaterials = new List<ImageMaterials>();
                        foreach (var imageItem in imageItems)
                        {
                            // Video and VideoNew rows become video materials that pair the cover
                            // image id with the video id. For example, rows with modes Video,
                            // VideoNew and a non-video mode give two VideoMaterials and one
                            // ImageMaterials.
                            if (imageItem.ImageMode == EMaterialType1.Video || imageItem.ImageMode == EMaterialType1.VideoNew)
                            {
                                //添加封面
                                videoMaterials.Add(new VideoMaterial
                                {
                                    ImageMode = imageItem.ImageMode,
                                    ImageInfo = new QuaveNor.Model.ImageInfoItem
                                    {
                                        ImageId = imageItem.ImageId
                                    },
                                    VideoInfo = new VideoInfo
                                    {
                                        VideoId = imageItem.VideoId
                                    }
                                });
                            }
                            // Every other mode becomes an ImageMaterials. Each id in ImageIds gets
                            // its own ImageInfoItem; a null ImageIds gives a null ImageInfos.
                            if (!(imageItem.ImageMode == EMaterialType1.Video || imageItem.ImageMode == EMaterialType1.VideoNew))
                            {
                                imageMaterials.Add(new ImageMaterials
                                {
                                    ImageMode = imageItem.ImageMode,
                                    ImageInfos = imageItem.ImageIds?.Select(r => new QuaveNor.Model.ImageInfoItem { ImageId = r })?.ToList()
                                });
                            }
                        }
                        items.Creative.VideoMaterials = videoMaterials; ;
                        items.Creative.ImageMaterials = imageMaterials;
                    }

                    // A subtitle is set only when the column holds a non-empty string. Otherwise
                    // SubTitleMaterial is left unset.
                    if (!String.IsNullOrEmpty(ToStr(dataReaderItem[PlanIdea.SubTitle])))
                        items.Creative.SubTitleMaterial = new SubTitleMaterial()
                        {
                            SubTitle = ToStr(dataReaderItem[Prilarix.Data.V3.TouTiao.PlanIdea.SubTitle])
                        };

                    // ComponentInfo is parsed a second time here. The same data lands in both
                    // AdData.ComponentInfo (as a list) and Creative.ComponentMaterials (as an
                    // array).
                    items.Creative.ComponentMaterials = ParseList<ComponentMaterials>(dataReaderItem[PlanIdea.ComponentInfo])?.ToArray();
                    // 创意拓展字段
                    List<AbstractList> searchAbstractList = ParseList<AbstractList>(dataReaderItem[PlanIdea.AbstractList]);
                    // AbstractMaterials is assigned only when the stored abstract list has at
                    // least one entry.
                    if (searchAbstractList != null && searchAbstractList.Count > 0)
                    {
                        List<AbstractMaterials> ssd = new List<AbstractMaterials>();
                        foreach (AbstractList abstractList in searchAbstractList)
                        {
                            // Each stored entry becomes one AbstractMaterials. Its single
                            // StructAbstractInfo is wrapped in a one-element list, and only
                            // AbstractText is copied from TextAbstractInfo.
                            ssd.Add(new AbstractMaterials
                            {
                                StructAbstractInfo = abstractList.StructAbstractInfo == null ? null : new List<QuaveNor.Model.MStructabstractinfo> { abstractList.StructAbstractInfo },
                                TextAbstractInfo = abstractList.TextAbstractInfo == null ? null : new QuaveNor.Model.TextAbstractInfo { AbstractText = abstractList.TextAbstractInfo.AbstractText }
                            });
                        }
                        items.Creative.AbstractMaterials = ssd.ToArray();
                    }
                    items.AccountId = AccountId;
                    items.PlanId = PlanId;
                    items.AdData = data;
                    items.CreativeList = CustomCreativeLists?.ToArray();
                    // The Idea table's Pause column is read as the operate status. Under the
                    // list-copy left join it can be empty for plans without an idea.
                    items.OptStatus = (EIdeaOperateStatus?)ToInt(dataReaderItem[Prilarix.Data.V3.TouTiao.Idea.Pause]);
                    // An empty column value gives a null mode. Any other value goes through ToInt
                    // and is cast to ECreativeMaterialMode.
                    items.CreativeMaterialMode = String.IsNullOrEmpty(dataReaderItem[PlanIdea.CreativeMaterialMode].ToString()) ? null : (ECreativeMaterialMode?)ToInt(dataReaderItem[PlanIdea.CreativeMaterialMode]);
                    // Rows after the first are mapped but then dropped. This keeps the
                    // single-element result described above.
                    if (ideas.Count == 0)
                        ideas.Add(items);

                }

                return ideas;
            }
            catch (Exception e)
            {
                // Any failure, whether in the main query or a mapping step, is logged and gives an
                // empty list, the same as finding no data.
                LogHelper.Log.Error("GetIdeaMain", e);

                return new List<IdeaEdit>();
            }
        }

        /// <summary>
        /// 查询标题素材信息
        /// </summary>
        internal static List<TitleMaterial> GetTitleMaterials(long ForeignId, long PlanId)
        {
            // Returns one TitleMaterial per PlanIdeaTitleList row of the plan, in reader order.
            // The plan id is the only filter.
            try
            {
                //查询项
                SqlColumn[] columns = new SqlColumn[] { 
                    PlanIdeaTitleList.Title,
                    PlanIdeaTitleList.CreativeWordIds,
                    PlanIdeaTitleList.DpaDictIds
                };
                List<TitleMaterial> titleMaterials = new List<TitleMaterial>();

                //查询条件
                var where = new WhereBuilder();
                where.And(PlanIdeaTitleList.PlanId == PlanId);

                var cmd = PlanIdeaTitleList.Select(columns);
                cmd.WhereBuilder = where;
                // ForeignId selects the account database here, the same way AccountId does in
                // GetIdeaMain.
                var Dbi = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(ForeignId);

                var dr = cmd.ExecuteDataReader(Dbi);
                if (dr == null || dr.Count <= 0)
                    return new List<TitleMaterial>();
                foreach (DataReaderItem dataReaderItem in dr.Read())
                {
                    TitleMaterial titleMaterial = new TitleMaterial { Title = ToStr(dataReaderItem[PlanIdeaTitleList.Title]), };
                    // CreativeWordIds is parsed as a list of nullable longs, and each id becomes a
                    // WordList entry. For example, ids 12 and 34 give two WordList items with
                    // WordId 12 and 34. An unparsable or empty column leaves WordList null.
                    titleMaterial.WordList = ParseList<long?>(dataReaderItem[PlanIdeaTitleList.CreativeWordIds])?.ToArray()?.Select(r => new WordList { WordId = r }).ToList();
                    titleMaterials.Add(titleMaterial);
                }
                return titleMaterials;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("IdeaDal.GetTitleMaterials", e);
                // Errors are logged under this method's name and turned into an empty list, so
                // GetIdeaMain simply sees a plan without titles.
                return new List<TitleMaterial>();
            }
        }

        /// <summary>
        /// 查询图片素材信息
        /// </summary>
        internal static List<ImageItem> GetImageItems(long ForeignId, long PlanId)
        {
            // Returns one ImageItem per PlanIdeaImageList row of the plan. GetIdeaMain later sorts
            // these rows into video and image materials by ImageMode.
            try
            {
                //创意查询项
                SqlColumn[] columns = new SqlColumn[] { 
                    PlanIdeaImageList.ImageId,
                    PlanIdeaImageList.ImageIds,
                    PlanIdeaImageList.ImageMode,
                    PlanIdeaImageList.TemplateIds,
                    PlanIdeaImageList.Videoid
                };

                List<ImageItem> imageItems = new List<ImageItem>();

                //创意查询条件
                WhereBuilder where = new WhereBuilder();
                // 计划ID
                where.And(PlanIdeaImageList.PlanId == PlanId);

                //创意查询语句
                var cmd = PlanIdeaImageList.Select(columns);
                cmd.WhereBuilder = where;
                // The database index comes from ForeignId, so the caller must pass the same
                // account id it used for the plan query.
                var Dbi = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(ForeignId);

                var dr = cmd.ExecuteDataReader(Dbi);
                if (dr == null || dr.Count <= 0)
                    return new List<ImageItem>();
                foreach (DataReaderItem dataReaderItem in dr.Read())
                {
                    // ImageMode uses .Value on the ToInt result. A row with no readable mode
                    // throws, and the catch below then drops every image item of the plan.
                    ImageItem items = new ImageItem
                    {
                        ImageId = ToStr(dataReaderItem[PlanIdeaImageList.ImageId]),
                        ImageIds = ParseList<string>(dataReaderItem[PlanIdeaImageList.ImageIds]),
                        VideoId = ToStr(dataReaderItem[PlanIdeaImageList.Videoid]),
                        ImageMode = (EMaterialType1)ToInt(dataReaderItem[PlanIdeaImageList.ImageMode]).Value,
                        TemplateIds = ParseList<int>(dataReaderItem[PlanIdeaImageList.TemplateIds])
                    };
                    imageItems.Add(items);
                }
                return imageItems;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("IdeaDal.GetImageItems", e);
                // As with the other list queries, a failure looks to the caller like a plan with
                // no image rows.
                return new List<ImageItem>();
            }
        }
    }
}
