/*
 * Wraps Toutiao material, tool, DMP, DPA, app-management and site endpoints as methods of the
 * partial Material class. Each method packs its inputs into delegates or arrays, hands them to an
 * inherited Run overload, and turns the raw response object into a QuaveNor model through a
 * converter lambda. Upload, delete, update and push methods pair their input with a Validate
 * action that goes to Run beside the data. Getters wrap each argument in a zero-argument Func, and
 * converters either map a list item by item, wrap one adapted object in a one-element array, or
 * call Adapter on the cast response. Methods taking an EActionScene build two switch lambdas: one
 * picks Adapter1 or Adapter2 for the response, the other turns the scene into its name; this part
 * declares no fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Model;
using QuaveNor.Toutiao.Model;
using static QuaveNor.Toutiao.Api.AdvertiserService;
using static QuaveNor.Toutiao.Api.ToolsService;
using static QuaveNor.Toutiao.Adapter.AdapterMaterial;
using static QuaveNor.Toutiao.Api.DmpService;
using ImageInfo = QuaveNor.Toutiao.Model.ImageInfo;
using VideoInfo = QuaveNor.Toutiao.Model.VideoInfo;
using ToolsAppSearchRsp = QuaveNor.Model.ToolsAppSearchRsp;
using ToolsIesAccountSearchItem = QuaveNor.Model.ToolsIesAccountSearchItem;
using ToolsAdvertiserGoodsListItem = QuaveNor.Model.ToolsAdvertiserGoodsListItem;



namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 素材管理
    /// </summary>
    public partial class Material : BasicApiToutiao
    {
        #region 素材接口
        /// <summary>
        /// 文件/图片/广告主-上传(v1.0)
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">上传文件上传</param>
        public ReturnArray<ImageInfo> FileImageAdvertiserCreate(Auth auth, FileImageAdvertiser[] edits = null)
        {
            // The action gets the input typed as object and casts it back to
            // FileImageAdvertiser[]. Casting a null edits array yields null rather than throwing,
            // so the cast alone never rejects an omitted array; a value of another type would
            // raise InvalidCastException here.
            Action<object> action = (data) => Validate((FileImageAdvertiser[])data);
            // Run gets a lambda that forwards auth and the edits to
            // Service.FileImageAdvertiserCreate, plus the edits and the validator. The generic
            // arguments fix the input as FileImageAdvertiser[] and the result as ReturnArray of
            // the model ImageInfo named by the alias at the top.
            return Run<FileImageAdvertiser[], ReturnArray<ImageInfo>>((a, e) => Service.FileImageAdvertiserCreate(a, e), auth, edits, action);
        }
        /// <summary>
        /// 文件/图片/广告计划-上传(v1.0)
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">上传文件上传</param>
        public ReturnArray<ImageInfo> FileImageAdCreate(Auth auth, FileImageAd[] edits = null)
        {
            // Same validate-then-send shape as the advertiser upload, but the cast targets
            // FileImageAd[], so arrays of the advertiser element type do not fit here.
            Action<object> action = (data) => Validate((FileImageAd[])data);
            // Forwards to Service.FileImageAdCreate; the result element is still the model
            // ImageInfo, so both image uploads hand callers the same item type.
            return Run<FileImageAd[], ReturnArray<ImageInfo>>((a, e) => Service.FileImageAdCreate(a, e), auth, edits, action);
        }
        /// <summary>
        /// 文件/视频-上传(v1.0)
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">上传文件上传</param>
        public ReturnArray<VideoInfo> FileVideoAdCreate(Auth auth, FileVideoAdd[] edits = null)
        {
            // The input element type is FileVideoAdd while the result element is the model
            // VideoInfo alias, not the ToolsService nested VideoInfo.
            Action<object> action = (data) => Validate((FileVideoAdd[])data);
            // The service lambda only reorders nothing: it passes auth and the validated edits
            // straight to Service.FileVideoAdCreate.
            return Run<FileVideoAdd[], ReturnArray<VideoInfo>>((a, e) => Service.FileVideoAdCreate(a, e), auth, edits, action);
        }
        /// <summary>
        /// 创意视频-上传(v1.1)
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">上传文件上传</param>
        public ReturnArray<FileMaterial> FileMaterialCreate(Auth auth, FileMaterialInfo[] edits = null)
        {
            // FileMaterialInfo[] is the input type; Validate sees the same array that later
            // reaches the service.
            Action<object> action = (data) => Validate((FileMaterialInfo[])data);
            // The result element here is FileMaterial rather than VideoInfo, unlike the plain
            // video upload above.
            return Run<FileMaterialInfo[], ReturnArray<FileMaterial>>((a, e) => Service.FileMaterialCreate(a, e), auth, edits, action);
        }
        /// <summary>
        /// 创意视频-删除(v1.1)
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">创意视频-删除</param>
        public ReturnArray<DeleteStringIdReturnItem> FileMaterialDelete(Auth auth, string[] edits = null)
        {
            // Ids arrive as plain strings; Validate receives the string[] itself, so any per-id
            // checks happen there.
            Action<object> action = (data) => Validate((string[])data);
            // Deletion results come back as DeleteStringIdReturnItem entries inside a ReturnArray.
            return Run<string[], ReturnArray<DeleteStringIdReturnItem>>((a, e) => Service.FileMaterialDelete(a, e), auth, edits, action);
        }
        /// <summary>
        /// 创意视频修改
        /// </summary>
        public ReturnArray<FileVideoUpdate> FileVideoUpdate(Auth auth, FileVideoUpdateInfo[] edits = null)
        {
            // This FileVideoUpdate overload takes FileVideoUpdateInfo[] objects; the other
            // overload further down takes raw ids plus a name, and the parameter lists keep the
            // two apart.
            Action<object> action = (data) => Validate((FileVideoUpdateInfo[])data);
            // Service.FileVideoUpdate is called with auth and the validated array; the ReturnArray
            // carries FileVideoUpdate items whose type name matches this method's name.
            return Run<FileVideoUpdateInfo[], ReturnArray<FileVideoUpdate>>((a, e) => Service.FileVideoUpdate(a, e), auth, edits, action);
        }
        /// <summary>
        /// 素材-图片-基础信息-可读写（v1.0）
        /// </summary>
        /// <param name="accountId">账户id</param>
        public AdvertiserAvatarGet AdvertiserAvatarGet(long accountId)
        {
            // The thunk boxes the long account id into an object; Run is handed the Func, not the
            // value, and reads the id through it.
            Func<object> func = () => accountId;
            // The converter casts the raw response to AdvertiserAvatarGetRsp and builds the
            // returned AdvertiserAvatarGet through AdapterAccountIdImage.ToModel.
            return Run<object, AdvertiserAvatarGet>(AdvertiserAvatarGet, func, (data) => new AdapterAccountIdImage((AdvertiserAvatarGetRsp)data).ToModel());
        }
        /// <summary>
        /// 素材-文件/图片/广告计划-获得
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="ids">图片ID列表上限100</param>
        /// <param name="signatures">图片的MD5列表上限100</param>
        public ImageInfo[] FileImageAdGet(long accountId, string ids = null, string signatures = null)
        {
            // Each argument gets its own thunk so Run receives account id, ids and signatures as
            // three separate values; ids and signatures stay null when the caller omits them.
            Func<object> func1 = () => accountId;
            Func<object> func2 = () => ids;
            Func<object> func3 = () => signatures;
            return Run<object, object, object, ImageInfo[]>(FileImageAdGet, func1, func2, func3, (data) =>
            {
                // A null response or a null list makes the method return null, not an empty array,
                // so callers must handle null separately from zero images.
                FileImageGetRsp rsp = (FileImageGetRsp)data;
                if (rsp == null || rsp.list == null) return null;
                // The list is pre-sized to the response count; for example three returned images
                // give capacity 3 and a three-element result.
                List<ImageInfo> list = new List<ImageInfo>(rsp.list.Count);
                // ToolsService.ImageInfo is written out in full because the short ImageInfo alias
                // names the model type; each API item becomes one model item, order kept.
                foreach (QuaveNor.Toutiao.Api.ToolsService.ImageInfo item in rsp.list) list.Add(new AdapterImage(item).ToModel());
                // Converting to an array matches the ImageInfo[] return type; an empty but
                // non-null response list gives an empty array.
                return list.ToArray();
            });
        }

        /// <summary>
        /// 素材-文件/图片/广告主-获得
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="ids">图片ID列表上限100</param>
        /// <param name="signatures">图片的MD5列表上限100</param>
        public ImageInfo[] FileImageAdvertiserGet(long accountId, string ids = null, string signatures = null)
        {
            // Same three thunks as FileImageAdGet, so both image getters take identical inputs.
            Func<object> func1 = () => accountId;
            Func<object> func2 = () => ids;
            Func<object> func3 = () => signatures;
            // Unlike FileImageAdGet, the raw result is treated as one ToolsService.ImageInfo, not
            // a list response: non-null data becomes a one-element array and null data yields
            // null. Example: one image returned gives ImageInfo[1]; nothing returned gives null,
            // never an empty array.
            return Run<object, object, object, ImageInfo[]>(FileImageAdvertiserGet, func1, func2, func3, (data) => data == null ? null : new List<ImageInfo> { new AdapterImage((QuaveNor.Toutiao.Api.ToolsService.ImageInfo)data).ToModel() }.ToArray());
        }

        /// <summary>
        /// 素材-文件/视频/广告计划-获得
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="ids">视频的视频 ID 列表</param>
        /// <param name="signatures">视频wz_md5，此参数已经废弃</param>
        public VideoInfo[] FileVideoAdGet(long accountId, string ids = null, string signatures = null)
        {
            // The signatures argument is still sent through its thunk even though only ids and
            // account id carry the query described above.
            Func<object> func1 = () => accountId;
            Func<object> func2 = () => ids;
            Func<object> func3 = () => signatures;
            return Run<object, object, object, VideoInfo[]>(FileVideoAdGet, func1, func2, func3, (data) =>
            {
                // A null response or null list returns null to the caller, the same convention as
                // the image list getter.
                FileVideoGetRsp rsp = (FileVideoGetRsp)data;
                if (rsp == null || rsp.list == null) return null;
                // Capacity comes from the response count; two videos yield a two-element array
                // after mapping.
                List<VideoInfo> list = new List<VideoInfo>(rsp.list.Count);
                // The nested ToolsService.VideoInfo is named in full to avoid the VideoInfo alias;
                // AdapterVideo turns each API item into the model VideoInfo.
                foreach (QuaveNor.Toutiao.Api.ToolsService.VideoInfo item in rsp.list) list.Add(new AdapterVideo(item).ToModel());
                return list.ToArray();
            });
        }
        /// <summary>
        /// 素材-视频-获得
        /// </summary>
        /// <param name="accountId">账户Id</param>
        public ToolsVideoGetInfo[] ToolsVideoGet(long accountId)
        {
            // Only the account id is sent, through a single thunk.
            Func<object> func1 = () => accountId;
            // The raw result is one ToolsVideoGetRsp; non-null data becomes a one-element array
            // via AdapterToolsVideo, null data becomes null.
            return Run<object, ToolsVideoGetInfo[]>(ToolsVideoGet, func1, (data) => data == null ? null : new List<ToolsVideoGetInfo> { new AdapterToolsVideo((ToolsVideoGetRsp)data).ToModel() }.ToArray());
        }
        /// <summary>
        /// 素材-文件/图片/广告计划-绑定账户
        /// </summary>
        /// <param name="accountId">账户Id（v1.0）(v1.1)</param>
        /// <param name="ImageId">图片ID（v1.0）(v1.1)</param>
        /// <param name="MaterialId">创意ID（v1.1）</param>
        public FileMaterial FileImageAdCopy(long accountId, long ImageId, long MaterialId = 0)
        {
            // All three values travel as one anonymous object whose property names are exactly
            // accountId, ImageId and MaterialId; MaterialId is 0 when the caller omits it.
            Func<object> func =()=>new { accountId, ImageId, MaterialId };
            // The response is cast to FileMaterialRsp and passed through AdapterMaterialBind; the
            // same converter serves all four copy methods in this file.
            return Run<object, FileMaterial>(FileImageAdCopy, func, (data) => new AdapterMaterialBind((FileMaterialRsp)data).ToModel());
        }
        /// <summary>
        /// 素材-文件/视频/广告计划-绑定账户
        /// </summary>
        /// <param name="accountId">账户Id（v1.0）(v1.1)</param>
        /// <param name="VideoId">视频ID（v1.0）(v1.1)</param>
        /// <param name="MaterialId">创意ID（v1.1）</param>
        public FileMaterial FileVideoAdCopy(long accountId, string VideoId, long MaterialId = 0)
        {
            // VideoId is a string here while ImageId in the image copy is a long, so the anonymous
            // object carries a string property in that slot.
            Func<object> func = () => new { accountId, VideoId, MaterialId };
            // Shares the FileMaterialRsp cast and AdapterMaterialBind conversion with the image
            // copy, so both return the same FileMaterial shape.
            return Run<object, FileMaterial>(FileVideoAdCopy, func, (data) => new AdapterMaterialBind((FileMaterialRsp)data).ToModel());
        }
        #endregion

        #region 备用
        /// <summary>
        /// 文件/图片/广告主/创意-绑定账户
        /// </summary>
        /// <param name="accountId">账户Id（v1.0）(v1.1)</param>
        /// <param name="ImageId">图片ID（v1.0）(v1.1)</param>
        /// <param name="MaterialId">创意ID（v1.1）</param>
        public FileMaterial FileImageAdvertiserCopy(long accountId, long ImageId, long MaterialId = 0)
        {
            // Same anonymous-object packing as FileImageAdCopy; only the method group handed to
            // Run differs.
            Func<object> func = () => new { accountId, ImageId, MaterialId };
            // Converter identical to the other copy methods: cast to FileMaterialRsp, then
            // AdapterMaterialBind.ToModel.
            return Run<object, FileMaterial>(FileImageAdvertiserCopy, func, (data) => new AdapterMaterialBind((FileMaterialRsp)data).ToModel());
        }
        /// <summary>
        /// 文件/视频/广告主/创意-绑定账户
        /// </summary>
        /// <param name="accountId">账户Id（v1.0）(v1.1)</param>
        /// <param name="VideoId">视频ID（v1.0）(v1.1)</param>
        /// <param name="MaterialId">创意ID（v1.1）</param>
        public FileMaterial FileVideoAdvertiserCopy(long accountId, string VideoId, long MaterialId = 0)
        {
            // Packs the string VideoId with the account and creative ids, matching
            // FileVideoAdCopy's shape.
            Func<object> func = () => new { accountId, VideoId, MaterialId };
            // Same bind converter, so callers of either advertiser copy get a FileMaterial back.
            return Run<object, FileMaterial>(FileVideoAdvertiserCopy, func, (data) => new AdapterMaterialBind((FileMaterialRsp)data).ToModel());
        }
        /// <summary>
        /// 素材-视频修改
        /// </summary>
        public ReturnArray<FileVideoUpdate> FileVideoUpdate(Auth auth, ulong[] ids, string material_name)
        {
            // Ids and material_name are packed into one anonymous object; an omitted material_name
            // travels as null inside it.
            Func<object> func = () => new { ids, material_name };
            // Validate receives the anonymous object typed as object, with no cast, unlike the
            // array overload above.
            Action<object> action = (data) => Validate(data);
            // Run gets the packed data and the validator but no converter lambda; the generic
            // result type is ReturnArray of FileVideoUpdate.
            return Run<object, ReturnArray<FileVideoUpdate>>(FileVideoUpdate, func, action);
        }
        #endregion
        #region 备用接口
        /// <summary>
        /// 文件/图片/广告主-删除
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">创意素材组ID列表</param>
        public ReturnArray<DeleteStringIdReturnItem> FileImageAdvertiserDelete(Auth auth, string[] edits = null)
        {
            // No service lambda here: the FileImageAdvertiserDelete method group goes to Run
            // directly together with the ids and the validator.
            Action<object> action = (data) => Validate((string[])data);
            // Ids are plain strings and results come back as DeleteStringIdReturnItem entries, the
            // same shape as FileMaterialDelete.
            return Run<string[], ReturnArray<DeleteStringIdReturnItem>>(FileImageAdvertiserDelete, edits, action);
        }
        /// <summary>
        /// 文件/视频-删除(v1.0)
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">创意视频-删除</param>
        public ReturnArray<DeleteStringIdReturnItem> FileVideoDelete(Auth auth, string[] edits = null)
        {
            // Same cast-to-string[] validator as the other delete methods.
            Action<object> action = (data) => Validate((string[])data);
            // Passes the FileVideoDelete method group, the edits and the validator to Run;
            // deletion results are string-id items.
            return Run<string[], ReturnArray<DeleteStringIdReturnItem>>(FileVideoDelete, edits, action);
        }
        #endregion

        #region 工具API
        /// <summary>
        /// （新）-受众预估（v1.1）
        /// </summary>
        /// <remarks>受众预估</remarks>
        public ToolsEstimateAudienceInfo[] ToolsEstimateAudience()
        {
            // No inputs are passed; a non-null ToolsEstimateAudienceRsp becomes a one-element
            // array through AdapterToolsEstimateAudience, and null data returns null.
            return Run<ToolsEstimateAudienceInfo[]>(ToolsEstimateAudience, (data) => data == null ? null : new List<ToolsEstimateAudienceInfo> { new AdapterToolsEstimateAudience((ToolsEstimateAudienceRsp)data).ToModel() }.ToArray());
        }
        /// <summary>
        /// （新）-日志查询（v1.0）
        /// </summary>
        /// <remarks>日志查询</remarks>
        public Log[] ToolsLogSearch()
        {
            // The converter body decides the result from the whole log response.
            return Run<Log[]>(ToolsLogSearch, (data) =>
            {
                ToolsLogSearchRsp rsp = (ToolsLogSearchRsp)data;
                // Returns null when either the response or its logs collection is null.
                if (rsp == null || rsp.logs == null) return null;
                // AdapterLogSearch converts the whole response first, then the model's Logs
                // collection is copied into the returned array.
                return new AdapterLogSearch(rsp).ToModel().Logs.ToArray();
            });
        }
        /// <summary>
        /// （新）-地域获取（v1.3）
        /// </summary>
        /// <remarks>地域获取接口</remarks>
        public ToolsRegionGetItem[] ToolsRegionGet()
        {
            // Same null-then-adapt pattern as the log search, keyed on list instead of logs.
            return Run<ToolsRegionGetItem[]>(ToolsRegionGet, (data) =>
            {
                ToolsRegionGetRsp rsp = (ToolsRegionGetRsp)data;
                if (rsp == null || rsp.list == null) return null;
                // AdapterRegion maps the whole response and its model list is copied into
                // ToolsRegionGetItem[].
                return new AdapterRegion(rsp).ToModel().list.ToArray();
            });
        }
        /// <summary>
        /// （新）-商品列表查询（v1.0）
        /// </summary>
        /// <remarks>商品列表查询</remarks>
        public ToolsAdvertiserGoodsListItem[] ToolsAdvertiserGoodsList()
        {
            // Goods are mapped item by item rather than through one whole-response adapter.
            return Run<ToolsAdvertiserGoodsListItem[]>(ToolsAdvertiserGoodsList, (data) =>
            {
                ToolsAdvertiserGoodsListRsp rsp = (ToolsAdvertiserGoodsListRsp)data;
                if (rsp == null || rsp.list == null) return null;
                // Count() with parentheses is the LINQ extension imported from System.Linq, so it
                // works for any enumerable list; it only sizes the buffer.
                List<ToolsAdvertiserGoodsListItem> list = new List<ToolsAdvertiserGoodsListItem>(rsp.list.Count());
                // The ToolsService goods item is named in full because the short
                // ToolsAdvertiserGoodsListItem alias points to the QuaveNor.Model type that is
                // returned.
                foreach (QuaveNor.Toutiao.Api.ToolsService.ToolsAdvertiserGoodsListItem item in rsp.list) list.Add(new AdapterAdvertiserGoodsList(item).ToModel());
                return list.ToArray();
            });
        }
        /// <summary>
        /// （新）-行业获取（v1.3）
        /// </summary>
        /// <remarks>行业获取</remarks>
        public ToolsAdIndustryGetItem[] ToolsAdIndustryGet()
        {
            // Same shape as the region getter: cast, null-check, adapt the whole response, copy
            // its list.
            return Run<ToolsAdIndustryGetItem[]>(ToolsAdIndustryGet, (data) =>
            {
                ToolsAdIndustryGetRsp rsp = (ToolsAdIndustryGetRsp)data;
                if (rsp == null || rsp.list == null) return null;
                // AdapterIndustry converts the response; the model list becomes the returned
                // array.
                return new AdapterIndustry(rsp).ToModel().list.ToArray();
            });
        }
        /// <summary>
        /// （新）-分包信息查询（v1.0）
        /// </summary>
        /// <remarks>分包信息接口。该API用于主包账户查询自己以及自己子账户的分包信息。除分包信息外，其他账户（不是该主包账户，也不是该主包账户的直接子账户）均查询不到</remarks>
        public DownloadItem[] ToolsAdvertiserPackageGet()
        {
            // The converter casts to ToolsAdvertiserPackageGetRsp and its Adapter produces the
            // DownloadItem[] directly, with no separate null branch here.
            return Run<DownloadItem[]>(ToolsAdvertiserPackageGet, (data) => ((ToolsAdvertiserPackageGetRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-包搜索（v1.0）
        /// </summary>
        /// <remarks>包搜索</remarks>
        public ToolsAppSearchRsp[] ToolsAppSearch()
        {
            // The raw result is a List of the ToolsService search type, spelled out because
            // ToolsAppSearchRsp is aliased to the QuaveNor.Model type this method returns.
            return Run<ToolsAppSearchRsp[]>(ToolsAppSearch, (data) => ((List<QuaveNor.Toutiao.Api.ToolsService.ToolsAppSearchRsp>)data).Adapter());
        }
        /// <summary>
        /// （新）-分包获取（v1.0）
        /// </summary>
        /// <remarks>分包获取</remarks>
        public PackageItem[] ToolsProceduralPackageGet()
        {
            // Casts to ToolsProceduralPackageGetRsp and adapts it into PackageItem[].
            return Run<PackageItem[]>(ToolsProceduralPackageGet, (data) => ((ToolsProceduralPackageGetRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-账号搜索（v1.0）
        /// </summary>
        /// <remarks>账号搜索</remarks>
        public ToolsIesAccountSearchItem[] ToolsIesAccountSearch()
        {
            // As with app search, the ToolsService item type is fully qualified to keep it apart
            // from the aliased model type in the return.
            return Run<ToolsIesAccountSearchItem[]>(ToolsIesAccountSearch, (data) => ((List<QuaveNor.Toutiao.Api.ToolsService.ToolsIesAccountSearchItem>)data).Adapter());
        }
        /// <summary>
        /// （新）-卡片获取（v1.0）
        /// </summary>
        /// <remarks>卡片获取</remarks>
        public ToolsPromotionCard ToolsPromotionCard()
        {
            // The method and its return type share the name ToolsPromotionCard; the converter
            // adapts a ToolsPromotionCardRsp into it.
            return Run<ToolsPromotionCard>(ToolsPromotionCard, (data) => ((ToolsPromotionCardRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-用户兴趣关键词推荐（v1.0）
        /// </summary>
        /// <remarks>用户兴趣关键词推荐</remarks>
        public List<string> ToolsUserInterestKeywordsRecommend()
        {
            // The converter is stored in a typed Func before being passed; it casts the raw result
            // to List of string and adapts it to the returned list.
            Func<object, object> func = (data) => ((List<string>)data).Adapter();
            return Run<List<string>>(ToolsUserInterestKeywordsRecommend, func);
        }
        /// <summary>
        /// （新）-获取指定人群包信息（v1.0）
        /// </summary>
        /// <remarks>获取指定人群包信息</remarks>
        public AudiencePInfo[] ToolsAudiencePackageGet()
        {
            // Casts to AudiencePackageGetRsp; the adapter yields an array of AudiencePInfo.
            return Run<AudiencePInfo[]>(ToolsAudiencePackageGet, (data) => ((AudiencePackageGetRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-通过名称进行查询（v1.0）
        /// </summary>
        /// <remarks>通过名称进行查询</remarks>
        public AudiencePInfo ToolsAudiencePackageMy()
        {
            // AudiencePackageCurrencyRsp is shared with ToolsAudiencePackageMyGetFive below; both
            // return a single AudiencePInfo.
            return Run<AudiencePInfo>(ToolsAudiencePackageMy, (data) => ((AudiencePackageCurrencyRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-选择最新五个创建的人群包进行查询（v1.0）
        /// </summary>
        /// <remarks>选择最新五个创建的人群包进行查询</remarks>
        public AudiencePInfo ToolsAudiencePackageMyGetFive()
        {
            // Same response type and converter as the by-name query; only the method group passed
            // to Run differs.
            return Run<AudiencePInfo>(ToolsAudiencePackageMyGetFive, (data) => ((AudiencePackageCurrencyRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-选择典型创意文案（v1.0）
        /// </summary>
        /// <remarks>选择典型创意文案</remarks>
        public ToolsCreativeWordInfo[] ToolsCreativeWordSelect()
        {
            // Selection returns an array of ToolsCreativeWordInfo from ToolsCreativeWordSelectRsp.
            return Run<ToolsCreativeWordInfo[]>(ToolsCreativeWordSelect, (data) => ((ToolsCreativeWordSelectRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-创建典型创意文案（v1.0）
        /// </summary>
        /// <remarks>创建典型创意文案</remarks>
        public ToolsCreativeWordInfo ToolsCreativeWordCreate()
        {
            // Creation returns a single ToolsCreativeWordInfo adapted from
            // ToolsCreativeWordCurrencyRsp.
            return Run<ToolsCreativeWordInfo>(ToolsCreativeWordCreate, (data) => ((ToolsCreativeWordCurrencyRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-刷新次日留存人群包创建关系（v1.0）
        /// </summary>
        /// <remarks>刷新次日留存人群包创建关系</remarks>
        public CustomAudience[] DmpDataCustomAudiencePreserver()
        {
            // DmpDataCustomAudienceRsp is shared with the 7-day lookalike refresh below; both
            // adapt into CustomAudience[].
            return Run<CustomAudience[]>(DmpDataCustomAudiencePreserver, (data) => ((DmpDataCustomAudienceRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-刷新 7 日直播间留存 lookalike 类型人群包创建关系（v1.0）
        /// </summary>
        /// <remarks>刷新 7 日直播间留存 lookalike 类型人群包创建关系</remarks>
        public CustomAudience[] DmpDataCustomAudienceLiveSeven()
        {
            // Same converter as the next-day refresh; the response shape is identical.
            return Run<CustomAudience[]>(DmpDataCustomAudienceLiveSeven, (data) => ((DmpDataCustomAudienceRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-删除自定义人群包（v1.0）
        /// </summary>
        /// <remarks>删除自定义人群包</remarks>
        public void DmpDataCustomAudienceDelete()
        {
            // Deletion returns nothing, so Run receives EmptyAction as the action instead of a
            // converter.
            Action<object> action = EmptyAction;
            // The non-generic Run overload is used with Emptyfunc as the function argument,
            // matching the void return.
            Run(DmpDataCustomAudienceDelete, Emptyfunc, action);
        }
        /// <summary>
        /// （新）-通过推荐位生成lookalike（v1.0）
        /// </summary>
        /// <remarks>通过推荐位生成lookalik</remarks>
        public DmpDataCustomAudienceDelete DmpDataCustomAudienceLookalike()
        {
            // The return type is named DmpDataCustomAudienceDelete even though the response
            // converted here is DmpDataCustomAudienceLookalikeRsp.
            return Run<DmpDataCustomAudienceDelete>(DmpDataCustomAudienceLookalike, (data) => ((DmpDataCustomAudienceLookalikeRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-计算行为类型的定向包中用户数（一次计算一个行为场景下的其中一个合并后的行为词）（v1.0）
        /// </summary>
        /// <remarks>计算行为类型的定向包中用户数</remarks>
        public DmpDataCustomAudienceDelete DmpDataCustomAudienceCalc()
        {
            // Calc adapts a DmpDataCustomAudienceCalcRsp into the same DmpDataCustomAudienceDelete
            // model used by lookalike and rule.
            return Run<DmpDataCustomAudienceDelete>(DmpDataCustomAudienceCalc, (data) => ((DmpDataCustomAudienceCalcRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-自定义规则生成定向包（v1.0）
        /// </summary>
        /// <remarks>定义规则生成定向包</remarks>
        public DmpDataCustomAudienceDelete DmpDataCustomAudienceRule()
        {
            // Third method sharing the DmpDataCustomAudienceDelete return type, here from a
            // DmpDataCustomAudienceRuleRsp.
            return Run<DmpDataCustomAudienceDelete>(DmpDataCustomAudienceRule, (data) => ((DmpDataCustomAudienceRuleRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-DMP 数据源文件上传（v1.1）
        /// </summary>
        /// <remarks>DMP 数据源文件上传</remarks>
        public DmpDataSourceFileUploadInfo DmpDataSourceFileUpload()
        {
            // DmpDataSourceFileUploadRsp is shared with the direct-upload method below; both yield
            // DmpDataSourceFileUploadInfo.
            return Run<DmpDataSourceFileUploadInfo>(DmpDataSourceFileUpload, (data) => ((DmpDataSourceFileUploadRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-DMP 数据源文件直接上传（v1.2）
        /// </summary>
        /// <remarks>DMP 数据源文件直接上传</remarks>
        public DmpDataSourceFileUploadInfo DmpDataSourceFileImmediateUpload()
        {
            // Same response type and converter as the regular upload.
            return Run<DmpDataSourceFileUploadInfo>(DmpDataSourceFileImmediateUpload, (data) => ((DmpDataSourceFileUploadRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-DMP 数据源创建（v1.0）
        /// </summary>
        /// <remarks>DMP 数据源创建</remarks>
        public DmpDataSourceCreateInfo DmpDataSourceCreate()
        {
            // Adapts DmpDataSourceCreateRsp into DmpDataSourceCreateInfo.
            return Run<DmpDataSourceCreateInfo>(DmpDataSourceCreate, (data) => ((DmpDataSourceCreateRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-DMP 数据源删除（v1.0）
        /// </summary>
        /// <remarks>DMP 数据源删除</remarks>
        public void DmpDataSourceDelete()
        {
            // Like the audience delete, a void method paired with EmptyAction.
            Action<object> action = EmptyAction;
            // Emptyfunc fills the function slot because no input or converter is needed.
            Run(DmpDataSourceDelete, Emptyfunc, action);
        }
        /// <summary>
        /// （新）-DMP 数据源读取（v1.0）
        /// </summary>
        /// <remarks>DMP 数据源读取</remarks>
        public DmpDataSourceReadItem[] DmpDataSourceRead()
        {
            // Adapts DmpDataSourceReadRsp into an array of read items.
            return Run<DmpDataSourceReadItem[]>(DmpDataSourceRead, (data) => ((DmpDataSourceReadRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-行为兴趣-行为类目查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取行为类目数据</remarks>
        public ToolsInterestActionCategory[] ToolsInterestActionCategory()
        {
            // This overload converts the raw list with the general Adapter, while the scene
            // overload below chooses between Adapter1 and Adapter2.
            return Run<ToolsInterestActionCategory[]>(() => ToolsInterestActionCategory(), (data) => ((List<ToolsInterestActionCategoryRsp>)data).Adapter());
        }
        /// <summary>
        /// （新）-行为兴趣-行为类目查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取行为类目数据</remarks>
        public ToolsInterestActionCategory[] ToolsInterestActionCategory(Auth auth, EActionScene action_scene)
        {
            // func1 switches on the captured action_scene, not on data, to pick the adapter for
            // the category list.
            Func<object, object> func1 = (data) =>
            {
                switch (action_scene)
                {
                    // PAGE_SUBCATEGORY_TOGETHER maps the list through Adapter1.
                    case EActionScene.PAGE_SUBCATEGORY_TOGETHER: return ((List<ToolsInterestActionCategoryRsp>)data).Adapter1();
                    // ACTIVE_TIME_INTEREST_CATEGORY maps the list through Adapter2.
                    case EActionScene.ACTIVE_TIME_INTEREST_CATEGORY: return ((List<ToolsInterestActionCategoryRsp>)data).Adapter2();
                    // Any other scene value makes the converter return null.
                    default: return null;
                }
            };
            // func2 switches on the captured action_scene rather than its parameter, so the string
            // follows the scene given to this method; the interpolated strings have no holes and
            // act as literals.
            Func<EActionScene, string> func2 = (data) =>
            {
                switch (action_scene)
                {
                    case EActionScene.PAGE_SUBCATEGORY_TOGETHER: return $"PAGE_SUBCATEGORY_TOGETHER";
                    case EActionScene.ACTIVE_TIME_INTEREST_CATEGORY : return $"ACTIVE_TIME_INTEREST_CATEGORY";
                    // Scenes other than the two listed give a null name.
                    default: return null;
                }
            };
            // Run receives the scene value and both lambdas, one for the response and one for the
            // scene's string form.
            return Run<ToolsInterestActionCategory[], EActionScene>(ToolsInterestActionCategory, action_scene, func1, func2);
        }
        /// <summary>
        /// （新）-行为兴趣-兴趣关键词查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取所有定向类型的兴趣分类对应的兴趣关键词</remarks>
        public Keywrod[] ToolsInterestActionInterestKeyword()
        {
            // This overload uses the general Adapter on ToolsInterestActionInterestKeywordRsp; the
            // scene overload below uses Adapter1 or Adapter2.
            return Run<Keywrod[]>(() => ToolsInterestActionInterestKeyword(), (data) => ((ToolsInterestActionInterestKeywordRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-行为兴趣-兴趣关键词查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取所有定向类型的兴趣分类对应的兴趣关键词</remarks>
        public Keywrod[] ToolsInterestActionInterestKeyword(Auth auth,string ad_audience_industry_id, EActionScene action_scene, int display_num = 0, string recommended_crowds_behavior_cat_ids = null)
        {
            // Same scene-to-adapter mapping as the category query, applied to the interest keyword
            // response.
            Func<object, object> func1 = (data) =>
            {
                switch (action_scene)
                {
                    case EActionScene.PAGE_SUBCATEGORY_TOGETHER: return ((ToolsInterestActionInterestKeywordRsp)data).Adapter1();
                    case EActionScene.ACTIVE_TIME_INTEREST_CATEGORY: return ((ToolsInterestActionInterestKeywordRsp)data).Adapter2();
                    // Unlisted scenes give a null converter result.
                    default: return null;
                }
            };
            // Produces the scene's name, e.g. ACTIVE_TIME_INTEREST_CATEGORY gives that exact text;
            // other scenes give null.
            Func<EActionScene, string> func2 = (data) =>
            {
                switch (action_scene)
                {
                    case EActionScene.PAGE_SUBCATEGORY_TOGETHER: return $"PAGE_SUBCATEGORY_TOGETHER";
                    case EActionScene.ACTIVE_TIME_INTEREST_CATEGORY: return $"ACTIVE_TIME_INTEREST_CATEGORY";
                    default: return null;
                }
            };
            // The five-type-argument Run carries industry id, scene, display_num (0 when omitted)
            // and recommended_crowds_behavior_cat_ids (null when omitted) alongside both lambdas.
            return Run<Keywrod[], string, EActionScene, int, string>(ToolsInterestActionInterestKeyword, ad_audience_industry_id, action_scene, display_num, recommended_crowds_behavior_cat_ids, func1, func2);
        }
        /// <summary>
        /// （新）-行为兴趣-行为关键词查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取所有定向类型的行为分类对应的行为关键词</remarks>
        public Keywrod[] ToolsInterestActionActionKeyword()
        {
            // General Adapter on ToolsInterestActionActionKeywordRsp for the parameterless form.
            return Run<Keywrod[]>(() => ToolsInterestActionActionKeyword(), (data) => ((ToolsInterestActionActionKeywordRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-行为兴趣-行为关键词查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取所有定向类型的行为分类对应的行为关键词</remarks>
        public Keywrod[] ToolsInterestActionActionKeyword(Auth auth, string ad_audience_industry_id, EActionScene action_scene, int display_num = 0, string recommended_crowds_behavior_cat_ids = null)
        {
            // Mirrors the interest keyword overload but casts to
            // ToolsInterestActionActionKeywordRsp before choosing Adapter1 or Adapter2.
            Func<object, object> func1 = (data) =>
            {
                switch (action_scene)
                {
                    case EActionScene.PAGE_SUBCATEGORY_TOGETHER: return ((ToolsInterestActionActionKeywordRsp)data).Adapter1();
                    case EActionScene.ACTIVE_TIME_INTEREST_CATEGORY: return ((ToolsInterestActionActionKeywordRsp)data).Adapter2();
                    // Other scenes return null.
                    default: return null;
                }
            };
            // Scene name derivation identical to the interest keyword overload.
            Func<EActionScene, string> func2 = (data) =>
            {
                switch (action_scene)
                {
                    case EActionScene.PAGE_SUBCATEGORY_TOGETHER: return $"PAGE_SUBCATEGORY_TOGETHER";
                    case EActionScene.ACTIVE_TIME_INTEREST_CATEGORY: return $"ACTIVE_TIME_INTEREST_CATEGORY";
                    default: return null;
                }
            };
            // Argument order matches the interest keyword call: industry id, scene, display_num,
            // category ids, then the two lambdas.
            return Run<Keywrod[], string, EActionScene, int, string>(ToolsInterestActionActionKeyword, ad_audience_industry_id, action_scene, display_num, recommended_crowds_behavior_cat_ids, func1, func2);
        }
        /// <summary>
        /// （新）-行为兴趣-类目词ID转名称（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取类目ID转类目名称，支持兴趣类目、行为类目和行业词ID转换</remarks>
        public ToolsInterestActionId2wordInfo[] ToolsInterestActionId2word()
        {
            // General Adapter on ToolsInterestActionId2wordRsp for the parameterless form.
            return Run<ToolsInterestActionId2wordInfo[]>(() => ToolsInterestActionId2word(), (data) => ((ToolsInterestActionId2wordRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-行为兴趣-类目词ID转名称（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取类目ID转类目名称，支持兴趣类目、行为类目和行业词ID转换</remarks>
        public ToolsInterestActionId2wordInfo[] ToolsInterestActionId2word(Auth auth, EActionScene action_scene)
        {
            // Picks Adapter1 or Adapter2 on the id-to-word response by the captured scene.
            Func<object, object> func1 = (data) =>
            {
                switch (action_scene)
                {
                    case EActionScene.PAGE_SUBCATEGORY_TOGETHER: return ((ToolsInterestActionId2wordRsp)data).Adapter1();
                    case EActionScene.ACTIVE_TIME_INTEREST_CATEGORY: return ((ToolsInterestActionId2wordRsp)data).Adapter2();
                    // Other scenes give null.
                    default: return null;
                }
            };
            // Same scene-to-name switch as the other scene overloads.
            Func<EActionScene, string> func2 = (data) =>
            {
                switch (action_scene)
                {
                    case EActionScene.PAGE_SUBCATEGORY_TOGETHER: return $"PAGE_SUBCATEGORY_TOGETHER";
                    case EActionScene.ACTIVE_TIME_INTEREST_CATEGORY: return $"ACTIVE_TIME_INTEREST_CATEGORY";
                    default: return null;
                }
            };
            // Only the scene and the two lambdas reach Run here.
            return Run<ToolsInterestActionId2wordInfo[], EActionScene>(ToolsInterestActionId2word, action_scene, func1, func2);
        }
        /// <summary>
        /// （新）-行为兴趣-行为关键词推荐（v1.1）
        /// </summary>
        /// <remarks>本 API 可以兴趣行为关键词推荐，搜索词支持关键词和链接两种格式</remarks>
        public Keywrod[] ToolsInterestActionKeywordSuggest()
        {
            // General Adapter on ToolsInterestActionKeywordSuggestRsp.
            return Run<Keywrod[]>(() => ToolsInterestActionKeywordSuggest(), (data) => ((ToolsInterestActionKeywordSuggestRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-行为兴趣-行为关键词推荐（v1.1）
        /// </summary>
        /// <remarks>本 API 可以兴趣行为关键词推荐，搜索词支持关键词和链接两种格式</remarks>
        public Keywrod[] ToolsInterestActionKeywordSuggest(Auth auth, string ad_audience_industry_id, EActionScene action_scene, 
            string search_text)
        {
            // No scene switch: whatever the scene, the response goes through the plain Adapter;
            // the scene still reaches Run with industry id and search_text.
            return Run<Keywrod[], string, EActionScene, string>(ToolsInterestActionKeywordSuggest, ad_audience_industry_id, action_scene, search_text, (data) => ((ToolsInterestActionKeywordSuggestRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-作者兴趣标签选择（v1.1）
        /// </summary>
        /// <remarks>本 API 用于作者兴趣标签选择，可以获取到作者兴趣标签信息</remarks>
        public InterestTagsInfo[] ToolsInterestTagsSelect()
        {
            // General Adapter on ToolsInterestTagsSelectRsp for the parameterless form.
            return Run<InterestTagsInfo[]>(() => ToolsInterestTagsSelect(), (data) => ((ToolsInterestTagsSelectRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-作者兴趣标签选择（v1.1）
        /// </summary>
        /// <remarks>本 API 可以获取作者兴趣对应的推荐标签</remarks>
        public InterestTagsInfo[] ToolsInterestTagsSelect(Auth auth, InterestTagsWord[] box_words = null, string[] tags = null)
        {
            // Throws a plain Exception before any request when both inputs are null or empty; for
            // example an empty box_words array with null tags throws, while one non-empty input
            // passes.
            if ((box_words == null || box_words.Length == 0) && (tags == null || tags.Length == 0)) throw new Exception("box_words 和 tags 不能同时为空");
            Func<object, object> func = (data) => ((ToolsInterestTagsSelectRsp)data).Adapter();
            // func1 and func2 serialize the captured box_words and tags with JsonHelper.ToJson and
            // ignore their own argument; both share the Func of InterestTagsWord to string type.
            Func<InterestTagsWord, string> func1 = (data) => JsonHelper.ToJson(box_words);
            Func<InterestTagsWord, string> func2 = (data) => JsonHelper.ToJson(tags);
            // Run gets both arrays, the response converter and the two serializers in that order.
            return Run<InterestTagsInfo[], InterestTagsWord[], string[]>(ToolsInterestTagsSelect, box_words, tags, func, func1, func2);
        }
        /// <summary>
        /// (新)-作者兴趣标签转词（v1.1）
        /// </summary>
        /// <remarks>本 API 可以将作者兴趣标签ID、作者兴趣分类、父作者兴趣标签ID转化为中文词组</remarks>
        public ToolsInterestTagsid2WordInfo ToolsInterestTagsId2word()
        {
            // General Adapter on ToolsInterestTagsId2wordRsp.
            return Run<ToolsInterestTagsid2WordInfo>(() => ToolsInterestTagsId2word(), (data) => ((ToolsInterestTagsId2wordRsp)data).Adapter());
        }
        /// <summary>
        /// (新)-作者兴趣标签转词（v1.1）
        /// </summary>
        /// <remarks>本 API 可以将作者兴趣标签ID、作者兴趣分类、父作者兴趣标签ID转化为中文词组</remarks>
        public ToolsInterestTagsid2WordInfo ToolsInterestTagsId2word(Auth auth, long? interest_tag_ids = null, string interest_categories = null)
        {
            // Throws when interest_tag_ids is null or not positive and interest_categories is null
            // or empty; e.g. ids 0 with categories "" throws, ids 5 with no categories passes. A
            // null id fails the first test, so the lifted comparison is never relied on.
            if ((interest_tag_ids == null || interest_tag_ids <= 0) && string.IsNullOrEmpty(interest_categories)) throw new Exception("interest_tag_ids 和 interest_categories 不能同时为空");
            Func<object, object> func = (data) => ((ToolsInterestTagsId2wordRsp)data).Adapter();
            // The nullable id and the categories string go to Run with the converter.
            return Run<ToolsInterestTagsid2WordInfo, long?, string>(ToolsInterestTagsId2word, interest_tag_ids, interest_categories, func);
        }
        /// <summary>
        /// （新）-作者兴趣标签转换（v1.1）
        /// </summary>
        /// <remarks>本 API 可以将作者兴趣标签中文词，转换为作者兴趣标签ID、作者兴趣分类</remarks>
        public ToolsInterestTagsWord2idInfo ToolsInterestTagsWord2id()
        {
            // General Adapter on ToolsInterestTagsWord2idRsp.
            return Run<ToolsInterestTagsWord2idInfo>(() => ToolsInterestTagsWord2id(), (data) => ((ToolsInterestTagsWord2idRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-作者兴趣标签转换（v1.1）
        /// </summary>
        /// <remarks>本 API 可以将作者兴趣标签中文词，转换为作者兴趣标签ID、作者兴趣分类</remarks>
        public ToolsInterestTagsWord2idInfo ToolsInterestTagsWord2id(Auth auth, string[] words = null)
        {
            // A null or zero-length words array throws before anything is sent.
            if (words == null || words.Length == 0) throw new Exception("words 参数不能为空");
            Func<object, object> func = (data) => ((ToolsInterestTagsWord2idRsp)data).Adapter();
            // The words array and the converter are all Run needs here.
            return Run<ToolsInterestTagsWord2idInfo, string[]>(ToolsInterestTagsWord2id, words, func);
        }
        /// <summary>
        /// （新）-抖音号类目查询（v1.1）
        /// </summary>
        /// <remarks>本 API 可以按照分类查询抖音号，若Query=””，本接口可以返回抖音内所有账号类型，若指令带Query，本API可以实现账号类型模糊匹配搜索</remarks>
        public ToolsAwemeInfoSearchItem[] ToolsAwemeInfoSearch()
        {
            // General Adapter on ToolsAwemeInfoSearchRsp.
            return Run<ToolsAwemeInfoSearchItem[]>(() => ToolsAwemeInfoSearch(), (data) => ((ToolsAwemeInfoSearchRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-抖音号类目查询（v1.1）
        /// </summary>
        /// <remarks>本 API 可以按照分类查询抖音号，若Query=””，本接口可以返回抖音内所有账号类型，若指令带Query，本API可以实现账号类型模糊匹配搜索</remarks>
        public ToolsAwemeInfoSearchItem[] ToolsAwemeInfoSearch(Auth auth, long? category_ids = null, string query = null)
        {
            // No pre-check here, so both category_ids and query may be null.
            Func<object, object> func = (data) => ((ToolsAwemeInfoSearchRsp)data).Adapter();
            // Passes the nullable category id and query with the converter.
            return Run<ToolsAwemeInfoSearchItem[], long?, string>(ToolsAwemeInfoSearch, category_ids, query, func);
        }
        /// <summary>
        /// （新）-媒体多级分类查询（v1.1）
        /// </summary>
        /// <remarks>本 API 用于获取对应定向类型下的部分媒体多级分类取值</remarks>
        public Categories[] ToolsAwemeMultiLevelCategory()
        {
            // The raw result is cast to ToolsAwemeMultiLevelCategoryItem, an item type rather than
            // a Rsp type, before adapting.
            return Run<Categories[]>(() => ToolsAwemeMultiLevelCategory(), (data) => ((ToolsAwemeMultiLevelCategoryItem)data).Adapter());
        }
        /// <summary>
        /// （新）-媒体多级分类查询（v1.1）
        /// </summary>
        /// <remarks>本 API 用于获取对应定向类型下的部分媒体多级分类取值</remarks>
        public Categories[] ToolsAwemeMultiLevelCategory(Auth auth, EBehaviors is_behavior)
        {
            // Same converter as the parameterless form.
            Func<object, object> func = (data) => ((ToolsAwemeMultiLevelCategoryItem)data).Adapter();
            // func2 turns the captured is_behavior enum into its underlying integer text, e.g. a
            // member with value 1 becomes "1", unlike the scene methods that send names.
            Func<EBehaviors, string> func2 = (data) => ((int)is_behavior).ToString();
            // Run gets the enum, the converter and the integer-text lambda.
            return Run<Categories[], EBehaviors>(ToolsAwemeMultiLevelCategory, is_behavior, func, func2);
        }
        /// <summary>
        /// （新）--获取相似抖音号（搜索关键词找抖音号）（v1.1）
        /// </summary>
        /// <remarks>本 API 用于根据抖音号搜索相似账号</remarks>
        public Author[] ToolsAwemeSimilarAuthorSearch()
        {
            // ToolsAwemeSimilarAuthorSearchRsp is shared by all three similar-author searches and
            // their overloads.
            return Run<Author[]>(() => ToolsAwemeSimilarAuthorSearch(), (data) => ((ToolsAwemeSimilarAuthorSearchRsp)data).Adapter());
        }
        /// <summary>
        /// （新）--获取相似抖音号（搜索关键词找抖音号）（v1.1）
        /// </summary>
        /// <remarks>本 API 用于根据抖音号搜索相似账号</remarks>
        public Author[] ToolsAwemeSimilarAuthorSearch(Auth auth, EBehaviors is_behavior)
        {
            // Same cast-and-adapt converter as the parameterless form.
            Func<object, object> func = (data) => ((ToolsAwemeSimilarAuthorSearchRsp)data).Adapter();
            // Sends the enum's integer value as text, as in the multi-level category query.
            Func<EBehaviors, string> func2 = (data) => ((int)is_behavior).ToString();
            // The enum and both lambdas go to Run.
            return Run<Author[], EBehaviors>(ToolsAwemeSimilarAuthorSearch, is_behavior, func, func2);
        }
        /// <summary>
        /// （新）-获取相似抖音号（搜索图文服务找抖音号）（v1.1）
        /// </summary>
        /// <remarks>本 API 用于根据抖音号搜索相似账号</remarks>
        public Author[] ToolsAwemeSimilarAuthorSearch2()
        {
            // Second similar-author variant; same response type and converter.
            return Run<Author[]>(() => ToolsAwemeSimilarAuthorSearch2(), (data) => ((ToolsAwemeSimilarAuthorSearchRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-获取相似抖音号（搜索图文服务找抖音号）（v1.1）
        /// </summary>
        /// <remarks>本 API 用于根据抖音号搜索相似账号</remarks>
        public Author[] ToolsAwemeSimilarAuthorSearch2(Auth auth, EBehaviors is_behavior)
        {
            // Converter identical to the first variant.
            Func<object, object> func = (data) => ((ToolsAwemeSimilarAuthorSearchRsp)data).Adapter();
            // Integer-text form of is_behavior again.
            Func<EBehaviors, string> func2 = (data) => ((int)is_behavior).ToString();
            // Only the method group differs from the first variant's call.
            return Run<Author[], EBehaviors>(ToolsAwemeSimilarAuthorSearch2, is_behavior, func, func2);
        }
        /// <summary>
        /// （新）-获取相似抖音号（搜索服务行为找抖音号）（v1.1）
        /// </summary>
        /// <remarks>本 API 用于根据抖音号搜索相似账号</remarks>
        public Author[] ToolsAwemeSimilarAuthorSearch3()
        {
            // Third variant, sharing the response type.
            return Run<Author[]>(() => ToolsAwemeSimilarAuthorSearch3(), (data) => ((ToolsAwemeSimilarAuthorSearchRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-获取相似抖音号（搜索服务行为找抖音号）（v1.1）
        /// </summary>
        /// <remarks>本 API 用于根据抖音号搜索相似账号</remarks>
        public Author[] ToolsAwemeSimilarAuthorSearch3(Auth auth, EBehaviors is_behavior)
        {
            // Same converter once more.
            Func<object, object> func = (data) => ((ToolsAwemeSimilarAuthorSearchRsp)data).Adapter();
            // Enum to integer text, as in the other variants.
            Func<EBehaviors, string> func2 = (data) => ((int)is_behavior).ToString();
            // Differs from the other variants only in the method group passed.
            return Run<Author[], EBehaviors>(ToolsAwemeSimilarAuthorSearch3, is_behavior, func, func2);
        }
        /// <summary>
        /// （新）-分包购买规格列表查询（v1.2）
        /// </summary>
        /// <remarks>本 API 用于分包购买规格列表查询</remarks>
        public FlowPackageInfo[] ToolsUnionFlowPackageGet()
        {
            // Adapts ToolsUnionFlowPackageGetRsp into an array of FlowPackageInfo.
            return Run<FlowPackageInfo[]>(ToolsUnionFlowPackageGet, (data) => ((ToolsUnionFlowPackageGetRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-新投放账户购买分包（v1.2）
        /// </summary>
        /// <remarks>本 API 用于新投放账户购买分包</remarks>
        public FlowPackageInfo Toolsn1ConCurrencyRsp()
        {
            // ToolsUnionFlowPackageCurrencyRsp is shared by both purchase methods and the status
            // query; each returns one FlowPackageInfo.
            return Run<FlowPackageInfo>(Toolsn1ConCurrencyRsp, (data) => ((ToolsUnionFlowPackageCurrencyRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-已投放账户购买分包（v1.2）
        /// </summary>
        /// <remarks>本 API 用于已投放账户购买分包</remarks>
        public FlowPackageInfo Toolsn2ConCurrencyRsp()
        {
            // Same converter as the new-account purchase.
            return Run<FlowPackageInfo>(Toolsn2ConCurrencyRsp, (data) => ((ToolsUnionFlowPackageCurrencyRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-分包信息查询（v1.2）
        /// </summary>
        /// <remarks>本 API 用于查询分包购买状态以及预约码信息</remarks>
        public FlowPackageInfo ToolsUnionFlowPackageCurrencyRsp()
        {
            // The method name matches the response type it casts to; the converter matches the two
            // purchase methods.
            return Run<FlowPackageInfo>(ToolsUnionFlowPackageCurrencyRsp, (data) => ((ToolsUnionFlowPackageCurrencyRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-分包报量查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可知用于查看分包报量的信息</remarks>
        public RitItem[] ToolsUnionFlowPackageReport()
        {
            // Adapts ToolsUnionFlowPackageReportRsp into RitItem[].
            return Run<RitItem[]>(ToolsUnionFlowPackageReport, (data) => ((ToolsUnionFlowPackageReportRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-元数据类商品明细查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可知用于查看关联元数据类商品对应明细数据。</remarks>
        public DpaMetaGetItem[] ToolsDpaMetaGet()
        {
            // Adapts DpaMetaGetRsp into DpaMetaGetItem[].
            return Run<DpaMetaGetItem[]>(ToolsDpaMetaGet, (data) => ((DpaMetaGetRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-DPA类目获取（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取类目信息、字典的类型信息及各层级对应的id，可作为 DPA 商品目录创建的参考</remarks>
        public DpaCategoryItem[] ToolsDpaCategoryGet()
        {
            // Adapts DpaCategoryGetRsp into DpaCategoryItem[].
            return Run<DpaCategoryItem[]>(ToolsDpaCategoryGet, (data) => ((DpaCategoryGetRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-行为查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可以获取行为类型（如新客付款、加购物车等）对应的内部使用 code，可作为 DPA 商品目录创建时 behavior_code 字段的参考</remarks>
        public DpaCode[] ToolsDpaBehaviourAvailables()
        {
            // Adapts DpaBehaviourAvailablesRsp into DpaCode[].
            return Run<DpaCode[]>(ToolsDpaBehaviourAvailables, (data) => ((DpaBehaviourAvailablesRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-模板获取（v1.0）
        /// </summary>
        /// <remarks>本 API 可以查询可用的行业模板，其中：无 ID 查询可以查询到系统支持的所有行业模板、有 ID 查询可以查询到对应 ID 的行业模板及该行为类型下相关联的行业模板</remarks>
        public DpaTemplateItem[] ToolsDpaTemplateGet()
        {
            // Adapts DpaTemplateGetRsp into DpaTemplateItem[].
            return Run<DpaTemplateItem[]>(ToolsDpaTemplateGet, (data) => ((DpaTemplateGetRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-字典获取（v1.0）
        /// </summary>
        /// <remarks>本 API 查询支持的 DPA 商品字段列表，其中主数据商品包含默认创建的商品和模板商品；字段类型没有的专属字段，表示主数据商品是没有专属字段的，字段类型有取值，表示对应字段为类目对应的专属字段</remarks>
        public DpaDict[] ToolsDpaDictGet()
        {
            // Adapts DpaDictGetRsp into DpaDict[].
            return Run<DpaDict[]>(ToolsDpaDictGet, (data) => ((DpaDictGetRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-账号关联商品查询（v1.0）
        /// </summary>
        /// <remarks>本 API 用于获取某个账号可用的售卖类商品，可用于商品目录创建时查询可用的售卖类商品及映射时的下拉列表</remarks>
        public ProductItem[] ToolsDpaProductAvailables()
        {
            // Adapts DpaProductAvailablesRsp into ProductItem[].
            return Run<ProductItem[]>(ToolsDpaProductAvailables, (data) => ((DpaProductAvailablesRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-商品详情查询（v1.0）
        /// </summary>
        /// <remarks>本 API 用于查询商品详情，通过指定的商品 ID，可获取对应的基础和扩展字段信息</remarks>
        public DpaDetail[] ToolsDpaDetailRsp()
        {
            // The method is named after its response type DpaDetailRsp and returns DpaDetail[].
            return Run<DpaDetail[]>(ToolsDpaDetailRsp, (data) => ((DpaDetailRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-视频查询（v1.0）
        /// </summary>
        /// <remarks>本 API 可以查询某个账号下的视频，其中：视频类型有 商品相关视频（视频的 CATEGORY_ID 字段为 DPA 或 PRODUCT被标记为有关联性的视频）、与商品相关店铺视频（视频的 CATEGORY_ID 字段为 DPA_SHOP）、其他可用视频</remarks>
        public DpaVideo[] ToolsDpaVideoRsp()
        {
            // Returns DpaVideo[] adapted from DpaVideoRsp.
            return Run<DpaVideo[]>(ToolsDpaVideoRsp, (data) => ((DpaVideoRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-获取上架应用（v1.0）
        /// </summary>
        /// <remarks>本 API 用于获取上架应用类型</remarks>
        public AppManagementInfo[] AppManagementAppGet()
        {
            // AppManagementAppRsp is shared with the app select and associated app queries; all
            // three return AppManagementInfo[].
            Func<object, object> func = (data) => ((AppManagementAppRsp)data).Adapter();
            return Run<AppManagementInfo[]>(AppManagementAppGet, func);
        }
        /// <summary>
        /// （新）-应用列表查询（v1.0）
        /// </summary>
        /// <remarks>本 API 用于查询应用列表</remarks>
        public AppManagementInfo[] AppManagementAppSelect()
        {
            // Same inline converter as the stored one in AppManagementAppGet.
            return Run<AppManagementInfo[]>(AppManagementAppSelect, (data) => ((AppManagementAppRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-预约数查询（v1.0）
        /// </summary>
        /// <remarks>本 API 预约数查询</remarks>
        public AppManagementBookingRecordsInfo[] AppManagementBookingRecords()
        {
            // Adapts AppManagementBookingRecordsRsp into booking record items.
            return Run<AppManagementBookingRecordsInfo[]>(AppManagementBookingRecords, (data) => ((AppManagementBookingRecordsRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-解析安装包（v1.0）
        /// </summary>
        /// <remarks>本 API 用于解析应用安装包</remarks>
        public AppDownloadPackageParse AppDownloadPackageParse()
        {
            // The method and its return type share the name AppDownloadPackageParse.
            return Run<AppDownloadPackageParse>(AppDownloadPackageParse, (data) => ((AppDownloadPackageParseRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-获取应用分包信息（v1.0）
        /// </summary>
        /// <remarks>本 API 用于获取应用分包信息</remarks>
        public AppDownloadPackage AppDownloadPackageGet()
        {
            // Adapts AppDownloadPackageGetRsp into one AppDownloadPackage.
            return Run<AppDownloadPackage>(AppDownloadPackageGet, (data) => ((AppDownloadPackageGetRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-拓展包查询（v1.0）
        /// </summary>
        /// <remarks>本 API 用于查询拓展包</remarks>
        public AppManagementExtendPackageInfo[] AppManagementExtendPackage()
        {
            // Adapts AppManagementExtendPackageRsp into extend package items.
            return Run<AppManagementExtendPackageInfo[]>(AppManagementExtendPackage, (data) => ((AppManagementExtendPackageRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-关联应用查询（v1.0）
        /// </summary>
        /// <remarks>本 API 关联应用查询</remarks>
        public AppManagementInfo[] AppManagementAssociatedApp()
        {
            // Third method converting AppManagementAppRsp.
            return Run<AppManagementInfo[]>(AppManagementAssociatedApp, (data) => ((AppManagementAppRsp)data).Adapter());
        }
        /// <summary>
        /// （新）-Webhook查询（v1.0）
        /// </summary>
        /// <remarks>本 API 用于查询Webhook</remarks>
        public ToolsAdConvertCreateInfo[] ToolsAdConvertRead()
        {
            // Returns ToolsAdConvertCreateInfo[] from ToolsAdConvertReadRsp.
            return Run<ToolsAdConvertCreateInfo[]>(ToolsAdConvertRead, (data) => ((ToolsAdConvertReadRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-全部Webhook查询（v1.0）
        /// </summary>
        /// <remarks>本 API 用于查询卡片Webhook</remarks>
        public ToolsAdConvertCreateInfo[] ToolsAdvConvertSelect()
        {
            // Same result item type as ToolsAdConvertRead, but cast from ToolsAdvConvertSelectRsp.
            return Run<ToolsAdConvertCreateInfo[]>(ToolsAdvConvertSelect, (data) => ((ToolsAdvConvertSelectRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-转运按钮推送（v1.0）
        /// </summary>
        /// <remarks>本 API 用于用于推送Webhook</remarks>
        public ToolsAdConvertCreateInfo ToolsAdConvertPush()
        {
            // Validate receives the input cast to ToolsAdConvertCreate; a differently typed input
            // raises InvalidCastException there. Validator then converter go to Run in that order.
            Action<object> action = (data) => Validate((ToolsAdConvertCreate)data);
            return Run<ToolsAdConvertCreateInfo>(ToolsAdConvertPush, action, (data) => ((ToolsAdConvertPushRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-获取共享配置（v1.0）
        /// </summary>
        /// <remarks>本 API 用于内推转化 DeepBid 开关控制</remarks>
        public ToolsAdConvertDeepbidReadList ToolsAdConvertDeepbidRead()
        {
            // The validator casts to ToolsAdConvertDeepbidRead, the converter to
            // ToolsAdConvertDeepbidReadRsp; the returned list type differs from both.
            Action<object> action = (data) => Validate((ToolsAdConvertDeepbidRead)data);
            return Run<ToolsAdConvertDeepbidReadList>(ToolsAdConvertDeepbidRead, action, (data) => ((ToolsAdConvertDeepbidReadRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-直投websitedeeplin（v1.0）
        /// </summary>
        /// <remarks>本 API 直投website_url、deeplink</remarks>
        public ToolsAdConvertQueryList[] ToolsAdConvertQuery()
        {
            // Adapts ToolsAdConvertQueryRsp into ToolsAdConvertQueryList[].
            return Run<ToolsAdConvertQueryList[]>(ToolsAdConvertQuery, (data) => ((ToolsAdConvertQueryRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-转化目标展示名称获取（v1.0）
        /// </summary>
        /// <remarks>本 API 用于转化目标展示名称获取</remarks>
        public ToolsAdConvertGetList[] ToolsOptimizedTargetQuery()
        {
            // Returns ToolsAdConvertGetList[] from ToolsOptimizedTargetQueryRsp.
            return Run<ToolsAdConvertGetList[]>(ToolsOptimizedTargetQuery, (data) => ((ToolsOptimizedTargetQueryRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-自建站查询（v1.0）
        /// </summary>
        /// <remarks>本 API 用于查询自建站</remarks>
        public ToolsSiteReadInfo ToolsSiteRead()
        {
            // Adapts ToolsSiteReadRsp into one ToolsSiteReadInfo.
            return Run<ToolsSiteReadInfo>(ToolsSiteRead, (data) => ((ToolsSiteReadRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-获取自建站（v1.0）
        /// </summary>
        /// <remarks>本 API 用于获取自建站</remarks>
        public Site[] ToolsSiteGet()
        {
            // Adapts ToolsSiteGetRsp into Site[].
            return Run<Site[]>(ToolsSiteGet, (data) => ((ToolsSiteGetRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-站点预览（v1.0）
        /// </summary>
        /// <remarks>本 API 用于站点预览</remarks>
        public ToolsSitePreview ToolsSitePreview()
        {
            // The method and its return type share the name ToolsSitePreview.
            return Run<ToolsSitePreview>(ToolsSitePreview, (data) => ((ToolsSitePreviewRsp)data).Adapter());
        }

        /// <summary>
        /// （新）-第三方表单（v1.0）
        /// </summary>
        /// <remarks>本 API 用于第三方表单</remarks>
        public SiteList[] toolsThirdSite()
        {
            // Casts to toolsThirdSiteRsp, lower-case like the method name, and adapts it into
            // SiteList[].
            return Run<SiteList[]>(toolsThirdSite, (data) => ((toolsThirdSiteRsp)data).Adapter());
        }
        #endregion
    }
}
