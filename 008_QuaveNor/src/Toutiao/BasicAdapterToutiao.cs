/*
 * Converts data in both directions between the platform-neutral SDK model objects and the Toutiao
 * API request and response objects, for an adapter that wraps a value of type T. The Get* methods
 * build Api.* objects from SDK.Model or Model objects. The To* methods read Api.* responses back
 * into SDK.Model or Model objects. Nested data is handled by calling the matching single-object or
 * list mapper, so one top-level call converts a whole tree of creatives, rejections or audience
 * settings. Enums go out as text through ToString or ApiName and come back through Parse. The
 * region helpers pass partition codes through RegionManager with the Toutiao platform tag. Most
 * mappers are static and none of them keep state between calls.
 */
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.DmpService;
using QuaveNor.Toutiao.Model;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 基础适配器
    /// </summary>
    public class BasicAdapterToutiao<T> : BasicAdapter<T>
    {
        /// <summary>
        /// 初始化新的基础适配器
        /// </summary>
        /// <param name="value">适配对象</param>
        public BasicAdapterToutiao(T value)
            : base(value)
        { }

        /// <summary>
        /// 区域转换
        /// </summary>
        /// <param name="datas">分区对象数组</param>
        /// <returns>返回全景通对象数组</returns>
        protected override int[] ToRegionTarget(int[] datas)
        {
            // Passes the partition codes straight to RegionManager.ToCodeArray with the Toutiao
            // platform tag, so the result is whatever that conversion returns. Unlike the district
            // overload below, this override has no whole-country shortcut and does no null check
            // of its own, so a null array is handed on to ToCodeArray as it is.
            return RegionManager.ToCodeArray(EPlatform.Toutiao, datas);
        }

        /// <summary>
        /// 区域转换
        /// </summary>
        /// <param name="district">地域</param>
        /// <param name="datas">分区对象数组</param>
        /// <returns>返回全景通对象数组</returns>
        protected int[] ToRegionTarget(EDistrict district, int[] datas)
        {
            // The whole-country test runs before the null check, so ChinaWide wins even when datas
            // is null or holds codes. For district ChinaWide and datas {12, 34}, the result is the
            // one-element array {999999} and the codes are ignored.
            if (district == EDistrict.ChinaWide)
                return new int[] { 999999 };

            // For any other district, a null code array yields null rather than an empty array. An
            // empty array is not caught here and goes on to the conversion below.
            if (datas == null)
                return null;

            // Same conversion as the override above. It is reached only when the district is not
            // ChinaWide and datas is non-null.
            return RegionManager.ToCodeArray(EPlatform.Toutiao, datas);
        }


        /// <summary>
        /// 区域转换
        /// </summary>
        /// <param name="district">地域</param>
        /// <param name="datas">分区对象数组</param>
        /// <returns>返回全景通对象数组</returns>
        protected static int[] GetRegionTarget(EDistrict? district, int[] datas)
        {
            // The district is nullable here. Comparing a null district with ChinaWide is false
            // under C# lifted equality, so null falls through to the code conversion like any
            // other district. For example, district null with datas {5} goes on to GetCodeArray.
            if (EDistrict.ChinaWide == district)
                return new int[] { 999999 };

            // As in ToRegionTarget, a null array gives null, and this test comes only after the
            // whole-country test.
            if (datas == null)
                return null;

            // Unlike the instance overloads, this static helper calls RegionManager.GetCodeArray
            // rather than ToCodeArray. Because it is static, the static mappers can call it
            // without an adapter instance.
            return RegionManager.GetCodeArray(EPlatform.Toutiao, datas);

        }

        #region 映射方法

        /// <summary>
        /// 获取修改预算聚合
        /// </summary>
        /// <param name="datas">修改预算聚合明细列表</param>
        /// <returns>修改预算聚合明细列表</returns>
        protected static List<Api.AdService.AdUpdateBudgetItem> GetAdUpdateBudgetItem(List<SDK.Model.AdUpdateBudgetItem> datas)
        {
            // A null list gives null, so an absent budget list stays absent in the request and
            // does not become an empty one.
            if (null == datas)
                return null;

            var items = new List<Api.AdService.AdUpdateBudgetItem>();
            // Produces one API item per SDK item, in input order. Duplicates are kept and nothing
            // is filtered, so three input entries yield three output entries.
            foreach (var item in datas)
            {
                // Only the ad id and budget are carried over. They are copied as they are, with no
                // range or rounding check here, so a budget of 0 reaches the request unchanged.
                items.Add(new Api.AdService.AdUpdateBudgetItem()
                {
                    ad_id = item.AdId,
                    budget = item.Budget
                });
            }

            return items;
        }

        /// <summary>
        /// 获取Dmp人群配信
        /// </summary>
        /// <param name="datas">Dmp人群配信</param>
        /// <returns>DMP人群包配信规则</returns>
        protected static List<Api.DmpService.profiles> GetDmpDataCustomAudienceRule(List<SDK.Model.Profiles> datas)
        {
            // A null profile list gives null, not an empty rule list.
            if (null == datas)
                return null;

            // Builds one DMP rule per profile. Subject and Action are sent as text through
            // ToString, AccountId goes out under the API name advertiser_id, and the ad ids,
            // custom value and frequency count are copied unchanged.
            var items = new List<Api.DmpService.profiles>();
            foreach (var item in datas)
            {
                // StartTime and EndTime are converted with MyConvert.ToDateTime and then turned
                // into text with the parameterless ToString, but only when present; a null time
                // stays null and is never converted. When FrequencyType is present it goes through
                // Parse into EFrequencyType and then back to text, so the API receives the enum's
                // text form.
                items.Add(new Api.DmpService.profiles()
                {
                    subject = item.Subject.ToString(),
                    ad_ids = item.AdIds,
                    advertiser_id = item.AccountId,
                    custom = item.Custom,
                    action = item.Action.ToString(),
                    start_time = null == item.StartTime ? null : MyConvert.ToDateTime(item.StartTime).ToString(),
                    end_time = null == item.EndTime ? null : MyConvert.ToDateTime(item.EndTime).ToString(),
                    frequency_count = item.FrequencyCount,
                    frequency_type = null == item.FrequencyType ? null : item.FrequencyType.Parse<EFrequencyType>().ToString()
                });
            }

            return items;
        }

        /// <summary>
        /// 获取商品库定向包
        /// </summary>
        /// <param name="datas">商品库定向</param>
        /// <returns>商品库定向包</returns>
        protected static List<Api.AdService.DpaProductTarget> GetDpaProductTarget(List<SDK.Model.DpaProductTarget> datas)
        {
            // A null target list gives null.
            if (null == datas)
                return null;

            var items = new List<Api.AdService.DpaProductTarget>();
            foreach (var item in datas)
            {
                // Title, type, rule and value are copied one-to-one. ToDpaProductTarget performs
                // the reverse mapping with the same four fields, so a round trip keeps all of
                // them.
                items.Add(new Api.AdService.DpaProductTarget()
                {
                    title = item.Title,
                    type = item.Type,
                    rule = item.Rule,
                    value = item.Value
                });
            }

            return items;
        }

        /// <summary>
        /// 获取自定义行为数据包
        /// </summary>
        /// <param name="datas">定向转化</param>
        /// <returns>自定义行为数据包</returns>
        protected static List<Api.AdService.IncludeCustomActionsItem> GetIncludeCustomActionsItem(List<SDK.Model.IncludeCustomActionsItem> datas)
        {
            // A null list gives null, so no custom-action package is built.
            if (null == datas)
                return null;


            var items = new List<Api.AdService.IncludeCustomActionsItem>();
            foreach (var item in datas)
            {
                // Days and code are copied unchanged. GetIncludeCustomActions builds the same pair
                // for the ToolsService type, and ToIncludeCustomActionsItem maps the AdService
                // type back.
                items.Add(new Api.AdService.IncludeCustomActionsItem()
                {
                    days = item.Days,
                    code = item.Code
                });
            }

            return items;
        }

        /// <summary>
        /// 获取地理位置列表
        /// </summary>
        /// <param name="datas">地理位置列表</param>
        /// <returns>地理位置列表</returns>
        protected static List<Api.AdService.GeoLocationItem> GetGeoLocationItem(List<SDK.Model.GeoLocationItem> datas)
        {
            // The result list is created before the null test. Unlike its sibling mappers, this
            // one therefore returns an empty list for null input: a null location list becomes []
            // in the request, not null.
            var items = new List<Api.AdService.GeoLocationItem>();
            if (null == datas)
                return items;

            foreach (var item in datas)
            {
                // Missing coordinates become 0, so an item with Long null and Lat 30.5 is sent
                // with long 0 and lat 30.5. The address parts (city, street number, street,
                // district, province) keep null as null and otherwise pass through. Radius and
                // name are copied directly.
                items.Add(new Api.AdService.GeoLocationItem()
                {
                    radius = item.Radius,
                    name = item.Name,
                    @long = null == item.Long ? 0 : item.Long,
                    lat = null == item.Lat ? 0 : item.Lat,
                    city = null == item.City ? null : item.City,
                    street_number = null == item.StreetNumber ? null : item.StreetNumber,
                    street = null == item.Street ? null : item.Street,
                    district = null == item.District ? null : item.District,
                    province = null == item.Province ? null : item.Province
                });
            }

            return items;
        }

        /// <summary>
        /// 获取广告的目标人群行为
        /// </summary>
        /// <param name="data">广告的目标人群行为</param>
        /// <returns>广告的目标人群行为</returns>
        protected static Api.AdService.ActionItem GetActionItem(SDK.Model.ActionItem data)
        {
            // Null gives null here. The reverse ToActionItem returns an object of empty lists for
            // null, so the two directions handle a missing action block differently.
            if (null == data)
                return null;

            // Categories, words and days pass through. Only the scene list is transformed, by
            // Adapter.AdapterPlan.ConvertActionScene, and only when it is non-null; a null scene
            // list stays null.
            return new Api.AdService.ActionItem()
            {
                action_categories = null == data.ActionCategories ? null : data.ActionCategories,
                action_days = data.ActionDays,
                action_scene = null == data.ActionScene ? null : Adapter.AdapterPlan.ConvertActionScene(data.ActionScene),
                action_words = null == data.ActionWords ? null : data.ActionWords
            };
        }

        /// <summary>
        /// 获取广告审核拒绝信息
        /// </summary>
        /// <param name="data">广告审核拒绝信息</param>
        /// <returns>广告审核拒绝信息对象</returns>
        protected Api.AdService.AdReject GetAdReject(SDK.Model.AdReject data)
        {
            // This is an instance method rather than a static one because it calls GetRejectData,
            // which is an instance method that a static method could not call without an instance.
            if (null == data)
                return null;

            // The nested reject reasons go through GetRejectData, which returns null for a null
            // list. An AdReject with no RejectData therefore yields reject_data null, while the ad
            // id is still set.
            return new Api.AdService.AdReject()
            {
                ad_id = data.AdId,
                reject_data = GetRejectData(data.RejectData),
            };
        }

        /// <summary>
        /// 获取广告拒绝原因
        /// </summary>
        /// <param name="datas">广告拒绝原因列表</param>
        /// <returns>广告拒绝原因对象集合</returns>
        protected List<Api.AdService.RejectData> GetRejectData(List<SDK.Model.RejectData> datas)
        {
            // A null reason list gives null. GetAdReject and GetCreativeReject both pass that null
            // straight into their reject_data field.
            if (null == datas)
                return null;

            var items = new List<Api.AdService.RejectData>();
            foreach (var item in datas)
            {
                // Each reason keeps its item and reason text unchanged. ToRejectData maps the same
                // two fields back.
                items.Add(new Api.AdService.RejectData()
                {
                    reject_item = item.RejectItem,
                    reject_reason = item.RejectReason
                });
            }

            return items;
        }

        /// <summary>
        /// 获取创意审核拒绝信息
        /// </summary>
        /// <param name="data">创意审核拒绝信息</param>
        /// <returns>创意审核拒绝信息</returns>
        protected Api.AdService.CreativeReject GetCreativeReject(SDK.Model.CreativeReject data)
        {
            // Instance method for the same reason as GetAdReject: both nested mappers it calls,
            // GetRejectData and GetMaterialReject, are instance methods.
            if (null == data)
                return null;

            // Reject data and material rejections are converted independently, so either one may
            // be null in the result while the other is filled.
            return new Api.AdService.CreativeReject()
            {
                creative_id = data.CreativeId,
                reject_data = GetRejectData(data.RejectData),
                material_reject = GetMaterialReject(data.MaterialReject)
            };
        }

        /// <summary>
        /// 获取流传式创意集
        /// </summary>
        /// <param name="datas">流传式创意数据集</param>
        /// <returns>流传式创意数据集</returns>
        protected static List<Api.CreativeService.CustomCreativeList> GetCreativeCustom(List<SDK.Model.CreativeItem> datas)
        {
            // A null creative list gives null.
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.CustomCreativeList>();
            foreach (var item in datas)
            {
                // Builds the custom-creative shape: singular title_material and video_material,
                // plus derive_poster_cid, third_party_id and playable_material. Each nested part
                // is converted by its own mapper, which returns null when that part is missing. A
                // creative with only a title and images therefore yields null video, playable,
                // component and abstract fields. image_mode uses the enum's ApiName rather than
                // ToString.
                items.Add(new Api.CreativeService.CustomCreativeList()
                {
                    image_mode = item.ImageMode.ApiName(),
                    derive_poster_cid = item.DerivePosterCid,
                    title_material = GetTitleMaterial(item.TitleMaterial),
                    image_materials = GetImageMaterials(item.ImageMaterials),
                    video_material = GetVideoMaterial(item.VideoMaterial),
                    sub_title_material = GetSubTitleMaterial(item.SubTitleMaterial),
                    playable_material = GetPlayableMaterial(item.PlayableMaterial),
                    component_materials = GetComponentMaterials(item.ComponentMaterials),
                    abstract_materials = GetAbstractMaterials(item.AbstractMaterials),
                    third_party_id = item.ThirdPartyId,
                    procedural_package = GetProceduralPackage(item.ProceduralPackage)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取程序化创意集
        /// </summary>
        /// <param name="datas">程序化创意数据集</param>
        /// <returns>程序化创意数据集</returns>
        protected static List<Api.CreativeService.CustomCreativeList> GetCreativeProcedural(List<SDK.Model.CreativeItem> datas)
        {
            // A null creative list gives null.
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.CustomCreativeList>();
            foreach (var item in datas)
            {
                // Procedural creatives use the same CustomCreativeList type but fill the plural
                // title_materials and video_materials lists instead of the singular fields. They
                // leave derive_poster_cid, third_party_id and playable_material unset. Choosing
                // the other of these two methods sends the materials under the other set of field
                // names.
                items.Add(new Api.CreativeService.CustomCreativeList()
                {
                    image_mode = item.ImageMode.ApiName(),
                    title_materials = GetTitleMaterials(item.TitleMaterials),
                    image_materials = GetImageMaterials(item.ImageMaterials), video_materials = GetVideoMaterials(item.VideoMaterials),
                    sub_title_material = GetSubTitleMaterial(item.SubTitleMaterial),
                    component_materials = GetComponentMaterials(item.ComponentMaterials),
                    abstract_materials = GetAbstractMaterials(item.AbstractMaterials),
                    procedural_package = GetProceduralPackage(item.ProceduralPackage)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取程序化包集
        /// </summary>
        /// <param name="data">程序化包数据集</param>
        /// <returns>程序化包数据集</returns>
        protected static Api.CreativeService.ProceduralPackage GetProceduralPackage(SDK.Model.ProceduralPackage data)
        {
            if (null == data)
                return null;

            // Only package_id is carried over; the SDK type already uses the API's snake_case name
            // for it.
            return new Api.CreativeService.ProceduralPackage()
            {
                package_id = data.package_id,
            };
        }

        /// <summary>
        /// 获取广告创意表
        /// </summary>
        /// <param name="data">广告创意表</param>
        /// <returns>广告创意表</returns>
        protected static Api.CreativeService.AdData GetAdData(SDK.Model.AdData data)
        {
            if (null == data)
                return null;

            // A flat copy of the ad's creative settings. The only transformed field is
            // creative_display_mode, which is sent as the enum's ApiName text; every other field
            // is copied as it is.
            return new Api.CreativeService.AdData()
            {
                third_industry_id = data.ThirdIndustryId,
                ad_keywords = data.AdKeywords,
                source = data.Source,
                ies_core_user_id = data.IesCoreUserId,
                playable_url = data.PlayableUrl,
                is_feed_and_fav_see = data.IsFeedAndFavSee,
                creative_auto_generate_switch = data.CreativeAutoGenerateSwitch,
                app_name = data.AppName,
                web_url = data.WebUrl,
                external_url = data.ExternalUrl,
                is_comment_disable = data.IsCommentDisable,
                ad_download_status = data.AdDownloadStatus,
                creative_display_mode = data.CreativeDisplayMode.ApiName(),
                is_presented_video = data.IsPresentedVideo,
                generate_derived_ad = data.GenerateDerivedAd
            };
        }

        /// <summary>
        /// 获取摘要素材列表
        /// </summary>
        /// <param name="datas">摘要素材列表</param>
        /// <returns>摘要素材列表</returns>
        protected static List<Api.CreativeService.AbstractMaterials> GetAbstractMaterials(List<SDK.Model.AbstractMaterials> datas)
        {
            // A null abstract list gives null.
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.AbstractMaterials>();
            foreach (var item in datas)
            {
                // Each abstract entry holds two parts: the text part, converted by
                // GetTextAbstractInfo, and the structured part, converted by whichever
                // GetMStructabstractinfo overload matches the declared type of StructAbstractInfo.
                items.Add(new Api.CreativeService.AbstractMaterials()
                {
                    text_abstract_info = GetTextAbstractInfo(item.TextAbstractInfo),
                    struct_abstract_info = GetMStructabstractinfo(item.StructAbstractInfo)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取文本摘要
        /// </summary>
        /// <param name="data">文本摘要</param>
        /// <returns>文本摘要</returns>
        protected static Api.CreativeService.TextAbstractInfo GetTextAbstractInfo(SDK.Model.TextAbstractInfo data)
        {
            if (null == data)
                return null;

            // Bid words go through GetMBidwordList (the MBidwordList type, with default_word), and
            // word ids go through GetWordList. This is a different mapper from GetMBidwordlist,
            // which GetMTextabstractinfo uses for the MBidwordlist type and its defaultword field.
            return new Api.CreativeService.TextAbstractInfo()
            {
                abstract_text = data.AbstractText,
                bidword_list = GetMBidwordList(data.BidwordList),
                word_list = GetWordList(data.WordList),
            };
        }

        /// <summary>
        /// 获取出价词列表
        /// </summary>
        /// <param name="datas">出价词列表</param>
        /// <returns>出价词列表</returns>
        protected static List<Api.CreativeService.MBidwordList> GetMBidwordList(List<SDK.Model.MBidwordList> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.MBidwordList>();
            foreach (var item in datas)
            {
                // Each bid word keeps only its default_word.
                items.Add(new Api.CreativeService.MBidwordList()
                {
                    default_word = item.DefaultWord
                });
            }

            return items;
        }

        /// <summary>
        /// 获取组件资源
        /// </summary>
        /// <param name="datas">组件资源列表</param>
        /// <returns>组件资源列表</returns>
        protected static List<Api.CreativeService.ComponentMaterials> GetComponentMaterials(List<SDK.Model.ComponentMaterials> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.ComponentMaterials>();
            foreach (var item in datas)
            {
                // Each component entry keeps only its component id.
                items.Add(new Api.CreativeService.ComponentMaterials()
                {
                    component_id = item.ComponentId
                });
            }

            return items;
        }

        /// <summary>
        /// 获取试玩素材
        /// </summary>
        /// <param name="data">试玩素材</param>
        /// <returns>试玩素材</returns>
        protected static Api.CreativeService.PlayableMaterial GetPlayableMaterial(SDK.Model.PlayableMaterial data)
        {
            if (null == data)
                return null;

            // The material is a thin wrapper whose only field is the playable info converted by
            // GetPlayableInfo. A material with null PlayableInfo therefore becomes a wrapper with
            // playable_info null, not null itself.
            return new Api.CreativeService.PlayableMaterial()
            {
                playable_info = GetPlayableInfo(data.PlayableInfo),
            };
        }

        /// <summary>
        /// 获取试玩信息
        /// </summary>
        /// <param name="data">试玩信息</param>
        /// <returns>试玩信息</returns>
        protected static Api.CreativeService.PlayableInfo GetPlayableInfo(SDK.Model.PlayableInfo data)
        {
            if (null == data)
                return null;

            // All four playable fields are sent, including preview_url. ToPlayableInfo reads back
            // only the other three.
            return new Api.CreativeService.PlayableInfo()
            {
                playable_url = data.PlayableUrl,
                playable_url_basic = data.PlayableUrlBasic,
                playable_orientation = data.PlayableOrientation,
                preview_url = data.PreviewUrl
            };
        }

        /// <summary>
        /// 获取商品副标题
        /// </summary>
        /// <param name="data">商品副标题</param>
        /// <returns>商品副标题</returns>
        protected static Api.CreativeService.SubTitleMaterial GetSubTitleMaterial(SDK.Model.SubTitleMaterial data)
        {
            if (null == data)
                return null;

            // Only the subtitle text is sent.
            return new Api.CreativeService.SubTitleMaterial()
            {
                sub_title = data.SubTitle
            };
        }

        /// <summary>
        /// 获取视频信息
        /// </summary>
        /// <param name="data">视频创意素材</param>
        /// <returns>视频创意素材</returns>
        protected static Api.CreativeService.VideoMaterial GetVideoMaterial(SDK.Model.VideoMaterial data)
        {
            if (null == data)
                return null;

            // The cover image and the video id come from GetImageInfo and GetVideoInfo. The DPA
            // template type is turned into text only when present, so a null template type stays
            // null in the request.
            return new Api.CreativeService.VideoMaterial()
            {
                image_info = GetImageInfo(data.ImageInfo),
                video_info = GetVideoInfo(data.VideoInfo),
                dpa_video_template_type = data.DpaVideoTemplateType == null ? null : data.DpaVideoTemplateType.ToString(),
                dpa_video_task_ids = data.DpaVideoTaskIds,
            };
        }
        /// <summary>
        /// 获取视频信息
        /// </summary>
        /// <param name="datas">视频创意素材</param>
        /// <returns>视频创意素材</returns>
        protected static List<Api.CreativeService.VideoMaterial> GetVideoMaterials(List<SDK.Model.VideoMaterial> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.VideoMaterial>();
            foreach (var item in datas)
            {
                // List form of the video material mapping, used by GetCreativeProcedural. Each
                // entry fills the same four fields from its own item: image info, video info,
                // template type text and task ids.
                items.Add(new Api.CreativeService.VideoMaterial()
                {
                    image_info = GetImageInfo(item.ImageInfo),
                    video_info = GetVideoInfo(item.VideoInfo),
                    dpa_video_template_type = item.DpaVideoTemplateType.ToString(),
                    dpa_video_task_ids = item.DpaVideoTaskIds,
                });
            }

            return items;
        }
        /// <summary>
        /// 获取素材表_视频信息
        /// </summary>
        /// <param name="data">素材表_视频信息</param>
        /// <returns>素材表_视频信息</returns>
        protected static Api.CreativeService.VideoInfo GetVideoInfo(SDK.Model.VideoInfoItem data)
        {
            if (null == data)
                return null;

            // Only the video id is carried over; the SDK type is VideoInfoItem, while the API type
            // is VideoInfo.
            return new Api.CreativeService.VideoInfo()
            {
                video_id = data.VideoId
            };
        }

        /// <summary>
        /// 获取封面/图片素材信息集
        /// </summary>
        /// <param name="datas">封面/图片素材信息集</param>
        /// <returns>封面/图片素材信息集</returns>
        protected static List<Api.CreativeService.ImageMaterials> GetImageMaterials(List<SDK.Model.ImageMaterials> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.ImageMaterials>();
            foreach (var item in datas)
            {
                // Each image keeps its own image_mode as ApiName text, plus its image info and an
                // optional template image. Each nested part is null when missing.
                items.Add(new Api.CreativeService.ImageMaterials()
                {
                    image_mode = item.ImageMode.ApiName(),
                    image_info = GetImageInfo(item.ImageInfo),
                    template_image = GetTemplateImage(item.TemplateImage)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取素材表_图片信息
        /// </summary>
        /// <param name="data">素材表_图片信息</param>
        /// <returns>素材表_图片信息</returns>
        protected static Api.CreativeService.ImageInfo GetImageInfo(SDK.Model.ImageInfoItem data)
        {
            if (null == data)
                return null;

            // Five fields are sent here. ToImageInfoItem maps back only web_uri, width and height,
            // so image_id and name are not read back on the response side.
            return new Api.CreativeService.ImageInfo()
            {
                image_id = data.ImageId,
                name = data.Name,
                width = data.Width,
                height = data.Height,
                web_uri = data.WebUri
            };
        }

        /// <summary>
        /// 获取模板图片素材
        /// </summary>
        /// <param name="data">模板图片素材</param>
        /// <returns>模板图片素材</returns>
        protected static Api.CreativeService.TemplateImage GetTemplateImage(SDK.Model.TemplateImage data)
        {
            if (null == data)
                return null;

            // The template id is copied, and its data list is converted by GetTemplateDataList,
            // which keeps only the background image ids.
            return new Api.CreativeService.TemplateImage()
            {
                template_id = data.TemplateId,
                template_data_list = GetTemplateDataList(data.TemplateDataList)
            };
        }

        /// <summary>
        /// 获取模板图片素材明细数据
        /// </summary>
        /// <param name="datas">模板图片素材明细数据</param>
        /// <returns>模板图片素材明细数据</returns>
        protected static List<Api.CreativeService.TemplateDataList> GetTemplateDataList(List<SDK.Model.TemplateDataList> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.TemplateDataList>();
            foreach (var item in datas)
            {
                // Each template data entry keeps only its background image id.
                items.Add(new Api.CreativeService.TemplateDataList()
                {
                    background_image_id = item.BackgroundImageId
                });
            }

            return items;
        }

        /// <summary>
        /// 获取标题素材
        /// </summary>
        /// <param name="data">标题素材</param>
        /// <returns>标题素材</returns>
        protected static Api.CreativeService.TitleMaterial GetTitleMaterial(SDK.Model.TitleMaterial data)
        {
            if (null == data)
                return null;

            // WordList and DpaWordList both go through GetWordList because they hold the same
            // WordList type. Bid words use GetBidwordList. GetTitleMaterials below applies the
            // same mapping to a list.
            return new Api.CreativeService.TitleMaterial()
            {
                title = data.Title,

                word_list = GetWordList(data.WordList),
                dpa_word_list = GetWordList(data.DpaWordList),
                bidword_list = GetBidwordList(data.BidwordList)
            };
        }

        /// <summary>
        /// 获取标题素材
        /// </summary>
        /// <param name="datas">标题素材</param>
        /// <returns>标题素材</returns>
        protected static List<Api.CreativeService.TitleMaterial> GetTitleMaterials(List<SDK.Model.TitleMaterial> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.TitleMaterial>();
            foreach (var item in datas)
            {
                // Same field mapping as GetTitleMaterial, repeated for each item. The two are
                // separate copies, so a field added to one is not picked up by the other.
                items.Add(new Api.CreativeService.TitleMaterial()
                {
                    title = item.Title,

                    word_list = GetWordList(item.WordList),
                    dpa_word_list = GetWordList(item.DpaWordList),
                    bidword_list = GetBidwordList(item.BidwordList)
                });
            }

            return items;
        }


        /// <summary>
        /// 获取文件粗排置顶词列表
        /// </summary>
        /// <param name="datas">文件粗排置顶词列表</param>
        /// <returns>文件粗排置顶词列表</returns>
        protected static List<Api.CreativeService.WordList> GetWordList(List<SDK.Model.WordList> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.WordList>();
            foreach (var item in datas)
            {
                // Each word entry keeps only its word_id.
                items.Add(new Api.CreativeService.WordList()
                {
                    word_id = item.WordId
                });
            }

            return items;
        }

        /// <summary>
        /// 获取出价词列表
        /// </summary>
        /// <param name="datas">出价词列表</param>
        /// <returns>出价词列表</returns>
        protected static List<Api.CreativeService.BidwordList> GetBidwordList(List<SDK.Model.BidwordList> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.BidwordList>();
            foreach (var item in datas)
            {
                // Same shape as GetMBidwordList but for the BidwordList type: each entry carries
                // only default_word.
                items.Add(new Api.CreativeService.BidwordList()
                {
                    default_word = item.DefaultWord
                });
            }

            return items;
        }

        /// <summary>
        /// 获取视频/图片审核拒绝
        /// </summary>
        /// <param name="datas">视频/图片审核拒绝</param>
        /// <returns>视频/图片审核拒绝</returns>
        protected List<Api.AdService.MaterialReject> GetMaterialReject(List<SDK.Model.MaterialReject> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.AdService.MaterialReject>();
            foreach (var item in datas)
            {
                // Instance method, called by GetCreativeReject. Each rejection keeps its material
                // type, title, image id, video id and reason. ToMaterialReject maps the same five
                // fields back.
                items.Add(new Api.AdService.MaterialReject()
                {
                    material_type = item.MaterialType,
                    title = item.Title,
                    image_id = item.ImageId,
                    video_id = item.VideoId,
                    reject_reason = item.RejectReason
                });
            }

            return items;
        }

        /// <summary>
        /// 获取素材库审核未通过原因
        /// </summary>
        /// <param name="data">素材库审核未通过原因</param>
        /// <returns>素材库审核未通过原因</returns>
        protected Api.CreativeService.Metarial GetMetarial(SDK.Model.Metarial data)
        {
            if (null == data)
                return null;

            // Single-object form; the reverse mapper ToMetarial works on a list instead.
            return new Api.CreativeService.Metarial()
            {
                title = data.Title,
                image_id = data.ImageId,
                video_id = data.VideoId,
                audit_reject_reason = data.AuditRejectReason
            };
        }

        /// <summary>
        /// 获取标题关联词集合
        /// </summary>
        /// <param name="datas">标题关联词集合</param>
        /// <returns>标题关联词集合</returns>
        protected static List<Api.CreativeService.TitleItem> GetTitleItem(List<SDK.Model.TitleItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.TitleItem>();
            foreach (var item in datas)
            {
                // Word ids arrive as text and are converted to long with ToLong, passing 0 as the
                // default; a null id list stays null. ToTitleItem turns the longs back into
                // strings, so the id list {"12","7"} becomes {12, 7} here and {"12","7"} on the
                // way back.
                items.Add(new Api.CreativeService.TitleItem()
                {
                    title = item.Title,
                    creative_word_ids = null == item.CreativeWordIds ? null : item.CreativeWordIds.Select(c => c.ToLong(0)).ToList(),
                    dpa_dict_ids = item.DpaDictIds,
                });
            }

            return items;
        }

        /// <summary>
        /// 获取图片集合
        /// </summary>
        /// <param name="datas">图片集合</param>
        /// <returns>图片集合</returns>
        protected static List<Api.CreativeService.ImageItem> GetImageItem(List<SDK.Model.ImageItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.ImageItem>();
            foreach (var item in datas)
            {
                // The image mode is sent as ApiName text. Image id, video id and the id lists are
                // copied, and a null template id list stays null.
                items.Add(new Api.CreativeService.ImageItem()
                {
                    image_mode = item.ImageMode.ApiName(),
                    image_id = item.ImageId,
                    video_id = item.VideoId,
                    image_ids = item.ImageIds,
                    template_ids = null == item.TemplateIds ? null : item.TemplateIds,
                });
            }

            return items;
        }

        /// <summary>
        /// 获取创意表
        /// </summary>
        /// <param name="datas">创意表</param>
        /// <returns>创意表</returns>
        protected static List<Api.CreativeService.CustomCreativeItem> GetCreativeItem(List<SDK.Model.CreativeItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.CustomCreativeItem>();
            foreach (var item in datas)
            {
                // Empty strings in Title, ImageId and VideoId become null, so Title "" gives title
                // null, while a title of a single space is sent as it is. The SDK's TemplateIds
                // list goes out under the singular template_id name. The DPA video template type
                // becomes text only when present. Both abstract parts go through
                // GetMStructabstractinfo and GetMTextabstractinfo.
                items.Add(new Api.CreativeService.CustomCreativeItem()
                {
                    creative_id = item.CreativeId,
                    title = "" == item.Title ? null : item.Title,
                    creative_word_ids = item.CreativeWordIds,
                    image_mode = item.ImageMode.ApiName(),
                    image_ids = item.ImageIds,
                    image_id = "" == item.ImageId ? null : item.ImageId,
                    video_id = "" == item.VideoId ? null : item.VideoId,
                    derive_poster_cid = item.DerivePosterCid,
                    template_id = null == item.TemplateIds ? null : item.TemplateIds,
                    third_party_id = item.ThirdPartyId,
                    dpa_dict_ids = null == item.DpaDictIds ? null : item.DpaDictIds,
                    dpa_template = item.DpaTemplate,
                    dpa_video_task_ids = null == item.DpaVideoTaskIds ? null : item.DpaVideoTaskIds,
                    template_image_id = item.TemplateImageId,
                    dpa_video_template_type = item.DpaVideoTemplateType == null ? null : item.DpaVideoTemplateType.ToString(),
                    struct_abstract_info = GetMStructabstractinfo(item.StructAbstractInfo),
                    text_abstract_info = GetMTextabstractinfo(item.TextAbstractInfo)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取创意摘要列表
        /// </summary>
        /// <param name="datas">创意摘要列表</param>
        /// <returns>创意摘要列表</returns>
        protected static List<Api.CreativeService.AbstractList> GetAbstractList(List<SDK.Model.AbstractList> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.AbstractList>();
            foreach (var item in datas)
            {
                // Pairs the text part, converted by GetMTextabstractinfo, with the structured
                // part. AbstractList uses the MTextabstractinfo types, whereas
                // GetAbstractMaterials uses the TextAbstractInfo types.
                items.Add(new Api.CreativeService.AbstractList()
                {
                    text_abstract_info = GetMTextabstractinfo(item.TextAbstractInfo),
                    struct_abstract_info = GetMStructabstractinfo(item.StructAbstractInfo)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取结果摘要列表
        /// </summary>
        /// <param name="datas">摘要列表</param>
        /// <returns>摘要列表</returns>
        protected static List<Api.CreativeService.MStructabstractinfo> GetMStructabstractinfo(List<SDK.Model.MStructabstractinfo> datas)
        {
            // List overload. The compiler chooses between this and the single-object overload
            // below by the argument's declared type.
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.MStructabstractinfo>();
            foreach (var item in datas)
            {
                // Each entry keeps its label and text, the same pair the single-object overload
                // maps.
                items.Add(new Api.CreativeService.MStructabstractinfo()
                {
                    abstract_label = item.AbstractLabel,
                    abstract_text = item.AbstractText
                });
            }

            return items;
        }

        /// <summary>
        /// 获取結構化创意摘要对象
        /// </summary>
        /// <param name="data">结构化创意摘要对象</param>
        /// <returns>结构化创意摘要对象</returns>
        protected static Api.CreativeService.MStructabstractinfo GetMStructabstractinfo(SDK.Model.MStructabstractinfo data)
        {
            if (null == data)
                return null;

            return new Api.CreativeService.MStructabstractinfo()
            {
                abstract_label = data.AbstractLabel,
                abstract_text = data.AbstractText
            };
        }

        /// <summary>
        /// 获取文本创意对象
        /// </summary>
        /// <param name="data">文本创意摘要信息</param>
        /// <returns>文本创意摘要信息</returns>
        protected static Api.CreativeService.MTextabstractinfo GetMTextabstractinfo(SDK.Model.MTextabstractinfo data)
        {
            if (null == data)
                return null;

            // The SDK's CreativeWordids is sent as creative_word_ids. Bid words go through
            // GetMBidwordlist, whose API type uses defaultword without an underscore.
            return new Api.CreativeService.MTextabstractinfo()
            {
                abstract_text = data.AbstractText,
                creative_word_ids = data.CreativeWordids,
                bidword_list = GetMBidwordlist(data.BidwordList)
            };
        }

        /// <summary>
        /// 获取出价词列表
        /// </summary>
        /// <param name="datas">出价词列表</param>
        /// <returns>出价词列表</returns>
        protected static List<Api.CreativeService.MBidwordlist> GetMBidwordlist(List<SDK.Model.MBidwordlist> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.MBidwordlist>();
            foreach (var item in datas)
            {
                // The API field here is defaultword, not default_word as in the BidwordList and
                // MBidwordList types.
                items.Add(new Api.CreativeService.MBidwordlist()
                {
                    defaultword = item.DefaultWord
                });
            }

            return items;
        }
        /// <summary>
        /// 获取商品卡列表
        /// </summary>
        /// <param name="datas">商品卡列表</param>
        /// <returns>商品卡列表</returns>
        protected static List<Api.CreativeService.CommerceCards> GetCommerceCards(List<SDK.Model.CommerceCards> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.CommerceCards>();
            foreach (var item in datas)
            {
                // Nine card fields are copied unchanged, including the start and end times, with
                // no format conversion. ToCommerceCards also reads source and image_info, which
                // this direction does not send.
                items.Add(new Api.CreativeService.CommerceCards()
                {
                    type = item.Type,
                    start_time = item.StartTime,
                    end_time = item.EndTime,
                    image_id = item.ImageId,
                    title = item.Title,
                    button_text = item.ButtonText,
                    advanced_duration_type = item.AdvancedDurationType,
                    advanced_duration = item.AdvancedDuration,
                    external_url = item.ExternalUrl
                });
            }

            return items;
        }

        /// <summary>
        /// 获取卡片
        /// </summary>
        /// <param name="data">商品卡片</param>
        /// <returns>商品卡片</returns>
        protected static Api.CreativeService.PromotionCard GetPromotionCard(SDK.Model.PromotionCard data)
        {
            if (null == data)
                return null;

            // Copied field by field; a null selling-points value stays null, and any other value
            // is passed through unchanged.
            return new Api.CreativeService.PromotionCard()
            {
                enable_store_pack = data.EnableStorePack,
                product_selling_points = null == data.ProductSellingPoints ? null : data.ProductSellingPoints,
                product_description = data.ProductDescription,
                call_to_action = data.CallToAction,
                enable_personal_action = data.EnablePersonalAction,
                product_image_id = data.ProductImageId
            };
        }

        /// <summary>
        /// 获取视频集合
        /// </summary>
        /// <param name="datas">视频集合</param>
        /// <returns>视频集合</returns>
        protected static List<Api.CreativeService.ImageInfo1> GetImageInfo1(List<SDK.Model.ImageInfo1> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.CreativeService.ImageInfo1>();
            foreach (var item in datas)
            {
                // Url, width and height for each entry; ToImageInfo1 maps them back.
                items.Add(new Api.CreativeService.ImageInfo1()
                {
                    url = item.Url,
                    width = item.Width,
                    height = item.Height
                });
            }

            return items;
        }


        /// <summary>
        /// 获取视频集合
        /// </summary>
        /// <param name="datas">视频集合</param>
        /// <returns>视频集合</returns>
        protected static List<Api.ToolsService.ToolsVideoInfo> GetToolsVideoInfo(List<Model.ToolsVideoInfo> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.ToolsService.ToolsVideoInfo>();
            foreach (var item in datas)
            {
                // On the SDK side, tools video info uses the Model namespace types rather than
                // SDK.Model. Id, width, height and url are copied.
                items.Add(new Api.ToolsService.ToolsVideoInfo()
                {
                    id = item.Id,
                    width = item.Width,
                    height = item.Height,
                    url = item.Url
                });
            }

            return items;
        }

        /// <summary>
        /// 获取视频过审失败列表
        /// </summary>
        /// <param name="datas">视频过审失败列表</param>
        /// <returns>视频过审失败列表</returns>
        protected static List<Api.ToolsService.FailList> GetFailList(List<Model.FailList> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.ToolsService.FailList>();
            foreach (var item in datas)
            {
                // The failure reason is sent as the text of FailReason via ToString. ToFailList
                // parses it back into EFailReason and stores the enum's integer value.
                items.Add(new Api.ToolsService.FailList()
                {
                    video_id = item.VideoId,
                    image_id = item.ImageId,
                    target_advertiser_id = item.TargetAdvertiserId,
                    fail_reason = item.FailReason.ToString()
                });
            }

            return items;
        }

        /// <summary>
        /// 获取视频ID以及上传状态
        /// </summary>
        /// <param name="datas">视频ID以及上传状态</param>
        /// <returns>视频ID以及上传状态</returns>
        protected static List<Api.ToolsService.Videos> GetVideos(List<Model.Videos> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.ToolsService.Videos>();
            foreach (var item in datas)
            {
                // File name and video id for each entry; ToVideos maps them back.
                items.Add(new Api.ToolsService.Videos()
                {
                    filename = item.Filename,
                    video_id = item.VideoId
                });
            }

            return items;
        }

        /// <summary>
        /// 获取自定义行为数据包
        /// </summary>
        /// <param name="datas">定向转化</param>
        /// <returns>自定义行为数据包</returns>
        protected static List<Api.ToolsService.IncludeCustomActionsItem> GetIncludeCustomActions(List<SDK.Model.IncludeCustomActionsItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Api.ToolsService.IncludeCustomActionsItem>();
            foreach (var item in datas)
            {
                // Same two fields as GetIncludeCustomActionsItem, but built for the ToolsService
                // type, so the two results are not interchangeable.
                items.Add(new Api.ToolsService.IncludeCustomActionsItem()
                {
                    code = item.Code,
                    days = item.Days
                });
            }

            return items;
        }

        /// <summary>
        /// 获取修改预算聚合
        /// </summary>
        /// <param name="datas">修改预算聚合明细列表</param>
        /// <returns>修改预算聚合明细列表</returns>
        protected static List<SDK.Model.AdUpdateBudgetItem> ToAdUpdateBudgetItem(List<Api.AdService.AdUpdateBudgetItem> datas)
        {
            // Reverse of GetAdUpdateBudgetItem. From here on, the To* methods read API responses
            // into SDK objects and again return null for null input.
            if (null == datas)
                return null;

            var items = new List<SDK.Model.AdUpdateBudgetItem>();
            foreach (var item in datas)
            {
                items.Add(new SDK.Model.AdUpdateBudgetItem()
                {
                    AdId = item.ad_id,
                    Budget = item.budget
                });
            }

            return items;
        }

        /// <summary>
        /// 获取共享账户列表
        /// </summary>
        /// <param name="datas">共享账户列表</param>
        /// <returns>共享账户列表</returns>
        protected static List<SDK.Model.SharedAdvertisers> ToSharedAdvertisers(List<Api.ToolsService.SharedAdvertisers> datas)
        {
            // A null account list gives null.
            if (null == datas)
                return null;

            var items = new List<SDK.Model.SharedAdvertisers>();
            foreach (var item in datas)
            {
                // The id and name of each shared advertiser account are copied under the SDK
                // names.
                items.Add(new SDK.Model.SharedAdvertisers()
                {
                    SharedAdvertiserId = item.shared_advertiser_id,
                    SharedAdvertiserName = item.shared_advertiser_name
                });
            }

            return items;
        }

        /// <summary>
        /// 获取转化目标列表
        /// </summary>
        /// <param name="datas">转化目标列表</param>
        /// <returns>转化目标列表</returns>
        protected static List<SDK.Model.ActiveConvert> ToActiveConvert(List<Api.ToolsService.ActiveConvert> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.ActiveConvert>();
            foreach (var item in datas)
            {
                // Text fields pass through. Source and ConvertDataType are parsed into
                // EConvTargetGenSource and EConvStatisMode. Each belong entry is parsed into
                // EFormUrlSource and copied into a new list. Deep conversion targets go through
                // ToDeepExternalActions and stay null when absent.
                items.Add(new SDK.Model.ActiveConvert()
                {
                    ConvertId = item.convert_id,
                    ActionTrackUrl = item.action_track_url,
                    Disabled = item.disabled,
                    ExternalAction = item.external_action,
                    ExternalActionName = item.external_action_name,
                    ExternalActions = null == item.external_actions ? null : item.external_actions,
                    ExternalName = item.external_name,
                    Source = item.source.Parse<EConvTargetGenSource>(),
                    Belong = null == item.belong ? null : item.belong.Parse<QuaveNor.EFormUrlSource>().Select(b => b).ToList(),
                    ConvertDataType = item.convert_data_type.Parse<EConvStatisMode>(),
                    DeepExternalActions = null == item.deep_external_actions ? null : ToDeepExternalActions(item.deep_external_actions)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取转化类型列表
        /// </summary>
        /// <param name="datas">转化类型列表</param>
        /// <returns>转化类型列表</returns>
        protected static List<SDK.Model.ToolsAdConvertQueryList> ToConverts(List<Api.ToolsService.ToolsAdConverQuery> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.ToolsAdConvertQueryList>();
            foreach (var item in datas)
            {
                // Each convert type carries its own list of targets, converted by ToActiveConvert;
                // a null target list stays null.
                items.Add(new SDK.Model.ToolsAdConvertQueryList()
                {
                    ConvertType = item.convert_type,
                    Disabled = item.disabled,
                    ExternalActions = ToActiveConvert(item.external_actions)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取深度转化目标列表
        /// </summary>
        /// <param name="datas">深度转化目标列表</param>
        /// <returns>深度转化目标列表</returns>
        protected static List<SDK.Model.DeepExternalActions> ToDeepExternalActions(List<Api.ToolsService.DeepExternalActions> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.DeepExternalActions>();
            foreach (var item in datas)
            {
                // The deep action text is parsed into EDeepConvType; the name and disabled flag
                // are copied.
                items.Add(new SDK.Model.DeepExternalActions()
                {
                    DeepExternalAction = item.deep_external_action.Parse<EDeepConvType>(),
                    DeepExternalName = item.deep_external_name,
                    Disabled = item.disabled
                });
            }

            return items;
        }

        /// <summary>
        /// 获取模板数据
        /// </summary>
        /// <param name="datas">模板数据</param>
        /// <returns>模板数据</returns>
        protected static List<SDK.Model.TemplateData> ToTemplateData(List<Api.ToolsService.TemplateData> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.TemplateData>();
            foreach (var item in datas)
            {
                // Web url and template image url for each entry.
                items.Add(new SDK.Model.TemplateData()
                {
                    WebUrl = item.web_url,
                    TemplateImageUrl = item.template_image_url
                });
            }

            return items;
        }

        /// <summary>
        /// 获取商品库类目
        /// </summary>
        /// <param name="datas">商品库类目</param>
        /// <returns>商品库类目</returns>
        protected static List<SDK.Model.DpaCategoryItem> ToDpaCategoryItem(List<Api.ToolsService.DpaCategoryItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.DpaCategoryItem>();
            foreach (var item in datas)
            {
                // Subs is converted by calling this method again, so the output tree has the same
                // depth and shape as the input, and a leaf whose subs is null gets Subs null. For
                // example, a root with two subs, each with null subs, yields a root with two SDK
                // children whose Subs are null.
                items.Add(new SDK.Model.DpaCategoryItem()
                {
                    Id = item.id,
                    Name = item.name,
                    Parent = item.parent,
                    Subs = ToDpaCategoryItem(item.subs)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取操作记录列表
        /// </summary>
        /// <param name="datas">更新日志集合</param>
        /// <returns>更新日志集合</returns>
        protected static List<SDK.Model.ChangeLog> ToChangeLog(List<Api.DmpService.ChangeLog> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.ChangeLog>();
            foreach (var item in datas)
            {
                // Action and status are cast directly from the API numbers to EActions? and
                // EStatusFile?. A C# enum cast does not check that the number is a defined member,
                // and null stays null.
                items.Add(new SDK.Model.ChangeLog()
                {
                    ChangeLogId = item.change_log_id,
                    CreateTime = item.create_time,
                    ModifyTime = item.modify_time,
                    Action = (EActions?)item.action,
                    FilePaths = item.file_paths,
                    Status = (EStatusFile?)item.status,
                    FileStorageType = item.file_storage_type,
                    DataFormat = item.data_format,
                    Message = item.message
                });
            }

            return items;
        }

        /// <summary>
        /// 获取人群包列表
        /// </summary>
        /// <param name="data">人群包</param>
        /// <returns>人群包</returns>
        protected SDK.Model.Audience ToAudience(Api.DmpService.Audience data)
        {
            if (null == data)
                return null;

            // Numeric codes for custom type, source, status and push status are cast directly to
            // their nullable enums. Delivery status arrives as text and goes through Parse. The
            // data source id is converted to long by MyConvert.ToLong, and advertiser_id is
            // renamed AccountId.
            return new SDK.Model.Audience()
            {
                AccountId = data.advertiser_id,
                CustomAudienceId = data.custom_audience_id,
                Name = data.name,
                CustomType = (ETouTiao.Dmp.DataType?)data.custom_type,
                Source = (ESource?)data.source,
                Status = (ESourceOfCrowdPack?)data.status,
                PushStatus = (EPushStatus?)data.push_status,
                UploadNum = data.upload_num,
                CoverNum = data.cover_num,
                ExpiryDate = data.expiry_date,
                CreateTime = data.create_time,
                ModifyTime = data.modify_time,
                Isdel = data.isdel,
                CalculateSubType = data.calculate_sub_type,
                CalculateType = data.calculate_type,
                DataSourceId = MyConvert.ToLong(data.data_source_id),
                Tag = data.tag,
                ThirdPartyInfo = data.third_party_info,
                DeliveryStatus = data.delivery_status.Parse<EDeliveryStatus>()
            };
        }

        /// <summary>
        /// 获取兴趣行为类目建议
        /// </summary>
        /// <param name="datas">兴趣行为类目建议</param>
        /// <returns>兴趣行为类目建议</returns>
        protected static List<SDK.Model.ToolsInterestActionCategory> ToChildren(List<Api.ToolsService.ToolsInterestActionCategoryRsp> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.ToolsInterestActionCategory>();
            foreach (var item in datas)
            {
                // Recursive like ToDpaCategoryItem: children are converted by this same method.
                // Ids arrive as text and are converted with MyConvert.ToInt, passing 0 as the
                // default.
                items.Add(new SDK.Model.ToolsInterestActionCategory()
                {
                    Children = ToChildren(item.children),
                    Num = item.num,
                    Id = MyConvert.ToInt(item.id, 0),
                    Name = item.name
                });
            }

            return items;
        }

        /// <summary>
        /// 获取兴趣行为关键词建议
        /// </summary>
        /// <param name="datas">兴趣行为关键词建议</param>
        /// <returns>兴趣行为关键词建议</returns>
        protected static List<SDK.Model.Keywrod> ToKeyWords(List<Api.ToolsService.Keywrod> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.Keywrod>();
            foreach (var item in datas)
            {
                // Ids are converted to long with MyConvert.ToLong, passing 0 as the default; num
                // and name pass through unchanged.
                items.Add(new SDK.Model.Keywrod()
                {
                    Num = item.num,
                    Id = MyConvert.ToLong(item.id, 0),
                    Name = item.name
                });
            }

            return items;
        }

        /// <summary>
        /// 获取兴趣行为标签查询接口
        /// </summary>
        /// <param name="datas">兴趣行为标签查询接口</param>
        /// <returns>兴趣行为标签查询接口</returns>
        protected static List<SDK.Model.Categorie> ToCategorie(List<Api.ToolsService.Categorie> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.Categorie>();
            foreach (var item in datas)
            {
                // Field names shift here: cover_num_str becomes Num and value becomes Name.
                // Children are not read, unlike in ToCategories, which reads the same API type
                // recursively.
                items.Add(new SDK.Model.Categorie()
                {
                    Num = item.cover_num_str,
                    Id = item.id,
                    Name = item.value
                });
            }

            return items;
        }

        
        /// <summary>
        /// 获取兴趣标签词表
        /// </summary>
        /// <param name="datas">兴趣标签词表</param>
        /// <returns>兴趣标签词表</returns>
        protected static List<SDK.Model.InterestTagsWord> ToInterestTagsWord(List<Api.ToolsService.InterestTagsWord> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.InterestTagsWord>();
            foreach (var item in datas)
            {
                // Word text and word id for each entry.
                items.Add(new SDK.Model.InterestTagsWord()
                {
                    Word = item.word,
                    WordId = item.word_id,
                });
            }

            return items;
        }


        /// <summary>
        /// 获取抖音达人列表查询接口
        /// </summary>
        /// <param name="datas">抖音达人列表查询接口</param>
        /// <returns>抖音达人列表查询接口</returns>
        protected static List<SDK.Model.Categories> ToCategories(List<Api.ToolsService.Categorie> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.Categories>();
            foreach (var item in datas)
            {
                // Reads the same Categorie API type as ToCategorie, but keeps the cover and fan
                // counts as text and recurses into children, building a tree of Categories.
                items.Add(new SDK.Model.Categories()
                {
                    Id = item.id,
                    CoverNumStr = item.cover_num_str,
                    FansNumStr = item.fans_num_str,
                    Value = item.value,
                    Children = ToCategories(item.children),
                });
            }

            return items;
        }

        /// <summary>
        /// 获取抖音达人列表查询接口
        /// </summary>
        /// <param name="datas">抖音达人列表查询接口</param>
        /// <returns>抖音达人列表查询接口</returns>
        protected static List<SDK.Model.Author> ToAuthor(List<Api.ToolsService.Author> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.Author>();
            foreach (var item in datas)
            {
                // Copies the seven author fields one-to-one under the SDK names; the counts stay
                // as text.
                items.Add(new SDK.Model.Author()
                {
                    AuthorName = item.author_name,
                    CoverNumStr = item.cover_num_str,
                    TotalFansNumStr = item.total_fans_num_str,
                    LabelId = item.label_id,
                    AwemeId = item.aweme_id,
                    Avatar = item.avatar,
                    CategoryName = item.category_name,
                });
            }

            return items;
        }

        /// <summary>
        /// 获取受众定向
        /// </summary>
        /// <param name="data">随意定向</param>
        /// <returns>受众定向</returns>
        protected SDK.Model.AudienceItem ToAudienceItem(Api.AdService.AudienceItem data)
        {
            if (null == data)
                return null;

            // This is an instance method because ToIncludeCustomActionsItem, used for the included
            // and excluded custom actions, is an instance method. API text fields are parsed into
            // enums with Parse. Several id lists are copied into new lists with Select and ToList,
            // so changing the returned lists does not change the response lists. Actions is never
            // null, because ToActionItem returns an empty-lists object for null.
            return new SDK.Model.AudienceItem()
            {
                AudiencePackageId = data.audience_package_id,
                LaunchPrice = data.launch_price,
                InterestActionMode = data.interest_action_mode.Parse<EActionInterestType>(),
                Actions = ToActionItem(data.action),
                InterestCategories = data.interest_categories,
                InterestWords = data.interest_words,
                Geolocation = ToGeoLocationItem(data.geolocation),
                AwemeFansNumbers = data.aweme_fans_numbers != null ? data.aweme_fans_numbers.Select(a => a).ToList() : null,
                FilterAwemeAbnormalActive = data.filter_aweme_abnormal_active,
                FilterAwemeFansCount = data.filter_aweme_fans_count,
                FilterOwnAwemeFans = data.filter_own_aweme_fans,
                RetargetingTagsInclude = data.retargeting_tags_include,
                RetargetingTagsExclude = data.retargeting_tags_exclude,
                Gender = data.gender.Parse<QuaveNor.EGender>(),
                Age = data.age.Parse<EAge>(),
                AndroidOsv = data.android_osv.Parse<EAndroidVersion>(),
                IosOsv = data.ios_osv.Parse<QuaveNor.EIosVersion>(),
                Ac = data.ac.Parse<QuaveNor.ENetType>(),
                DeviceBrand = data.device_brand.Parse<EDeviceBrand>(),
                ArticleCategory = data.article_category.Parse<EArticleCategory>(),
                Platform = data.platform.Parse<QuaveNor.EPlatformType>(),
                Carrier = data.carrier.Parse<ECarrierType>(),
                AdTag = data.ad_tag != null ? data.ad_tag.Select(a => a).ToList() : null,
                ActivateType = data.activate_type.Parse<EFirstActive>(),
                InterestTags = data.interest_tags != null ? data.interest_tags.Select(a => a).ToList() : null,
                LocationType = data.location_type.Parse<QuaveNor.ELocationType>(),
                District = data.district.Parse<EDistrict>(),
                City = data.city,
                BusinessIds = data.business_ids != null ? data.business_ids.Select(a => a).ToList() : null,
                AppBehaviorTarget = data.app_behavior_target.Parse<EActionAudienceType>(),
                AppCategory = data.app_category != null ? data.app_category.Select(a => a).ToList() : null,
                AppIds = data.app_ids != null ? data.app_ids.Select(a => a).ToList() : null,
                DpaLocalAudience = data.dpa_local_audience,
                IncludeCustomActions = ToIncludeCustomActionsItem(data.include_custom_actions),
                ExcludeCustomActions = ToIncludeCustomActionsItem(data.exclude_custom_actions),
                SuperiorPopularityType = data.superior_popularity_type.Parse<QuaveNor.EMediaAudience>(),
                FlowPackage = data.flow_package,
                ExcludeFlowPackage = data.exclude_flow_package,
                DeviceType = data.device_type.Parse<EDeviceType>(),
                AutoExtendEnabled = data.auto_extend_enabled,
                AutoExtendTargets = data.auto_extend_targets.Parse<ECanOpenAudience>(),
                AwemeFanAccounts = data.aweme_fan_accounts,
                AwemeFanBehaviors = data.aweme_fan_behaviors.Parse<EBehaviors>(),
                ConvertedTimeDuration = data.converted_time_duration,
            };
        }

        /// <summary>
        /// 获取受众定向
        /// </summary>
        /// <param name="data">随意定向</param>
        /// <returns>受众定向</returns>
        protected SDK.Model.AudienceItem ToAudienceItemNew(Api.AdService.AudienceItemNew data)
        {
            if (null == data)
                return null;

            // Reads the newer audience shape into the same SDK.Model.AudienceItem. It adds
            // AwemeFanTimeScope and AwemeFanCategories and copies AwemeFanAccounts into a new
            // list. It does not fill AudiencePackageId, InterestWords, InterestTags,
            // AppBehaviorTarget, AppCategory, AppIds, DpaLocalAudience, the included and excluded
            // custom actions, or ConvertedTimeDuration.
            return new SDK.Model.AudienceItem()
            {
                District = data.district.Parse<EDistrict>(),
                City = data.city,
                BusinessIds = data.business_ids != null ? data.business_ids.Select(A => A).ToList() : null,
                Geolocation = ToGeoLocationItem(data.geolocation),
                LocationType = data.location_type.Parse<QuaveNor.ELocationType>(),
                Gender = data.gender.Parse<QuaveNor.EGender>(),
                Age = data.age.Parse<EAge>(),
                RetargetingTagsInclude = data.retargeting_tags_include,
                RetargetingTagsExclude = data.retargeting_tags_exclude,
                InterestActionMode = data.interest_action_mode.Parse<EActionInterestType>(),
                Actions = ToActionItem(data.action),
                InterestCategories = data.interest_categories,
                AdTag = data.ad_tag != null ? data.ad_tag.Select(A => A).ToList() : null,
                AwemeFanBehaviors = data.aweme_fan_behaviors.Parse<EBehaviors>(),
                AwemeFanTimeScope = data.aweme_fan_time_scope.Parse<EAwemeFanTimeScope>(),
                AwemeFanCategories = data.aweme_fan_categories != null ? data.aweme_fan_categories.Select(A => A).ToList() : null,
                AwemeFanAccounts = data.aweme_fan_accounts != null ? data.aweme_fan_accounts.Select(A => A).ToList() : null,
                AwemeFansNumbers = data.aweme_fans_numbers != null ? data.aweme_fans_numbers.Select(A => A).ToList() : null,
                FilterAwemeAbnormalActive = data.filter_aweme_abnormal_active,
                FilterAwemeFansCount = data.filter_aweme_fans_count,
                FilterOwnAwemeFans = data.filter_own_aweme_fans,
                SuperiorPopularityType = data.superior_popularity_type.Parse<QuaveNor.EMediaAudience>(),
                FlowPackage = data.flow_package,
                ExcludeFlowPackage = data.exclude_flow_package,
                Platform = data.platform.Parse<QuaveNor.EPlatformType>(),
                AndroidOsv = data.android_osv.Parse<EAndroidVersion>(),
                IosOsv = data.ios_osv.Parse<QuaveNor.EIosVersion>(),
                DeviceType = data.device_type.Parse<EDeviceType>(),
                Ac = data.ac.Parse<QuaveNor.ENetType>(),
                Carrier = data.carrier.Parse<ECarrierType>(),
                ActivateType = data.activate_type.Parse<EFirstActive>(),
                ArticleCategory = data.article_category.Parse<EArticleCategory>(),
                DeviceBrand = data.device_brand.Parse<EDeviceBrand>(),
                LaunchPrice = data.launch_price,
                AutoExtendEnabled = data.auto_extend_enabled,
                AutoExtendTargets = data.auto_extend_targets.Parse<ECanOpenAudience>()
            };
        }

        /// <summary>
        /// 资源库导入图片id中图片基础信息对象
        /// </summary>
        /// <param name="data">资源库导入图片id中图片基础信息对象</param>
        /// <returns>资源库导入图片id中图片基础信息对象</returns>
        protected static SDK.Model.ImageInfos ToImageInfos(Api.ToolsService.ImageInfos data)
        {
            if (null == data)
                return null;

            // Only height, width and image id are read.
            return new SDK.Model.ImageInfos()
            {
                Height = data.height,
                Width = data.width,
                ImageId = data.image_id
            };
        }

        /// <summary>
        /// 获取商品库定向包
        /// </summary>
        /// <param name="datas">商品库定向</param>
        /// <returns>商品库定向包</returns>
        protected static List<SDK.Model.DpaProductTarget> ToDpaProductTarget(List<Api.AdService.DpaProductTarget> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.DpaProductTarget>();
            foreach (var item in datas)
            {
                // Reverse of GetDpaProductTarget, with the same four fields.
                items.Add(new SDK.Model.DpaProductTarget()
                {
                    Title = item.title,
                    Rule = item.rule,
                    Type = item.type,
                    Value = item.value,
                });
            }

            return items;
        }

        /// <summary>
        /// 视频集合
        /// </summary>
        /// <param name="data">视频集合</param>
        /// <returns>视频集合</returns>
        protected static SDK.Model.VideoInfos ToVideoInfos(Api.ToolsService.VideoInfos data)
        {
            if (null == data)
                return null;

            // Image mode and status arrive as text and are parsed into EMaterialType1 and
            // EVideosStatus; size and video id are copied.
            return new SDK.Model.VideoInfos()
            {
                Height = data.height,
                Width = data.width,
                ImageMode = data.image_mode.Parse<EMaterialType1>(),
                Status = data.status.Parse<EVideosStatus>(),
                VideoId = data.video_id
            };
        }

        /// <summary>
        /// 获取广告的目标人群行为
        /// </summary>
        /// <param name="data">广告的目标人群行为</param>
        /// <returns>广告的目标人群行为</returns>
        protected static SDK.Model.ActionItem ToActionItem(Api.AdService.ActionItem data)
        {
            // A null action block yields an object with empty category, scene and word lists and
            // null days, not null. Callers such as ToAudienceItem therefore always receive an
            // object they can read.
            if (null == data)
                return new SDK.Model.ActionItem()
                {
                    ActionCategories = new List<long>(),
                    ActionDays = null,
                    ActionScene = new List<EActionScene>(),
                    ActionWords = new List<long>()
                };

            // When the block is present, null lists inside it stay null. The scenes are parsed
            // into EActionScene, while categories, words and days are copied.
            return new SDK.Model.ActionItem()
            {
                ActionCategories = null == data.action_categories ? null : data.action_categories,
                ActionDays = data.action_days,
                ActionScene = null == data.action_scene ? null : data.action_scene.Parse<EActionScene>(),
                ActionWords = null == data.action_words ? null : data.action_words
            };
        }

        /// <summary>
        /// 获取地理位置列表
        /// </summary>
        /// <param name="datas">地理位置列表</param>
        /// <returns>地理位置列表</returns>
        protected static List<SDK.Model.GeoLocationItem> ToGeoLocationItem(List<Api.AdService.GeoLocationItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.GeoLocationItem>();
            foreach (var item in datas)
            {
                // Reverse of GetGeoLocationItem, but without its defaults: coordinates are copied
                // without the zero fallback, and a null list gives null rather than an empty list.
                items.Add(new SDK.Model.GeoLocationItem()
                {
                    Radius = item.radius,
                    Name = item.name,
                    Long = item.@long,
                    Lat = item.lat,
                    City = item.city,
                    StreetNumber = item.street_number,
                    Street = item.street,
                    District = item.district,
                    Province = item.province
                });
            }

            return items;
        }

        /// <summary>
        /// 获取自定义行为数据包
        /// </summary>
        /// <param name="datas">定向转化</param>
        /// <returns>自定义行为数据包</returns>
        protected List<SDK.Model.IncludeCustomActionsItem> ToIncludeCustomActionsItem(List<Api.AdService.IncludeCustomActionsItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.IncludeCustomActionsItem>();
            foreach (var item in datas)
            {
                // Used by ToAudienceItem for both the included and the excluded custom actions;
                // days and code are copied.
                items.Add(new SDK.Model.IncludeCustomActionsItem()
                {
                    Days = item.days,
                    Code = item.code
                });
            }

            return items;
        }

        /// <summary>
        /// 获取广告审核拒绝信息
        /// </summary>
        /// <param name="data">广告审核拒绝信息</param>
        /// <returns>广告审核拒绝信息对象</returns>
        protected SDK.Model.AdReject ToAdReject(Api.AdService.AdReject data)
        {
            if (null == data)
                return null;

            // Reverse of GetAdReject; the nested reasons come back through ToRejectData.
            return new SDK.Model.AdReject()
            {
                AdId = data.ad_id,
                RejectData = ToRejectData(data.reject_data),
            };
        }

        /// <summary>
        /// 获取广告审核拒绝信息
        /// </summary>
        /// <param name="datas">广告审核拒绝信息</param>
        /// <returns>广告审核拒绝信息对象</returns>
        protected List<SDK.Model.RejectData> ToRejectData(List<Api.AdService.RejectData> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.RejectData>();
            foreach (var item in datas)
            {
                // Item and reason for each entry.
                items.Add(new SDK.Model.RejectData()
                {
                    RejectItem = item.reject_item,
                    RejectReason = item.reject_reason
                });
            }

            return items;
        }

        /// <summary>
        /// 获取创意审核拒绝信息
        /// </summary>
        /// <param name="datas">创意审核拒绝信息</param>
        /// <returns>创意审核拒绝信息</returns>
        protected List<SDK.Model.CreativeReject> ToCreativeReject(List<Api.AdService.CreativeReject> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.CreativeReject>();
            foreach (var item in datas)
            {
                // Each creative rejection reuses ToRejectData and ToMaterialReject, both instance
                // methods, which is why this method is an instance method too.
                items.Add(new SDK.Model.CreativeReject()
                {
                    CreativeId = item.creative_id,
                    RejectData = ToRejectData(item.reject_data),
                    MaterialReject = ToMaterialReject(item.material_reject)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取视频/图片审核拒绝
        /// </summary>
        /// <param name="datas">视频/图片审核拒绝</param>
        /// <returns>视频/图片审核拒绝</returns>
        protected List<SDK.Model.MaterialReject> ToMaterialReject(List<Api.AdService.MaterialReject> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.MaterialReject>();
            foreach (var item in datas)
            {
                // The five material rejection fields, copied unchanged.
                items.Add(new SDK.Model.MaterialReject()
                {
                    MaterialType = item.material_type,
                    Title = item.title,
                    ImageId = item.image_id,
                    VideoId = item.video_id,
                    RejectReason = item.reject_reason
                });
            }

            return items;
        }

        /// <summary>
        /// 获取素材库审核未通过原因
        /// </summary>
        /// <param name="datas">素材库审核未通过原因</param>
        /// <returns>素材库审核未通过原因</returns>
        protected List<SDK.Model.Metarial> ToMetarial(List<Api.CreativeService.Metarial> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.Metarial>();
            foreach (var item in datas)
            {
                // Four fields for each entry. This list form is the reverse of the single-object
                // GetMetarial.
                items.Add(new SDK.Model.Metarial()
                {
                    Title = item.title,
                    ImageId = item.image_id,
                    VideoId = item.video_id,
                    AuditRejectReason = item.audit_reject_reason,
                });
            }

            return items;
        }

        /// <summary>
        /// 获取标题关联词集合
        /// </summary>
        /// <param name="datas">标题关联词集合</param>
        /// <returns>标题关联词集合</returns>
        protected List<SDK.Model.TitleItem> ToTitleItem(List<Api.CreativeService.TitleItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.TitleItem>();
            foreach (var item in datas)
            {
                // Converts the longs back to strings with ToString, reversing GetTitleItem; for
                // example, 12 becomes "12". A null id list stays null.
                items.Add(new SDK.Model.TitleItem()
                {
                    Title = item.title,
                    CreativeWordIds = null == item.creative_word_ids ? null : item.creative_word_ids.Select(c => c.ToString()).ToList(),
                    DpaDictIds = item.dpa_dict_ids,
                });
            }

            return items;
        }

        /// <summary>
        /// 获取图片集合
        /// </summary>
        /// <param name="datas">图片集合</param>
        /// <returns>图片集合</returns>
        protected List<SDK.Model.ImageItem> ToImageItem(List<Api.CreativeService.ImageItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.ImageItem>();
            foreach (var item in datas)
            {
                // The image mode text is parsed into EMaterialType1; the ids are copied.
                items.Add(new SDK.Model.ImageItem()
                {
                    ImageMode = item.image_mode.Parse<QuaveNor.EMaterialType1>(),
                    ImageId = item.image_id,
                    VideoId = item.video_id,
                    ImageIds = item.image_ids,
                    TemplateIds = item.template_ids,
                });
            }

            return items;
        }

        /// <summary>
        /// 获取创意表
        /// </summary>
        /// <param name="datas">创意表</param>
        /// <returns>创意表</returns>
        protected List<SDK.Model.CreativeItem> ToCreativeItem(List<Api.CreativeService.CustomCreativeItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.CreativeItem>();
            foreach (var item in datas)
            {
                // Reverse of GetCreativeItem, but without its empty-string rule, so a null title
                // comes back as null. template_id is read into TemplateIds, and the template type
                // is parsed into EDpaVideoTemplateType. Playable and component info, which
                // GetCreativeItem does not send, are read through ToPlayableInfo and
                // ToComponentInfo.
                items.Add(new SDK.Model.CreativeItem()
                {
                    CreativeId = item.creative_id,
                    Title = item.title,
                    CreativeWordIds = item.creative_word_ids,
                    ImageMode = item.image_mode.Parse<QuaveNor.EMaterialType1>(),
                    ImageIds = item.image_ids,
                    ImageId = item.image_id,
                    VideoId = item.video_id,
                    DerivePosterCid = item.derive_poster_cid,
                    TemplateIds = null == item.template_id ? null : item.template_id,
                    DpaDictIds = null == item.dpa_dict_ids ? null : item.dpa_dict_ids,
                    DpaTemplate = item.dpa_template,
                    DpaVideoTaskIds = null == item.dpa_video_task_ids ? null : item.dpa_video_task_ids,
                    DpaVideoTemplateType = item.dpa_video_template_type.Parse<EDpaVideoTemplateType>(),
                    TemplateImageId = item.template_image_id,
                    ThirdPartyId = item.third_party_id,
                    StructAbstractInfo = ToMStructabstractinfo(item.struct_abstract_info),
                    TextAbstractInfo = ToMTextabstractinfo(item.text_abstract_info),
                    PlayableInfo = ToPlayableInfo(item.playable_info),
                    ComponentInfo = ToComponentInfo(item.component_info),
                });
            }

            return items;
        }

        /// <summary>
        /// 获取试玩信息
        /// </summary>
        /// <param name="data">试玩信息</param>
        /// <returns>试玩信息</returns>
        protected static SDK.Model.PlayableInfo ToPlayableInfo(Api.CreativeService.PlayableInfo data)
        {
            if (null == data)
                return null;

            // Three of the four fields that GetPlayableInfo sends; preview_url is not read back.
            return new SDK.Model.PlayableInfo()
            {
                PlayableUrlBasic = data.playable_url_basic,
                PlayableOrientation = data.playable_orientation,
                PlayableUrl = data.playable_url,
            };
        }

        /// <summary>
        /// 获取创意摘要列表
        /// </summary>
        /// <param name="datas">创意摘要列表</param>
        /// <returns>创意摘要列表</returns>
        protected static List<SDK.Model.AbstractList> ToAbstractList(List<Api.CreativeService.AbstractList> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.AbstractList>();
            foreach (var item in datas)
            {
                // The text part goes through ToMTextabstractinfo and the structured part through
                // ToMStructabstractinfo, mirroring GetAbstractList.
                items.Add(new SDK.Model.AbstractList()
                {
                    TextAbstractInfo = ToMTextabstractinfo(item.text_abstract_info),
                    StructAbstractInfo = ToMStructabstractinfo(item.struct_abstract_info)
                });
            }

            return items;
        }

        /// <summary>
        /// 获取结果摘要列表
        /// </summary>
        /// <param name="datas">摘要列表</param>
        /// <returns>摘要列表</returns>
        protected static List<SDK.Model.MStructabstractinfo> ToMStructabstractinfo(List<Api.CreativeService.MStructabstractinfo> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.MStructabstractinfo>();
            foreach (var item in datas)
            {
                // Label and text for each entry; the single-object overload below maps the same
                // pair.
                items.Add(new SDK.Model.MStructabstractinfo()
                {
                    AbstractLabel = item.abstract_label,
                    AbstractText = item.abstract_text
                });
            }

            return items;
        }

        /// <summary>
        /// 获取結構化创意摘要对象
        /// </summary>
        /// <param name="data">结构化创意摘要对象</param>
        /// <returns>结构化创意摘要对象</returns>
        protected static SDK.Model.MStructabstractinfo ToMStructabstractinfo(Api.CreativeService.MStructabstractinfo data)
        {
            if (null == data)
                return null;

            return new SDK.Model.MStructabstractinfo()
            {
                AbstractLabel = data.abstract_label,
                AbstractText = data.abstract_text
            };
        }

        /// <summary>
        /// 获取文本创意对象
        /// </summary>
        /// <param name="data">文本创意摘要信息</param>
        /// <returns>文本创意摘要信息</returns>
        protected static SDK.Model.MTextabstractinfo ToMTextabstractinfo(Api.CreativeService.MTextabstractinfo data)
        {
            if (null == data)
                return null;

            // CreativeWordids keeps its SDK spelling; the bid words come back through
            // ToMBidwordlist, which reads defaultword.
            return new SDK.Model.MTextabstractinfo()
            {
                AbstractText = data.abstract_text,
                CreativeWordids = data.creative_word_ids,
                BidwordList = ToMBidwordlist(data.bidword_list)
            };
        }

        /// <summary>
        /// 获取出价词列表
        /// </summary>
        /// <param name="datas">出价词列表</param>
        /// <returns>出价词列表</returns>
        protected static List<SDK.Model.MBidwordlist> ToMBidwordlist(List<Api.CreativeService.MBidwordlist> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.MBidwordlist>();
            foreach (var item in datas)
            {
                items.Add(new SDK.Model.MBidwordlist()
                {
                    DefaultWord = item.defaultword
                });
            }

            return items;
        }

        /// <summary>
        /// 获取商品卡列表
        /// </summary>
        /// <param name="datas">商品卡列表</param>
        /// <returns>商品卡列表</returns>
        protected static List<SDK.Model.CommerceCards> ToCommerceCards(List<Api.CreativeService.CommerceCards> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.CommerceCards>();
            foreach (var item in datas)
            {
                // Adds source and the card image, read through ToImageInfoItem, to the nine fields
                // that GetCommerceCards sends.
                items.Add(new SDK.Model.CommerceCards()
                {
                    Type = item.type,
                    StartTime = item.start_time,
                    EndTime = item.end_time,
                    ImageId = item.image_id,
                    Title = item.title,
                    ButtonText = item.button_text,
                    AdvancedDurationType = item.advanced_duration_type,
                    AdvancedDuration = item.advanced_duration,
                    ExternalUrl = item.external_url,
                    Source = item.source,

                    ImageInfo = ToImageInfoItem(item.image_info),
                });
            }

            return items;
        }

        /// <summary>
        /// 获取图片资源集合
        /// </summary>
        /// <param name="data">图片资源集合</param>
        /// <returns>图片资源集合</returns>
        protected static SDK.Model.ImageInfoItem ToImageInfoItem(Api.CreativeService.ImageInfo data)
        {
            if (null == data)
                return null;

            // Only web uri, width and height are read; image id and name are not carried into
            // ImageInfoItem.
            return new SDK.Model.ImageInfoItem()
            {
                WebUri = data.web_uri,
                Width = data.width,
                Height = data.height
            };
        }

        /// <summary>
        /// 获取组件表
        /// </summary>
        /// <param name="datas">组件表</param>
        /// <returns>组件表</returns>
        protected static List<SDK.Model.ComponentInfo> ToComponentInfo(List<Api.CreativeService.ComponentInfo> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.ComponentInfo>();
            foreach (var item in datas)
            {
                // Component id for each entry.
                items.Add(new SDK.Model.ComponentInfo()
                {
                    ComponentId = item.component_id
                });
            }

            return items;
        }

        /// <summary>
        /// 获取卡片
        /// </summary>
        /// <param name="data">商品卡片</param>
        /// <returns>商品卡片</returns>
        protected static SDK.Model.PromotionCard ToPromotionCard(Api.CreativeService.PromotionCard data)
        {
            if (null == data)
                return null;

            // Reverse of GetPromotionCard over the same six fields.
            return new SDK.Model.PromotionCard()
            {
                EnableStorePack = data.enable_store_pack,
                ProductSellingPoints = null == data.product_selling_points ? null : data.product_selling_points,
                ProductDescription = data.product_description,
                CallToAction = data.call_to_action,
                EnablePersonalAction = data.enable_personal_action,
                ProductImageId = data.product_image_id
            };
        }

        /// <summary>
        /// 获取视频集合
        /// </summary>
        /// <param name="datas">视频集合</param>
        /// <returns>视频集合</returns>
        protected static List<SDK.Model.ImageInfo1> ToImageInfo1(List<Api.CreativeService.ImageInfo1> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.ImageInfo1>();
            foreach (var item in datas)
            {
                // Reverse of GetImageInfo1: url, width and height.
                items.Add(new SDK.Model.ImageInfo1()
                {
                    Url = item.url,
                    Width = item.width,
                    Height = item.height
                });
            }

            return items;
        }

        /// <summary>
        /// 获取视频集合
        /// </summary>
        /// <param name="datas">视频集合</param>
        /// <returns>视频集合</returns>
        protected static List<Model.ToolsVideoInfo> ToToolsVideoInfo(List<Api.ToolsService.ToolsVideoInfo> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Model.ToolsVideoInfo>();
            foreach (var item in datas)
            {
                // Reverse of GetToolsVideoInfo: id, width, height and url.
                items.Add(new Model.ToolsVideoInfo()
                {
                    Id = item.id,
                    Width = item.width,
                    Height = item.height,
                    Url = item.url
                });
            }

            return items;
        }

        /// <summary>
        /// 获取视频过审失败列表
        /// </summary>
        /// <param name="datas">视频过审失败列表</param>
        /// <returns>视频过审失败列表</returns>
        protected static List<Model.FailList> ToFailList(List<Api.ToolsService.FailList> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Model.FailList>();
            foreach (var item in datas)
            {
                // The reason text is parsed into EFailReason and stored as its integer value, so
                // FailReason on Model.FailList is a number.
                items.Add(new Model.FailList()
                {
                    VideoId = item.video_id,
                    ImageId = item.image_id,
                    TargetAdvertiserId = item.target_advertiser_id,
                    FailReason = (int)item.fail_reason.Parse<EFailReason>()
                });
            }

            return items;
        }

        /// <summary>
        /// 获取视频ID以及上传状态
        /// </summary>
        /// <param name="datas">视频ID以及上传状态</param>
        /// <returns>视频ID以及上传状态</returns>
        protected static List<Model.Videos> ToVideos(List<Api.ToolsService.Videos> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Model.Videos>();
            foreach (var item in datas)
            {
                // Reverse of GetVideos: file name and video id.
                items.Add(new Model.Videos()
                {
                    Filename = item.filename,
                    VideoId = item.video_id
                });
            }

            return items;
        }

        /// <summary>
        /// 获取视频ID以及上传状态
        /// </summary>
        /// <param name="datas">视频ID以及上传状态</param>
        /// <returns>视频ID以及上传状态</returns>
        protected static List<Model.Videoss> ToVideoss(List<Api.ToolsService.Videoss> datas)
        {
            if (null == datas)
                return null;

            var items = new List<Model.Videoss>();
            foreach (var item in datas)
            {
                // The status code text is parsed into EVideoStatusCode and stored as an integer.
                items.Add(new Model.Videoss()
                {
                    VideoId = item.video_id,
                    StatusCode = (int)item.status_code.Parse<EVideoStatusCode>()
                });
            }

            return items;
        }

        /// <summary>
        /// 获取头像信息
        /// </summary>
        /// <param name="data">头像信息</param>
        /// <returns>头像信息</returns>
        protected static SDK.Model.AvatarInfo ToAvatarInfo(Api.AdvertiserService.AvatarInfo data)
        {
            if (null == data)
                return null;

            // Both the live and the audit image uris are kept, along with the image size.
            return new SDK.Model.AvatarInfo()
            {
                WebUri = data.web_uri,
                AuditWebUri = data.audit_web_uri,
                Height = data.height,
                Width = data.width
            };
        }

        /// <summary>
        /// 相似受众包覆盖人群集合
        /// </summary>
        /// <param name="data">相似受众包覆盖人群集合</param>
        /// <returns>相似受众包覆盖人群集合</returns>
        protected static SDK.Model.Coverage ToCoverage(Api.ToolsService.Coverage data)
        {
            if (null == data)
                return null;

            // Only the count num is carried over.
            return new SDK.Model.Coverage()
            {
                Num = data.num
            };
        }

        /// <summary>
        /// 聚合任务回显
        /// </summary>
        /// <param name="datas">聚合任务回显</param>
        /// <returns>聚合任务回显</returns>
        protected static List<SDK.Model.Log> ToLog(List<Api.ToolsService.Log> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.Log>();
            foreach (var item in datas)
            {
                // Eight log fields, copied as they are; operator needs the @ prefix because it is
                // a C# keyword.
                items.Add(new SDK.Model.Log()
                {
                    ContentTitle = item.content_title,
                    ObjectType = item.object_type,
                    ObjectId = item.object_id,
                    ObjectName = item.object_name,
                    CreateTime = item.create_time,
                    ContentLog = item.content_log,
                    Operator = item.@operator,
                    OptIp = item.opt_ip
                });
            }

            return items;
        }

        /// <summary>
        /// 获取区域定向
        /// </summary>
        /// <param name="datas">区域定向</param>
        /// <returns>区域定向</returns>
        protected static List<SDK.Model.ToolsRegionGetItem> ToToolsRegionGetItem(List<Api.ToolsService.ToolsRegionGetItem> datas)
        {
            // A null region list gives null.
            if (null == datas)
                return null;


            var items = new List<SDK.Model.ToolsRegionGetItem>();
            foreach (var item in datas)
            {
                // Id, name, parent id and level for each region entry. No tree is built; parent
                // links stay as ids.
                items.Add(new SDK.Model.ToolsRegionGetItem()
                {
                    Id = item.id,
                    Name = item.name,
                    ParentId = item.parent_id,
                    RegionLevel = item.region_level
                });
            }

            return items;
        }

        /// <summary>
        /// 获取企业号商品列表
        /// </summary>
        /// <param name="datas">企业号商品列表</param>
        /// <returns>企业号商品列表</returns>
        protected static List<SDK.Model.ToolsAdvertiserGoodsListItem> ToToolsAdvertiserGoodsListItem(List<Api.ToolsService.ToolsAdvertiserGoodsListItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.ToolsAdvertiserGoodsListItem>();
            foreach (var item in datas)
            {
                // Pay type, business type, check status and status arrive as text, are parsed into
                // their enums and are stored as integers. The create time goes through ToDateTime.
                // Stock, sales count and url pass through.
                items.Add(new SDK.Model.ToolsAdvertiserGoodsListItem()
                {
                    ProductId = item.product_id,
                    ProductName = item.product_name,
                    PayType = (int)item.pay_type.Parse<EGoodsPayType>(),
                    BizType = (int)item.biz_type.Parse<EGoodsBusiessType>(),
                    CreateTime = item.create_time.ToDateTime(),
                    CheckStatus = (int)item.check_status.Parse<EGoodsExamineStatus>(),
                    Status = (int)item.status.Parse<EGoodsULStatus>(),
                    Stock = item.stock,
                    SellNum = item.sell_num,
                    Url = item.url
                });
            }

            return items;
        }

        /// <summary>
        /// 获取工程号行业信息列表建议
        /// </summary>
        /// <param name="datas">工程号行业信息列表建议</param>
        /// <returns>工程号行业信息列表建议</returns>
        protected static List<SDK.Model.ToolsAdIndustryGetItem> ToIndustry(List<Api.ToolsService.ToolsAdIndustryGetItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.ToolsAdIndustryGetItem>();
            foreach (var item in datas)
            {
                // The ids and names of all three industry levels are copied, along with the
                // entry's own id, name and level.
                items.Add(new SDK.Model.ToolsAdIndustryGetItem()
                {
                    IndustryId = item.industry_id,
                    IndustryName = item.industry_name,
                    Level = item.level,
                    FirstIndustryId = item.first_industry_id,
                    FirstIndustryName = item.first_industry_name,
                    SecondIndustryId = item.second_industry_id,
                    SecondIndustryName = item.second_industry_name,
                    ThirdIndustryId = item.third_industry_id,
                    ThirdIndustryName = item.third_industry_name
                });
            }

            return items;
        }

        /// <summary>
        /// 获取应用下载链接
        /// </summary>
        /// <param name="datas">应用下载链接</param>
        /// <returns>应用下载链接</returns>
        protected static List<SDK.Model.DownloadItem> ToDownloadItem(List<Api.ToolsService.DownloadItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.DownloadItem>();
            foreach (var item in datas)
            {
                // advertiser_id is renamed AccountId, and the modify time goes through ToDateTime;
                // the other download fields are copied.
                items.Add(new SDK.Model.DownloadItem()
                {
                    Id = item.id,
                    AccountId = item.advertiser_id,
                    CdnUrl = item.cdn_url,
                    TosUrl = item.tos_url,
                    Name = item.name,
                    PackageName = item.package_name,
                    Size = item.size,
                    Version = item.version,
                    ModifyTime = item.modify_time.ToDateTime(),
                    ChannelCode = item.channel_code
                });
            }

            return items;
        }

        /// <summary>
        /// 获取应用包
        /// </summary>
        /// <param name="datas">应用包</param>
        /// <returns>应用包</returns>
        protected static List<SDK.Model.PackageItem> ToPackageItem(List<Api.ToolsService.PackageItem> datas)
        {
            if (null == datas)
                return null;

            var items = new List<SDK.Model.PackageItem>();
            foreach (var item in datas)
            {
                // The create time goes through ToDateTime; the advertisers list and the status are
                // copied as they are.
                items.Add(new SDK.Model.PackageItem()
                {
                    Id = item.id,
                    Name = item.name,
                    Advertisers = item.advertisers,
                    CreateTime = item.create_time.ToDateTime(),
                    Status = item.status
                });
            }

            return items;
        }

        /// <summary>
        /// 获取重定向人群
        /// </summary>
        /// <param name="data">重定向人群</param>
        /// <returns>重定向人群</returns>
        protected static SDK.Model.AudiencePackageAudience ToAudiencePackageAudience(Api.ToolsService.AudiencePackageAudience data)
        {
            if (null == data)
                return null;

            // List fields are copied into new lists only when present, so null stays null.
            // ActionScene is parsed into EActionScene and each value is turned back into text.
            // Nullable numeric switches such as auto_extend_enabled are cast to int only when they
            // have a value, so the cast never runs on null. Geolocation and bind info go through
            // ToGeoLocationItem and ToBind_info.
            return new SDK.Model.AudiencePackageAudience()
            {
                RetargetingTags = null == data.retargeting_tags ? null : data.retargeting_tags.Select(d => d).ToList(),
                RetargetingTagsExclude = null == data.retargeting_tags_exclude ? null : data.retargeting_tags_exclude.Select(d => d).ToList(),
                Gender = data.gender.Parse<QuaveNor.EGender>(),
                Age = data.age.Parse<EAge>(),
                AndroidOsv = data.android_osv.Parse<EAndroidVersion>(),
                IosOsv = data.ios_osv.Parse<QuaveNor.EIosVersion>(),
                Ac = data.ac.Parse<QuaveNor.ENetType>(),
                DeviceBrand = data.device_brand.Parse<EDeviceBrand>(),
                ArticleCategory = data.article_category.Parse<EArticleCategory>(),
                Platform = data.platform.Parse<QuaveNor.EPlatformType>(),
                Carrier = data.carrier.Parse<ECarrierType>(),
                ActivateType = data.activate_type.Parse<EFirstActive>(),
                AppCategory = null == data.app_category ? null : data.app_category.Select(d => d).ToList(),
                AppIds = null == data.app_ids ? null : data.app_ids.Select(d => d).ToList(),
                LaunchPrice = null == data.launch_price ? null : data.launch_price.Select(d => d).ToList(),
                InterestActionMode = data.interest_action_mode.Parse<EActionInterestType>(),
                ActionScene = null == data.action_scene ? null : data.action_scene.Parse<EActionScene>().Select(d => d.ToString()).ToList(),
                ActionDays = data.action_days,
                ActionCategories = null == data.action_categories ? null : data.action_categories,
                ActionWords = null == data.action_words ? null : data.action_words,
                InterestCategories = null == data.interest_categories ? null : data.interest_categories.Select(d => d).ToList(),
                InterestWords = null == data.interest_words ? null : data.interest_words.Select(d => d).ToList(),
                City = null == data.city ? null : data.city.Select(d => d).ToList(),
                BusinessIds = null == data.business_ids ? null : data.business_ids.Select(d => d).ToList(),
                District = data.district.Parse<EDistrict>(),
                LocationType = data.location_type.Parse<QuaveNor.ELocationType>(),
                Geolocation = ToGeoLocationItem(data.geolocation),
                AutoExtendEnabled = data.auto_extend_enabled == null ? null : (int)data.auto_extend_enabled,
                AutoExtendTargets = data.auto_extend_targets == null ? null : data.auto_extend_targets,
                AwemeFansNumbers = data.aweme_fans_numbers == null ? null : data.aweme_fans_numbers,
                FilterAwemeAbnormalActive = data.filter_aweme_abnormal_active == null ? null : (int)data.filter_aweme_abnormal_active,
                FilterAwemeFansCount = data.filter_aweme_fans_count == null ? null : (int)data.filter_aweme_fans_count,
                OwnAwemeNumber = data.own_aweme_number == null ? null : data.own_aweme_number,
                FilterOwnAwemeFans = data.filter_own_aweme_fans == null ? null : (int)data.filter_own_aweme_fans,
                BindInfo = ToBind_info(data.bind_info),
                SuperiorPopularityType = data.superior_popularity_type == null ? null : data.superior_popularity_type,
                FlowPackage = data.flow_package == null ? null : data.flow_package,
                ExcludeFlowPackage = data.exclude_flow_package == null ? null : data.exclude_flow_package
            };
        }

        /// <summary>
        /// 获取模板绑定的计划ID集合
        /// </summary>
        /// <param name="datas">模板绑定的计划ID集合</param>
        /// <returns>模板绑定的计划ID集合</returns>
        protected static List<SDK.Model.BindInfo> ToBind_info(List<Api.ToolsService.BindInfo> datas)
        {
            // A null bind list gives null.
            if (null == datas)
                return null;

            var items = new List<SDK.Model.BindInfo>();
            foreach (var item in datas)
            {
                // Each bound entry keeps only its ad id, stored under the name Plan.
                items.Add(new SDK.Model.BindInfo()
                {
                    Plan = item.ad_id
                });
            }

            return items;
        }
        #endregion
    }
}
