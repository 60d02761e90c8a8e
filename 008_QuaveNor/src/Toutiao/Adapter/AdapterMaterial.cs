/*
 * Maps Toutiao tool and material API objects into the library's own models, and builds Toutiao
 * request objects from those models. Each nested adapter hands its API object to the generic base
 * class and reads it back through Value. Its getters rename fields and convert values on every
 * read: enum strings are parsed, times go through MyConvert, and nested lists go through
 * base-class helpers. ToModel gathers those getters into a model object, and the static ToReq or
 * GetIdItem methods run the other way, from model to request. Every accessor is marked NoInlining,
 * so the JIT keeps each one as a separate method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static QuaveNor.Toutiao.Api.ToolsService;
using static QuaveNor.Toutiao.Api.DmpService;
using QuaveNor.Toutiao.Model;
using QuaveNor.Model;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;

namespace QuaveNor.Toutiao.Adapter
{
    public partial class AdapterMaterial
    {
        /// <summary>
        /// 初始化 Id信息包列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<List<Api.DmpService.IdItem>> GetIdItem(List<List<QuaveNor.Model.IdItem>> datas)
        {
            // A null outer list gives null, not an empty list, so callers can tell a missing
            // package list from an empty one; an empty outer list gives an empty result.
            if (datas == null) return null;
            // The result keeps the nested shape: one inner list per input inner list, in the same
            // order.
            List<List<Api.DmpService.IdItem>> reval = new List<List<Api.DmpService.IdItem>>();

            // A null inner list would make the inner foreach throw a NullReferenceException, since
            // only the outer list is null-checked.
            foreach (var item in datas)
            {
                var list = new List<Api.DmpService.IdItem>();
                // Items map one to one, so an input of [[a, b], [c]] gives two inner lists,
                // holding two items and one item.
                foreach (var itemm in item)
                {
                    // Only the four fields shown are copied. Values pass through as they are, with
                    // no parsing or validation, so whatever the model holds is sent.
                    list.Add(new Api.DmpService.IdItem()
                    {
                        dataType = itemm.DataType,
                        id = itemm.Id,
                        tags = itemm.Tags,
                        timestamp = itemm.Timestamp
                    });
                }
                // Each inner list is added even when it is empty, so the result has as many inner
                // lists as the input.
                reval.Add(list);
            }

            // The returned lists are new objects. Editing them does not change the input lists,
            // though any reference-typed field values such as tags are shared.
            return reval;
        }

        #region 素材库

        #region 图片信息

        /// <summary>
        /// 图片信息
        /// </summary>
        public class AdapterImage : BasicAdapterToutiao<Api.ToolsService.ImageInfo>, global::QuaveNor.Interface.ISDKModel<Model.ImageInfo>
        {
            /// <summary>
            /// The wrapped image info comes from an image upload or query response, and every
            /// getter below reads it again on each access.
            /// </summary>
            public AdapterImage(Api.ToolsService.ImageInfo value) : base(value) { }

            /// <summary>
            /// 图片ID
            /// </summary>
            public string Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.id; }
            }

            /// <summary>
            /// 图片大小
            /// </summary>
            public long? Size
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.size; }
            }


            /// <summary>
            /// 图片宽度
            /// </summary>
            public double? Width
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.width; }
            }

            /// <summary>
            /// 图片高度
            /// </summary>
            public double? Height
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.height; }
            }

            /// <summary>
            /// 图片下载地址
            /// </summary>
            public string Url
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.url; }
            }

            /// <summary>
            /// 图片格式
            /// </summary>
            public string Format
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.format; }
            }

            /// <summary>
            /// image的MD5 值
            /// </summary>
            public string Signature
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.signature; }
            }

            /// <summary>
            /// 素材创建时间，如果是网盘素材，则为素材上传至头条的时间
            /// </summary>
            public DateTime? CreateTime
            {
                // The raw create_time is converted through MyConvert on every read, so calling
                // this twice converts twice.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            /// <summary>
            /// 素材文件名
            /// </summary>
            public string FileName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.filename; }
            }

            /// <summary>
            /// 图片素材ID
            /// </summary>
            public long MaterialId
            {
                // MaterialId is a numeric id, separate from the string Id above; both are copied
                // into the model.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.material_id; }
            }

            /// <summary>
            /// 转模型
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Model.ImageInfo ToModel()
            {
                // Each getter is read exactly once here. FileName lands in the model's Filename
                // property, which is the only name that changes.
                return new Model.ImageInfo()
                {
                    Id = Id,
                    Size = Size,
                    Width = Width,
                    Height = Height,
                    Url = Url,
                    Format = Format,
                    Signature = Signature,
                    CreateTime = CreateTime,
                    Filename = FileName,
                    MaterialId = MaterialId
                };
            }

            /// <summary>
            /// Builds the advertiser-level image upload request. The string upload type and target
            /// are parsed into EUploadType and EUploadTo, and their enum names are sent, so a
            /// string that parses to a different member is sent in that member's canonical
            /// spelling.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FileImageAdvertiserReq ToReq(Model.FileImageAdvertiser model)
            {
                // Signature, file and URL are all copied whatever the upload type is; the type
                // alone tells the API which of them to use.
                return new FileImageAdvertiserReq()
                {
                    advertiser_id = model.AccountId,
                    upload_type = EnumHelper.Parse<EUploadType>(model.UploadType).ToString(),
                    image_signature = model.ImageSignature,
                    image_file = model.ImageFile,
                    image_url = model.ImageUrl,
                    upload_to = EnumHelper.Parse<EUploadTo>(model.UploadTo).ToString()
                };
            }
        }

        /// <summary>
        /// 图片素材信息
        /// </summary>
        public class AdapterImage1 : BasicAdapterToutiao<Api.ToolsService.ImageInfo>, global::QuaveNor.Interface.ISDKModel<Model.ImageInfo>
        {
            /// <summary>
            /// Wraps the same ImageInfo type as AdapterImage and produces the same model; the two
            /// adapters differ only in which upload request their ToReq builds.
            /// </summary>
            public AdapterImage1(Api.ToolsService.ImageInfo value) : base(value) { }

            /// <summary>
            /// 图片ID
            /// </summary>
            public string Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.id; }
            }

            /// <summary>
            /// 图片大小
            /// </summary>
            public long? Size
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.size; }
            }


            /// <summary>
            /// 图片宽度
            /// </summary>
            public double? Width
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.width; }
            }

            /// <summary>
            /// 图片高度
            /// </summary>
            public double? Height
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.height; }
            }

            /// <summary>
            /// 图片下载地址
            /// </summary>
            public string Url
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.url; }
            }

            /// <summary>
            /// 图片格式
            /// </summary>
            public string Format
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.format; }
            }

            /// <summary>
            /// image的MD5 值
            /// </summary>
            public string Signature
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.signature; }
            }

            /// <summary>
            /// 素材创建时间，如果是网盘素材，则为素材上传至头条的时间
            /// </summary>
            public DateTime? CreateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            /// <summary>
            /// 素材文件名
            /// </summary>
            public string FileName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.filename; }
            }

            /// <summary>
            /// 图片素材ID
            /// </summary>
            public long MaterialId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.material_id; }
            }

            /// <summary>
            /// 转模型
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Model.ImageInfo ToModel()
            {
                // Same mapping as AdapterImage.ToModel: FileName is the only renamed field.
                return new Model.ImageInfo()
                {
                    Id = Id,
                    Size = Size,
                    Width = Width,
                    Height = Height,
                    Url = Url,
                    Format = Format,
                    Signature = Signature,
                    CreateTime = CreateTime,
                    Filename = FileName,
                    MaterialId = MaterialId
                };
            }

            /// <summary>
            /// Builds the ad-level image upload request. Unlike the advertiser version it carries a
            /// filename and has no upload_to field, and only upload_type is parsed as an enum.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FileImageAdReq ToReq(Model.FileImageAd model)
            {
                return new FileImageAdReq()
                {
                    advertiser_id = model.AccountId,
                    upload_type = EnumHelper.Parse<EUploadType>(model.UploadType).ToString(),
                    image_signature = model.ImageSignature,
                    image_file = model.ImageFile,
                    image_url = model.ImageUrl,
                    filename = model.FileName
                };
            }
        }

        #endregion 图片信息

        #region 上传视频信息

        /// <summary>
        /// 上传视频信息
        /// </summary>
        public class AdapterVideo : BasicAdapterToutiao<Api.ToolsService.VideoInfo>, global::QuaveNor.Interface.ISDKModel<Model.VideoInfo>
        {
            /// <summary>
            /// The wrapped video info backs both the upload result and later video queries; each
            /// getter maps one field.
            /// </summary>
            public AdapterVideo(Api.ToolsService.VideoInfo value) : base(value) { }

            /// <summary>
            /// 视频ID，文件分块上传，跨接口调用
            /// </summary>
            public string Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.id; }
            }

            /// <summary>
            /// 视频大小
            /// </summary>
            public long Size
            {
                // Size is a plain long here, unlike the nullable image size, so the API value is
                // copied as a number.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.size; }
            }

            /// <summary>
            /// 视频宽度
            /// </summary>
            public double? Width
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.width; }
            }

            /// <summary>
            /// 视频高度
            /// </summary>
            public double? Height
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.height; }
            }

            /// <summary>
            /// 视频的URL，建议是7天时长
            /// </summary>
            public string VideoUrl
            {
                // VideoUrl is read from the url field; the model keeps the name VideoUrl.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.url; }
            }

            /// <summary>
            /// 视频时长
            /// </summary>
            public double Duration
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.duration; }
            }

            /// <summary>
            /// 视频素材ID
            /// </summary>
            public long MaterialId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.material_id; }
            }

            /// <summary>
            /// 视频封面
            /// </summary>
            public string PosterUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.poster_url; }
            }

            /// <summary>
            /// 视频码率
            /// </summary>
            public int? BitRate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.bit_rate; }
            }

            /// <summary>
            /// 视频创建时间，如果是网盘素材，则为素材上传至头条的时间
            /// </summary>
            public DateTime CreateTime
            {
                // CreateTime is a non-nullable DateTime here, unlike the image adapters, and is
                // converted through MyConvert on every read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            /// <summary>
            /// 文件名
            /// </summary>
            public string Filename
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.filename; }
            }

            /// <summary>
            /// MD5签名，视频素材去重的唯一标识
            /// </summary>
            public string Signature
            {
                // The MD5 signature goes into the model's VideoSignature, the same field ToReq
                // sends back as video_signature.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.signature; }
            }

            /// <summary>
            /// 视频格式，如MP4 AVI MOV(仅广告上传功能支持avi格式)
            /// </summary>
            public string Format
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.format; }
            }

            /// <summary>
            /// 视频来源枚举值:
            /// UPLOAD: 协议上传
            /// IES_UPLOAD: 中台上传
            /// IES_DOWNLOAD: 中台下载
            /// IES_PULL_VIDEO: 中台Pull
            /// WATERMARK_REMOVAL: 去水印视频
            /// AVATAR_VIDEO: 数字人视频
            /// CREATOR: 抖音创作者
            /// MUSIC_CLIP: 配乐视频
            /// AI_GEN: AI生成
            /// VIDEO_EDIT: 视频编辑
            /// </summary>
            public string Source
            {
                // Source is exposed as the raw string. It is parsed into EMaterialSource only in
                // ToModel, so this property and the model can hold different forms of the same
                // value.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.source; }
            }

            /// <summary>
            /// 转模型
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Model.VideoInfo ToModel()
            {
                // Signature and Source are the only fields that change name or type on the way
                // into the model.
                return new Model.VideoInfo()
                {
                    Id = Id,
                    Size = Size,
                    Width = Width,
                    Height = Height,
                    VideoUrl = VideoUrl,
                    Duration = Duration,
                    MaterialId = MaterialId,
                    PosterUrl = PosterUrl,
                    BitRate = BitRate,
                    CreateTime = CreateTime,
                    Filename = Filename,
                    VideoSignature = Signature,
                    Format = Format,
                    Source = EnumHelper.Parse<EMaterialSource>(this.Source)
                };
            }

            /// <summary>
            /// Builds the ad video upload request from only the account, signature, file and
            /// filename; size, dimensions and the other response fields are not sent.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FileVideoAdReq ToReq(Model.FileVideoAdd model)
            {
                return new FileVideoAdReq()
                {
                    advertiser_id = model.AccountId,
                    video_signature = model.VideoSignature,
                    video_file = model.VideoFile,
                    filename = model.Filename,
                };
            }
        }

        #endregion 上传视频信息

        #region 获取网盘视频

        /// <summary>
        /// Wraps the response of the cloud-drive video query: a review status plus a list of video
        /// items.
        /// </summary>
        public class AdapterToolsVideo : BasicAdapterToutiao<Api.ToolsService.ToolsVideoGetRsp>, global::QuaveNor.Interface.ISDKModel<Model.ToolsVideoGetInfo>
        {
            public AdapterToolsVideo(Api.ToolsService.ToolsVideoGetRsp value) : base(value) { }

            //视频审核状态
            public int Status
            {
                // The status string is parsed into EVideoStatus and then cast to int, so the model
                // carries the enum's numeric value, not its name.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (int)EnumHelper.Parse<EVideoStatus>(Value.status); }
            }

            public List<Model.ToolsVideoInfo> List
            {
                // The list conversion runs on every read of List, so ToModel's single read is the
                // one whose result ends up in the model.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToToolsVideoInfo(Value.list); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Model.ToolsVideoGetInfo ToModel()
            {
                // The model field is lowercase list, unlike the List property that feeds it.
                return new Model.ToolsVideoGetInfo()
                {
                    Status = this.Status,
                    list = this.List
                };
            }
        }
        #endregion

        #region 批量绑定素材

        /// <summary>
        /// Wraps the response of binding materials to other accounts; only the failure list is
        /// mapped.
        /// </summary>
        public class AdapterMaterialBind : BasicAdapterToutiao<Api.ToolsService.FileMaterialRsp>, global::QuaveNor.Interface.ISDKModel<Model.FileMaterial>
        {
            public AdapterMaterialBind(Api.ToolsService.FileMaterialRsp value) : base(value) { }

            public List<Model.FailList> FailList
            {
                // Converts the raw fail_list through a base-class helper on each read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToFailList(Value.fail_list); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Model.FileMaterial ToModel()
            {
                // The model has nothing but the failure list, so callers learn of success only by
                // what is missing from it.
                return new Model.FileMaterial()
                {
                    FailList = this.FailList
                };
            }

            /// <summary>
            /// Copies the source account, the target account ids and the video and image id lists
            /// into the bind request unchanged; no list is filtered or checked here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FileMaterialReq ToReq(Model.FileMaterialInfo model)
            {
                return new FileMaterialReq()
                {
                    advertiser_id = model.AccountId,
                    target_advertiser_ids = model.TargetAdvertiserIds,
                    video_ids = model.VideoIds,
                    image_ids = model.ImageIds
                };
            }
        }

        #endregion 批量绑定素材

        #region 更新素材视频信息

        /// <summary>
        /// Wraps a video update request rather than a response, so a request can be turned back
        /// into the library model through ToModel.
        /// </summary>
        public class AdapterVideoUpdate : BasicAdapterToutiao<Api.ToolsService.FileVideoUpdateReq>, global::QuaveNor.Interface.ISDKModel<Model.FileVideoUpdateInfo>
        {
            public AdapterVideoUpdate(Api.ToolsService.FileVideoUpdateReq value) : base(value) { }

            public long AccountId
            {
                // Reads the account id straight from advertiser_id.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.advertiser_id; }
            }

            public List<Model.Videos> Videos
            {
                // Converts the request's videos through the ToVideos helper each time it is read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToVideos(Value.videos); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Model.FileVideoUpdateInfo ToModel()
            {
                // Rebuilds the model from the request's account id and videos, the reverse of
                // ToReq below.
                return new Model.FileVideoUpdateInfo()
                {
                    AccountId = this.AccountId,
                    Videos = this.Videos
                };
            }

            /// <summary>
            /// The model's videos pass through GetVideos, the counterpart of the ToVideos helper
            /// used by the Videos getter.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FileVideoUpdateReq ToReq(Model.FileVideoUpdateInfo model)
            {
                return new FileVideoUpdateReq()
                {
                    advertiser_id = model.AccountId,
                    videos = GetVideos(model.Videos)
                };
            }
        }

        /// <summary>
        /// Wraps the video update response; its video items map to the Videoss model type, not the
        /// Videos type used by the request.
        /// </summary>
        public class AdapterVideoUpdate1 : BasicAdapterToutiao<Api.ToolsService.FileVideoUpdateRsp>, global::QuaveNor.Interface.ISDKModel<Model.FileVideoUpdate>
        {
            public AdapterVideoUpdate1(Api.ToolsService.FileVideoUpdateRsp value) : base(value) { }

            public List<Model.Videoss> Videos
            {
                // Converted through ToVideoss on each read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToVideoss(Value.videos); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Model.FileVideoUpdate ToModel()
            {
                return new Model.FileVideoUpdate()
                {
                    Videos = this.Videos
                };
            }
        }

        #endregion

        #endregion 素材库

        /// <summary>
        /// 获取自定义人群覆盖人数
        /// </summary>
        public class AdapterToolsEstimateAudience : BasicAdapterToutiao<Api.ToolsService.ToolsEstimateAudienceRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsEstimateAudienceInfo>
        {
            /// <summary>
            /// Wraps the audience-size estimate; each platform field holds a coverage estimate and
            /// is converted separately.
            /// </summary>
            public AdapterToolsEstimateAudience(Api.ToolsService.ToolsEstimateAudienceRsp value) : base(value) { }

            /// <summary>
            /// 如果投放平台 包含头条信息流，返回头条覆盖量估计
            /// </summary>
            public QuaveNor.Model.Coverage TouTiao
            {
                // Each of the four platform getters calls ToCoverage on its own field, so a
                // platform absent from the response is mapped by that helper and not checked here.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToCoverage(Value.toutiao); }
            }

            /// <summary>
            /// 如果投放平台 包含抖音feed，返回抖音覆盖量估计
            /// </summary>
            public QuaveNor.Model.Coverage Aweme
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToCoverage(Value.aweme); }
            }

            /// <summary>
            /// 如果投放平台 包含西瓜信息流，返回西瓜覆盖量估计
            /// </summary>
            public QuaveNor.Model.Coverage VideoApp
            {
                // The Toutiao field named video is exposed as VideoApp and written back to the
                // model's video field.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToCoverage(Value.video); }
            }

            /// <summary>
            /// 如果投放平台 包含抖音火山版，返回火山版覆盖量估计
            /// </summary>
            public QuaveNor.Model.Coverage Hotsoon
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToCoverage(Value.hotsoon); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.ToolsEstimateAudienceInfo ToModel()
            {
                // The model keeps the Toutiao field names toutiao, aweme, video and hotsoon, so
                // only the adapter properties use the longer names.
                return new QuaveNor.Model.ToolsEstimateAudienceInfo()
                {
                    toutiao = TouTiao,
                    aweme = Aweme,
                    video = VideoApp,
                    hotsoon = Hotsoon
                };
            }

            /// <summary>
            /// Builds the estimate request. Single enums are sent as their names; for list fields
            /// the parsed result is only a null test (it is never null, so an unset list stays null
            /// through ?.), and the list items' own ToString values are what get sent.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ToolsEstimateAudienceReq ToReq(QuaveNor.Model.ToolsEstimateAudience model)
            {
                // Gender, OS versions and location type go through ApiName, while retargeting and
                // app-behavior types use the enum's ToString, so the two groups can be spelled
                // differently on the wire. Both custom-action lists share the
                // GetIncludeCustomActions converter.
                return new ToolsEstimateAudienceReq()
                {
                    advertiser_id = model.AccountId,
                    retargeting_type = EnumHelper.Parse<ERetargetingType>(model.RetargetingType).ToString(),
                    retargeting_tags = model.RetargetingTags,
                    retargeting_tags_include = model.RetargetingTagsInclude,
                    retargeting_tags_exclude = model.RetargetingTagsExclude,
                    gender = EnumHelper.Parse<EGender>(model.Gender).ApiName(),
                    age = EnumHelper.Parse<EAge>(model.Age) != null ? model.Age?.Select(a => a.ToString()).ToList() : null,
                    android_osv = EnumHelper.Parse<EAndroidVersion>(model.AndroidOsv).ApiName(),
                    ios_osv = EnumHelper.Parse<EIosVersion>(model.IosOsv).ApiName(),
                    carrier = EnumHelper.Parse<ECarrierType>(model.Carrier) != null ? model.Carrier?.Select(a => a.ToString()).ToList() : null,
                    ac = EnumHelper.Parse<ENetType>(model.Ac) != null ? model.Ac?.Select(a => a.ToString()).ToList() : null,
                    device_brand = EnumHelper.Parse<EDeviceBrand>(model.DeviceBrand) != null ? model.DeviceBrand?.Select(a => a.ToString()).ToList() : null,
                    article_category = EnumHelper.Parse<EArticleCategory>(model.ArticleCategory) != null ? model.ArticleCategory?.Select(a => a.ToString()).ToList() : null,
                    activate_type = EnumHelper.Parse<EFirstActive>(model.ActivateType) != null ? model.ActivateType?.Select(a => a.ToString()).ToList() : null,
                    platform = EnumHelper.Parse<EPlatformType>(model.Platform) != null ? model.Platform?.Select(a => a.ToString()).ToList() : null,
                    city = model.City,
                    district = EnumHelper.Parse<EDistrict>(model.District) != null ? model.District?.Select(a => a.ToString()).ToList() : null,
                    business_ids = model.BusinessIds,
                    location_type = EnumHelper.Parse<ELocationType>(model.LocationType).ApiName(),
                    ad_tag = model.AdTag,
                    interest_tags = model.InterestTags,
                    app_behavior_target = EnumHelper.Parse<EActionAudienceType>(model.AppBehaviorTarget).ToString(),
                    app_category = model.AppCategory,
                    app_ids = model.AppIds,
                    superior_popularity_type = model.SuperiorPopularityType,
                    flow_package = model.FlowPackage,
                    exclude_flow_package = model.ExcludeFlowPackage,
                    include_custom_actions = GetIncludeCustomActions(model.IncludeCustomActions),
                    exclude_custom_actions = GetIncludeCustomActions(model.ExcludeCustomActions)
                };
            }
        }

        #region 点击转化管理

        /// <summary>
        /// Wraps the detail of one conversion tracking entry as read back from Toutiao and maps it
        /// into the creation-info model.
        /// </summary>
        public class AdapterAdConvert : BasicAdapterToutiao<Api.ToolsService.ToolsAdConvertReadRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsAdConvertCreateInfo>
        {
            public AdapterAdConvert(Api.ToolsService.ToolsAdConvertReadRsp value) : base(value) { }

            public long AccountId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.advertiser_id; }
            }

            /// <summary>
            /// 转化名ID
            /// </summary>
            public long Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.id; }
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// 投放应用类型
            /// </summary>
            public EGroupAppDownloadType AppType
            {
                // The app type string is parsed into this adapter's EGroupAppDownloadType; ToModel
                // later casts it to the QuaveNor enum of the same name.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EGroupAppDownloadType>(Value.app_type); }
            }

            /// <summary>
            /// 应用包名
            /// </summary>
            public string PackageName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.package_name; }
            }

            /// <summary>
            /// 应用下载链接支持下载链接校验： android： appstore： 灰度中
            /// </summary>
            public string DownloadUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.download_url; }
            }

            /// <summary>
            /// 转化名的操作状态
            /// </summary>
            public EAdOptStatus OptStatus
            {
                // Operation status, source type and conversion type are parsed from strings on
                // every read; the ticket status below stays a raw string.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EAdOptStatus>(Value.opt_status); }
            }

            /// <summary>
            /// 转化来源
            /// </summary>
            public EConvertSourceType ConvertSourceType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EConvertSourceType>(Value.convert_source_type); }
            }

            /// <summary>
            /// 转化的工单状态
            /// </summary>
            public string Status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.status; }
            }

            /// <summary>
            /// 转化方式
            /// </summary>
            public EConvertType ConvertType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EConvertType>(Value.convert_type); }
            }

            /// <summary>
            /// 转化链接
            /// </summary>
            public string ActionTrackUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.action_track_url; }
            }

            /// <summary>
            /// 展示链接，至少有一个有效链接
            /// </summary>
            public string DisplayTrackUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.display_track_url; }
            }

            /// <summary>
            /// 视频有效播放链接
            /// </summary>
            public string VideoPlayEffectiveTrackUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.video_play_effective_track_url; }
            }

            /// <summary>
            /// 视频播放完成链接
            /// </summary>
            public string VideoPlayDoneTrackUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.video_play_done_track_url; }
            }

            /// <summary>
            /// 视频播放链接
            /// </summary>
            public string VideoPlayTrackUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.video_play_track_url; }
            }

            /// <summary>
            /// 转化激活回传链接
            /// </summary>
            public string ConvertActivateCallbackUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_activate_callback_url; }
            }

            /// <summary>
            /// app_id
            /// </summary>
            public string AppId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.app_id; }
            }

            /// <summary>
            /// deeplink链接
            /// </summary>
            public string ExternalUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.external_url; }
            }

            /// <summary>
            /// 转化参数
            /// </summary>
            public string ConvertTrackParams
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_track_params; }
            }

            /// <summary>
            /// 转化回传脚本(js)
            /// </summary>
            public string ConvertBaseCode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_base_code; }
            }

            /// <summary>
            /// 转化回传脚本(js)
            /// </summary>
            public string ConvertJsCode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_js_code; }
            }

            /// <summary>
            /// 转化回传脚本(html)
            /// </summary>
            public string ConvertHtmlCode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_html_code; }
            }

            /// <summary>
            /// 监控URL
            /// </summary>
            public string ConvertXpathUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_xpath_url; }
            }

            /// <summary>
            /// 监控到的URL如果没有带参数sign，那么请求param参数指定的值搜索并替换，批量
            /// </summary>
            public string ConvertXpathValue
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_xpath_value; }
            }

            /// <summary>
            /// 打开url
            /// </summary>
            public string OpenUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.open_url; }
            }

            /// <summary>
            /// 转化名的创建时间
            /// </summary>
            public DateTime CreateTime
            {
                // Create and modify times are both converted through MyConvert on each read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            /// <summary>
            /// 转化名的修改时间
            /// </summary>
            public DateTime ModifyTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.modify_time); }
            }

            /// <summary>
            /// 参数忽略列表
            /// </summary>
            public List<string> IgnoreParams
            {
                // Returns the response's list itself, so changing it also changes the wrapped
                // response.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.ignore_params; }
            }

            /// <summary>
            /// 转化数据类型
            /// </summary>
            public string ConvertDataType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_data_type; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ToolsAdConvertCreateInfo ToModel()
            {
                // The cast to QuaveNor.EGroupAppDownloadType keeps the numeric value, so the two
                // enums have to give a member the same number for the meaning to carry over. Every
                // other field is copied from its getter.
                return new ToolsAdConvertCreateInfo()
                {
                    AccountId = this.AccountId,
                    Id = this.Id,
                    Status = this.Status,
                    Name = this.Name,
                    AppType = (QuaveNor.EGroupAppDownloadType)this.AppType,
                    DownloadUrl = this.DownloadUrl,
                    PackageName = this.PackageName,
                    OptStatus = this.OptStatus,
                    ConvertSourceType = this.ConvertSourceType,
                    ConvertType = this.ConvertType,
                    ActionTrackUrl = this.ActionTrackUrl,
                    DisplayTrackUrl = this.DisplayTrackUrl,
                    VideoPlayEffectiveTrackUrl = this.VideoPlayEffectiveTrackUrl,
                    VideoPlayDoneTrackUrl = this.VideoPlayDoneTrackUrl,
                    VideoPlayTrackUrl = this.VideoPlayTrackUrl,
                    ConvertActivateCallbackUrl = this.ConvertActivateCallbackUrl,
                    AppId = this.AppId,
                    ExternalUrl = this.ExternalUrl,
                    ConvertTrackParams = this.ConvertTrackParams,
                    ConvertBaseCode = this.ConvertBaseCode,
                    ConvertJsCode = this.ConvertJsCode,
                    ConvertHtmlCode = this.ConvertHtmlCode,
                    ConvertXpathUrl = this.ConvertXpathUrl,
                    ConvertXpathValue = this.ConvertXpathValue,
                    OpenUrl = this.OpenUrl,
                    CreateTime = this.CreateTime,
                    ModifyTime = this.ModifyTime,
                    IgnoreParams = this.IgnoreParams,
                    ConvertDataType = this.ConvertDataType
                };
            }

            /// <summary>
            /// 克隆头条返回对象的Req类型
            /// </summary>
            /// <param name="a">转化对象</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ToolsAdConvertCreateReq ToReq(QuaveNor.Model.ToolsAdConvert a)
            {
                // Builds the create request from the ToolsAdConvert model, not the info model
                // ToModel returns. The three enum-typed fields are sent by their ToString names,
                // and read-only fields such as id, status, times and script code are left out.
                return new ToolsAdConvertCreateReq()
                {
                    advertiser_id = a.AccountId,
                    name = a.Name,
                    app_name = a.AppName,
                    convert_source_type = a.ConvertSourceType.ToString(),
                    convert_type = a.ConvertType.ToString(),
                    download_url = a.DownloadUrl,
                    app_type = a.AppType.ToString(),
                    action_track_url = a.ActionTrackUrl,
                    display_track_url = a.DisplayTrackUrl,
                    video_play_effective_track_url = a.VideoPlayEffectiveTrackUrl,
                    video_play_done_track_url = a.VideoPlayDoneTrackUrl,
                    video_play_track_url = a.VideoPlayTrackUrl,
                    package_name = a.PackageName,
                    deep_external_action = a.DeepExternalAction,
                    convert_data_type = a.ConvertDataType,
                    app_id = a.AppId,
                    convert_xpath_url = a.ConvertXpathUrl,
                    convert_xpath_value = a.ConvertXpathValue,
                    external_url = a.ExternalUrl,
                    open_url = a.OpenUrl,
                    xpath_ignore_params = a.XpathIgnoreParams
                };
            }
        }

        /// <summary>
        /// Maps one item of the conversion list query. Only the seven listed fields are filled, so
        /// the rest of the shared info model keeps its defaults, such as AccountId 0 and null URLs.
        /// </summary>
        public class AdapterAdConvertList : BasicAdapterToutiao<Api.ToolsService.ActiveConvertItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsAdConvertCreateInfo>
        {
            public AdapterAdConvertList(Api.ToolsService.ActiveConvertItem value) : base(value) { }

            /// <summary>
            /// 转化名ID
            /// </summary>
            public long Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.id; }
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// 转化名的操作状态
            /// </summary>
            public EAdOptStatus OptStatus
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EAdOptStatus>(Value.opt_status); }
            }

            /// <summary>
            /// 转化来源
            /// </summary>
            public EConvertSourceType ConvertSourceType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EConvertSourceType>(Value.convert_source_type); }
            }

            /// <summary>
            /// 转化的工单状态
            /// </summary>
            public string Status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.status; }
            }

            /// <summary>
            /// 转化方式
            /// </summary>
            public EConvertType ConvertType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EConvertType>(Value.convert_type); }
            }

            /// <summary>
            /// 转化链接
            /// </summary>
            public string ActionTrackUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.action_track_url; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ToolsAdConvertCreateInfo ToModel()
            {
                // AccountId and the track URLs other than ActionTrackUrl are never set here, so
                // callers of the list form can't rely on them.
                return new ToolsAdConvertCreateInfo()
                {
                    Id = this.Id,
                    Status = this.Status,
                    Name = this.Name,
                    OptStatus = this.OptStatus,
                    ConvertSourceType = this.ConvertSourceType,
                    ConvertType = this.ConvertType,
                    ActionTrackUrl = this.ActionTrackUrl
                };
            }
        }

        /// <summary>
        /// Wraps one group of the optimization-target query: a conversion type, a disabled flag and
        /// its external actions.
        /// </summary>
        public class AdapterAdConvertQuery : BasicAdapterToutiao<Api.ToolsService.ToolsAdConverQuery>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsAdConvertQueryList>
        {
            public AdapterAdConvertQuery(Api.ToolsService.ToolsAdConverQuery value) : base(value) { }

            /// <summary>
            /// 转化类型：
            /// external_apps_action: 商品数字人营销，可投放自建应用转化和商品点击转化
            /// interaction_ad：商品互动广告，可投放自建应用转化
            /// trial_play_action: 试玩营销目的，可选组下所有转化。
            /// </summary>
            public string ConvertType
            {
                // ConvertType stays a raw string here, though the detail adapter parses its
                // conversion type into an enum.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_type; }
            }

            /// <summary>
            /// 是否已停用
            /// </summary>
            public bool Disabled
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.disabled; }
            }

            public List<QuaveNor.Model.ActiveConvert> ExternalActions
            {
                // The action list is converted by ToActiveConvert on every read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToActiveConvert(Value.external_actions); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ToolsAdConvertQueryList ToModel()
            {
                // Builds the same ToolsAdConvertQueryList type that AdapterAdConvertGet.Converts
                // yields, so both paths give matching group objects.
                return new ToolsAdConvertQueryList()
                {
                    ConvertType = this.ConvertType,
                    Disabled = this.Disabled,
                    ExternalActions = this.ExternalActions
                };
            }
        }

        /// <summary>
        /// Wraps the top level of the optimization-target query: a disabled flag, a marketing
        /// purpose and a list of conversion groups.
        /// </summary>
        public class AdapterAdConvertGet : BasicAdapterToutiao<Api.ToolsService.OptimizedTargetGet>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsAdConvertGetList>
        {
            public AdapterAdConvertGet(Api.ToolsService.OptimizedTargetGet value) : base(value) { }

            /// <summary>
            /// 是否已停用
            /// </summary>
            public bool Disabled
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.disabled; }
            }

            public EMarketingPurpose MarketingPurpose
            {
                // The marketing purpose string is parsed into EMarketingPurpose on each read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EMarketingPurpose>(Value.marketing_purpose); }
            }

            public List<QuaveNor.Model.ToolsAdConvertQueryList> Converts
            {
                // Nested groups are converted by the ToConverts helper rather than by building
                // AdapterAdConvertQuery objects.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToConverts(Value.converts); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ToolsAdConvertGetList ToModel()
            {
                return new ToolsAdConvertGetList()
                {
                    Disabled = this.Disabled,
                    MarketingPurpose = this.MarketingPurpose,
                    Converts = this.Converts
                };
            }
        }

        #endregion

        #region 搜索
        /// <summary>
        /// 工具服务-推荐站点搜索
        /// </summary>
        public class AdapterSite : BasicAdapterToutiao<Api.ToolsService.Site>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.Site>
        {
            /// <summary>
            /// Wraps one recommended site; all five fields are strings copied as they are.
            /// </summary>
            public AdapterSite(Api.ToolsService.Site value) : base(value) { }
            public string SiteId
            {
                // The site id is a string here, while the site list adapter below reads it as a
                // long.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.siteId; }
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }


            public string Status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.status; }
            }

            public string SiteType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.siteType; }
            }

            public string Thumbnail
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.thumbnail; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.Site ToModel()
            {
                // A straight copy: no field is parsed or renamed.
                return new QuaveNor.Model.Site()
                {
                    SiteId = SiteId,
                    Name = Name,
                    Status = Status,
                    SiteType = SiteType,
                    Thumbnail = Thumbnail
                };
            }
        }

        /// <summary>
        /// 工具服务-站点列表查询
        /// </summary>
        public class AdapterSiteList : BasicAdapterToutiao<Api.ToolsService.SiteList>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.SiteList>
        {
            /// <summary>
            /// Wraps one entry of the site list query.
            /// </summary>
            public AdapterSiteList(Api.ToolsService.SiteList value) : base(value) { }

            /// <summary>
            /// 审核状态， NOT_SUBMIT: 未提交 COMMITTED: 已提交 APPROVED: 审核通过 REJECTED: 审核拒绝 TIME_OUT： 已失效 CANCEL: 已取消
            /// </summary>
            public EAuditStatus AuditStatus
            {
                // The audit status string is parsed into EAuditStatus on each read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EAuditStatus>(Value.audit_status); }
            }

            /// <summary>
            /// 站点名称
            /// </summary>
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            //创建时间 yyyy-MM-dd
            public DateTime CreateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            //站点ID
            public long SiteId
            {
                // SiteId is numeric in the list response, unlike the string id of recommended
                // sites.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.site_id; }
            }

            //站点首页截图，作为缩略图
            public string Thumbnail
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.thumbnail; }
            }

            public string Url
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.url; }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.SiteList ToModel()
            {
                // Copies all six getters. AuditStatus is the only parsed value and CreateTime the
                // only converted one.
                return new QuaveNor.Model.SiteList()
                {
                    SiteId = SiteId,
                    Name = Name,
                    AuditStatus = AuditStatus,
                    CreateTime = CreateTime,
                    Thumbnail = Thumbnail,
                    Url = Url
                };
            }
        }
        #endregion
    }
}
