using System;
using System.Collections.Generic;
using Kuaishou.Http;

namespace QuaveNor.Kuaishou.API
{
    /// <summary>
    /// Groups every creative endpoint of the advertising API. Each method wraps its request in
    /// PostData and sends it through KuaishouHttpClient.PostWithRetry, using a URL from BuildUrl
    /// and the same trailing arguments throughout, so the methods differ only in their types and
    /// URL segments.
    /// </summary>
    public class CreativeService : serviceBasic
    {
        #region list
        /// <summary>
        /// Unlike the other request types here, this one derives from getRequest and declares no
        /// advertiser_id of its own. Any account scoping it has comes from the base type. The
        /// nullable filters stay null when a caller leaves them unset, so a filter that was not
        /// given is not sent as zero.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 查询创意列表 Request
        /// </summary>
        public class listRequest : getRequest
        {


            /// <summary>
            /// 计划ID
            /// 长度小于等于256个字符
            /// </summary>
            public Nullable<long> campaign_id { get; set; }

            /// <summary>
            /// 单元 ID
            /// 长度小于等于256个字符
            /// </summary>
            public Nullable<long> unit_id { get; set; }

            /// <summary>
            /// 创意ID
            /// 长度小于等于256个字符
            /// </summary>
            public Nullable<long> creative_id { get; set; }

            /// <summary>
            /// 创意名称, 支持模糊搜索
            /// 长度小于等于256个字符
            /// </summary>
            public string creative_name { get; set; }

            /// <summary>
            /// 创意ID数组
            /// 长度小于等于256个字符
            /// </summary>
            public long[] creative_ids { get; set; }

            /// <summary>
            /// 1-未删除 2-已删除
            /// </summary>
            public Nullable<int> status { get; set; }
        }

        /// <summary>
        /// total_count is the overall match count, which can be larger than details.Count. Use it,
        /// not the list length, to tell whether more results exist.
        /// </summary>
        public class listResponse
        {
            /// <summary>
            /// 总条数
            /// </summary>
            public int total_count { get; set; }
            /// <summary>
            /// 信息
            /// </summary>
            public List<CreativeInfo> details { get; set; }
        }

        /// <summary>
        /// 创意信息
        /// </summary>
        public class CreativeInfo
        {
            /// <summary>
            /// 创意计划ID
            /// </summary>
            public long campaign_id { get; set; }
            /// <summary>
            /// 创意单元ID
            /// </summary>
            public long unit_id { get; set; }

            /// <summary>
            /// 创意ID
            /// </summary>
            public long creative_id { get; set; }

            /// <summary>
            /// 创意名称
            /// </summary>
            public string creative_name { get; set; }
            /// <summary>
            /// 创意素材类型
            /// </summary>
            public int creative_material_type { get; set; }
            /// <summary>
            /// 视频ID，视频创意时有效
            /// </summary>
            public string photo_id { get; set; }
            /// <summary>
            /// 视频播放URL
            /// </summary>
            public string[] material_url { get; set; }
            /// <summary>
            /// 图片Token，图片创意时有效
            /// </summary>
            public string[] image_tokens { get; set; }
            /// <summary>
            /// 创意状态
            /// </summary>
            public int status { get; set; }
            /// <summary>
            /// 状态
            /// </summary>
            public int put_status { get; set; }
            /// <summary>
            /// 创意创建渠道
            /// 0：默认值（未知来源） 1：投放平台 2：开放平台 4：AAA制作平台
            /// </summary>
            public int create_channel { get; set; }

            /// <summary>
            /// 详细审核结果
            /// </summary>
            public string review_detail { get; set; }
            /// <summary>
            /// 拒审视频截图
            /// </summary>
            public List<string> reject_video_snapshot { get; set; }

            /// <summary>
            /// 原生样式信息列表
            /// </summary>
            public List<NewExposeTag> new_expose_tag { get; set; }

            /// <summary>
            /// 封面图链接，视频创意时有效
            /// </summary>
            public string cover_url { get; set; }

            /// <summary>
            /// 封面的Token，视频创意时有效
            /// </summary>
            public string image_token { get; set; }

            /// <summary>
            /// 首帧类型，视频创意时
            /// </summary>
            public int first_frame_type { get; set; }

            /// <summary>
            /// 封面宽度，视频创意时有效
            /// </summary>
            public long cover_width { get; set; }
            /// <summary>
            /// 封面高度，视频创意时有效
            /// </summary>
            public long cover_height { get; set; }
            /// <summary>
            /// 封面带字的底图链接，视频创意且sticker_style!=NONE时有效
            /// </summary>
            public string overlay_bg_url { get; set; }

            /// <summary>
            /// 封面带字的底图Token，视频创意且sticker_style!=NONE时有效
            /// </summary>
            public string overlay_bg_image_token { get; set; }

            /// <summary>
            /// 贴纸主标题
            /// </summary>
            public string sticker_title { get; set; }

            /// <summary>
            /// 贴纸样式ID，视频创意时有效
            /// </summary>
            public string overlay_type { get; set; }

            /// <summary>
            /// 展示方样式，
            /// </summary>
            public DisplayInfo display_info { get; set; }

            /// <summary>
            /// 展示方标签，
            /// </summary>
            public string short_slogan { get; set; }


            /// <summary>
            /// 展示方手填标签，
            /// </summary>
            public string expose_tag { get; set; }


            /// <summary>
            /// 广告商ID
            /// </summary>
            public long site_id { get; set; }

            /// <summary>
            /// 点击监控地址
            /// </summary>
            public string click_track_url { get; set; }

            /// <summary>
            /// 曝光监控地址
            /// </summary>
            public string impression_url { get; set; }

            /// <summary>
            /// 视频创意完播监控地址
            /// </summary>
            public string ad_photo_played_t3s_url { get; set; }

            /// <summary>
            /// actionbar点击监控地址
            /// </summary>
            public string actionbar_click_url { get; set; }

            /// <summary>
            /// 程序化创意物料
            /// </summary>
            public ProgrammedCreativeMaterial programmed_creative_material { get; set; }

            /// <summary>
            /// 创意创建时间
            /// </summary>
            public string create_time { get; set; }
            /// <summary>
            /// 创意修改时间，该字段仅限创意修改后才有返回
            /// </summary>
            public string update_time { get; set; }
            /// <summary>
            /// 创意类目
            /// </summary>
            public Nullable<int> creative_category { get; set; }
            /// <summary>
            /// 创意标签
            /// </summary>
            public List<string> creative_tag { get; set; }
        }
        /// <summary>
        /// text marks the button span with start and end indexes written inline. If you change the
        /// wording around the button, update those indexes to match, or the button text is cut at
        /// the wrong place.
        /// </summary>
        public class NewExposeTag
        {
            /// <summary>
            /// 样式文案, 格式为「{{x}}按钮文案{{y}}」, 其中{{x}}、{{y}}分别表示按钮文案的起始下标和结束下标
            /// </summary>
            public string text { get; set; }
            /// <summary>
            /// 创意详情页，可能为空
            /// </summary>
            public string url { get; set; }
        }

        #region 程序化
        /// <summary>
        /// 程序化创意物料
        /// </summary>
        public class ProgrammedCreativeMaterial
        {
            /// <summary>
            /// 物料对象
            /// </summary>
            public Materials[] materials { get; set; }

            /// <summary>
            /// 前贴片-贴纸-可选样式ID范围 -1：NONE不限制， 5：FADE_IN，6：ZOOM_IN，7：SLIDE_LEFT，8：SLIDE_UP，9：SENSATION
            /// </summary>
            public int[] sticker_style_ids { get; set; }

            /// <summary>
            /// 贴在创意封面上的标题，产品文案-卖点文案， 建议使用小程序内置文案
            /// </summary>
            public string[] description_titles { get; set; }

            /// <summary>
            /// 前贴片-贴纸-主标题， 支持填写动态素材标题或创意标题，为空或NULL时不替换
            /// </summary>
            public string[] sticker_titles { get; set; }
        }

        /// <summary>
        /// 物料对象
        /// </summary>
        public class Materials
        {

            /// <summary>
            /// 视频或图片ID
            /// </summary>
            public string photo_id { get; set; }

            /// <summary>
            /// 图片Token，图片创意时必填
            /// </summary>
            public string[] image_tokens { get; set; }
            /// <summary>
            /// 素材类型
            /// </summary>
            public int creative_material_type { get; set; }
        }
        #endregion

        /// <summary>
        /// 查询创意列表
        /// </summary>
        public Result<listResponse> list(AuthHeader header, listRequest req)
        {
            // The request is wrapped exactly as given, with no checks here. Empty or contradictory
            // filters, such as creative_id and creative_ids both set, go to the server unchanged.
            PostData<listRequest> data = new PostData<listRequest>(req);
            // This uses the same first URL segment (1772) as advancedProgrammedList,
            // creativeCategoryList and actionBarTextList, and the same last segment (1620) as
            // updateStatus and the two lookups. The empty middle arguments keep it on the plain
            // list endpoint and off the programmatic variants.
            return KuaishouHttpClient.PostWithRetry<listResponse, listRequest>(header, BuildUrl(Resources.StringTable.Get(1772), "", "", Resources.StringTable.Get(1620)), data, Resources.StringTable.Get(1032), 3, false);
        }
        #endregion

        #region 新建普通创意
        /// <summary>
        /// site_id, creative_category and put_status are nullable so that "not set" differs from 0.
        /// Plain long and int fields such as unit_id are always sent, so a unit_id left at 0
        /// reaches the server as 0.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 新建普通创意 Request
        /// </summary>
        public class createRequest
        {
            /// <summary>
            /// 广告主账户id
            /// 长度小于等于256个字符
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 单元id
            /// </summary>
            public long unit_id { get; set; }

            /// <summary>
            /// 创意名称
            /// </summary>
            public string creative_name { get; set; }

            /// <summary>
            /// 图片、视频ID，详见素材管理
            /// </summary>
            public string photo_id { get; set; }

            /// <summary>
            /// 原生样式信息列表，详见产品文档
            /// </summary>
            public List<NewExposeTag> new_expose_tag { get; set; }

            /// <summary>
            /// 图片Token，图片创意时必填
            /// </summary>
            public string image_token { get; set; }

            /// <summary>
            /// 创意素材类型
            /// </summary>
            public int creative_material_type { get; set; }

            /// <summary>
            /// 如果是图文创意必须传
            /// 封面的Token，视频创意时有效
            /// </summary>
            public string[] image_tokens { get; set; }

            /// <summary>
            /// actionbar文案
            /// </summary>
            public string action_bar_text { get; set; }

            /// <summary>
            /// 标题
            /// </summary>
            public string description { get; set; }

            /// <summary>
            /// 短标签
            /// </summary>
            public string short_slogan { get; set; }

            /// <summary>
            /// 贴纸主标题
            /// </summary>
            public string sticker_title { get; set; }

            /// <summary>
            /// 贴纸样式ID
            /// </summary>
            public string overlay_type { get; set; }

            /// <summary>
            /// 展示方标签
            /// </summary>
            public string expose_tag { get; set; }

            /// <summary>
            /// 展示方id
            /// </summary>
            public Nullable<long> site_id { get; set; }

            /// <summary>
            /// 点击监控地址
            /// </summary>
            public string click_track_url { get; set; }

            /// <summary>
            /// 曝光监控地址
            /// </summary>
            public string impression_url { get; set; }

            /// <summary>
            /// 视频创意完播监控地址
            /// </summary>
            public string ad_photo_played_t3s_url { get; set; }

            /// <summary>
            /// actionbar点击监控地址
            /// </summary>
            public string actionbar_click_url { get; set; }

            /// <summary>
            /// 创意类目
            /// </summary>
            public Nullable<int> creative_category { get; set; }

            /// <summary>
            /// 创意标签，每个创意标签长度不超过 8 个字符
            /// </summary>
            public string[] creative_tag { get; set; }

            /// <summary>
            /// 1-禁用单元下屏蔽上下线策略不生效 2-禁用单元下屏蔽上下线策略生效
            /// </summary>
            public Nullable<int> put_status { get; set; }



        }


        /// <summary>
        /// creative_id stays 0 if the response carries no data. Check the Result status before
        /// using it.
        /// </summary>
        public class createResponse
        {
            /// <summary>
            /// 创意id
            /// </summary>
            public long creative_id { get; set; }
        }

        /// <summary>
        /// 新建普通创意
        /// </summary>
        public Result<createResponse> create(AuthHeader header, createRequest req)
        {
            // The object is passed as built. Whether a field is required, such as image_token or
            // image_tokens for image creatives, is decided by the server, not here.
            PostData<createRequest> data = new PostData<createRequest>(req);
            // The first segment (1756) is shared with createProgrammed and advancedProgrammedAdd.
            // Leaving the middle segments empty selects the ordinary creative endpoint.
            return KuaishouHttpClient.PostWithRetry<createResponse, createRequest>(header, BuildUrl(Resources.StringTable.Get(1756), "", "", Resources.StringTable.Get(1890)), data, Resources.StringTable.Get(1032), 1, false);
        }
        #endregion

        #region 新建程序化创意
        /// <summary>
        /// programmed_creative_material is an array here, but updateProgrammedRequest takes a
        /// single object. The two request types cannot share a material field.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 新建程序化创意 Request
        /// </summary>
        public class createProgrammedRequest
        {
            /// <summary>
            /// 广告主账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 单元id
            /// </summary>
            public long unit_id { get; set; }

            /// <summary>
            /// 创意名称
            /// </summary>
            public string creative_name { get; set; }

            /// <summary>
            /// actionbar文案
            /// </summary>
            public string action_bar_text { get; set; }

            /// <summary>
            /// 监控串
            /// </summary>
            public string click_track_url { get; set; }

            /// <summary>
            /// 程序化创意物料，详见字段ProgrammedCreativeMaterial，只有 获量成功
            /// </summary>
            public ProgrammedCreativeMaterial[] programmed_creative_material { get; set; }

            /// <summary>
            /// 展示方id
            /// </summary>
            public Nullable<long> site_id { get; set; }
        }


        /// <summary>
        /// 新建程序化创意结果
        /// </summary>
        public class createProgrammedResponse
        {
            /// <summary>
            /// 创意id
            /// </summary>
            public long creative_id { get; set; }
        }

        /// <summary>
        /// 新建程序化创意
        /// </summary>
        public Result<createProgrammedResponse> createProgrammed(AuthHeader header, createProgrammedRequest req)
        {
            // The request is sent without local validation of the material array. A null or empty
            // array is passed through as is.
            PostData<createProgrammedRequest> data = new PostData<createProgrammedRequest>(req);
            // This adds segment 1934 to the create prefix. updateProgrammed pairs the same segment
            // with the update prefix, so changing 1934 affects both.
            return KuaishouHttpClient.PostWithRetry<createProgrammedResponse, createProgrammedRequest>(header, BuildUrl(Resources.StringTable.Get(1756), Resources.StringTable.Get(1934), "", Resources.StringTable.Get(1890)), data, Resources.StringTable.Get(1032), 1, false);
        }
        #endregion

        #region 批量新建修改普通任务
        /// <summary>
        /// The top-level tracking URLs apply to the whole batch. Each batchAddInfo entry carries
        /// its own content fields.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 批量新建修改普通任务 Request
        /// </summary>
        public class batchAddRequest
        {
            /// <summary>
            /// 广告主账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 单元id
            /// </summary>
            public long unit_id { get; set; }



            /// <summary>
            /// 监控串: 若视频已绑定监控链接，则不用填写；若视频未绑定监控链接，则此处必填
            /// </summary>
            public string click_track_url { get; set; }

            /// <summary>
            /// 曝光监控地址
            /// </summary>
            public string impression_url { get; set; }

            /// <summary>
            /// 视频创意完播监控地址
            /// </summary>
            public string ad_photo_played_t3s_url { get; set; }

            /// <summary>
            /// actionbar点击监控地址
            /// </summary>
            public string actionbar_click_url { get; set; }

            /// <summary>
            /// 创意列表
            /// </summary>
            public batchAddInfo[] creatives { get; set; }
        }

        /// <summary>
        /// creative_id is a string here, while every other request type holds creative IDs as long.
        /// This is the only creative_id field on this path, so an entry with an ID refers to an
        /// existing creative and is updated in the same call that creates the others.
        /// </summary>
        public class batchAddInfo
        {
            /// <summary>
            /// 广告创意名称，最大不超过50个字符（程序化创意不需要填写）
            /// </summary>
            public string creative_name { get; set; }
            /// <summary>
            /// 创意ID
            /// </summary>
            public string creative_id { get; set; }
            /// <summary>
            /// 视频ID（修改时，若视频已修改则必填程序化创意不需要填写）
            /// </summary>
            public string photo_id { get; set; }
            /// <summary>
            /// 图片资源Token
            /// </summary>
            public string image_token { get; set; }
            /// <summary>
            /// 创意素材类型
            /// </summary>
            public int creative_material_type { get; set; }
            /// <summary>
            /// 程序化创意不需要填写
            /// </summary>
            public string[] image_tokens { get; set; }
            /// <summary>
            /// 触发动作
            /// </summary>
            public string action_bar_text { get; set; }
            /// <summary>
            /// 广告详情，最大不超过30个字符
            /// </summary>
            public string description { get; set; }
            /// <summary>
            /// actionbar上方的短标题
            /// </summary>
            public string short_slogan { get; set; }
            /// <summary>
            /// 贴纸主标题
            /// </summary>
            public string sticker_title { get; set; }
            /// <summary>
            ///贴纸样式ID
            /// </summary>
            public string overlay_type { get; set; }
            /// <summary>
            /// 展示方id
            /// </summary>
            public Nullable<long> site_id { get; set; }
            /// <summary>
            /// 原生样式信息列表
            /// </summary>
            public List<NewExposeTag> new_expose_tag { get; set; }
        }
        /// <summary>
        /// 批量新建修改普通返回任务结果
        /// </summary>
        public class batchAddResponse
        {
            /// <summary>
            /// 被修改的创意ID
            /// </summary>
            public long[] update_creative_ids { get; set; }
            /// <summary>
            /// 创建的创意ID，返回创意ID的顺序与入参顺序是一致的
            /// </summary>
            public long[] add_creative_ids { get; set; }
        }

        /// <summary>
        /// 批量新建修改普通创意
        /// </summary>
        public Result<batchAddResponse> batchAddUpdate(AuthHeader header, batchAddRequest req)
        {
            // The whole creatives array goes out in one request. Its order matters, because
            // add_creative_ids comes back in the order the new creatives were given.
            PostData<batchAddRequest> data = new PostData<batchAddRequest>(req);
            // This shares the update prefix (1692) with update and updateProgrammed. The extra
            // segment 1958 is what makes it the batch endpoint.
            return KuaishouHttpClient.PostWithRetry<batchAddResponse, batchAddRequest>(header, BuildUrl(Resources.StringTable.Get(1692), Resources.StringTable.Get(1958), "", Resources.StringTable.Get(1890)), data, Resources.StringTable.Get(1032), 1, false);
        }
        #endregion

        #region 修改普通创意
        /// <summary>
        /// Every updatable field is a plain property, so an unset string goes out as null and
        /// site_id or creative_category as a null nullable. advertiser_id and creative_id are
        /// non-nullable and are always sent, even when 0.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 修改普通创意 Request
        /// </summary>
        public class updateRequest
        {
            /// <summary>
            /// 广告主账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 创意id
            /// </summary>
            public long creative_id { get; set; }

            /// <summary>
            /// 创意名称
            /// </summary>
            public string creative_name { get; set; }

            /// <summary>
            /// 图片、视频ID，详见素材管理
            /// </summary>
            public string photo_id { get; set; }

            /// <summary>
            /// 图片Token，图片创意时必填
            /// </summary>
            public string image_token { get; set; }

            /// <summary>
            /// 图片Token数组
            /// </summary>
            public string[] image_tokens { get; set; }

            /// <summary>
            /// actionbar文案
            /// </summary>
            public string action_bar_text { get; set; }

            /// <summary>
            /// 标题
            /// </summary>
            public string description { get; set; }

            /// <summary>
            /// 短标签
            /// </summary>
            public string short_slogan { get; set; }

            /// <summary>
            /// 贴纸主标题
            /// </summary>
            public string sticker_title { get; set; }

            /// <summary>
            /// 贴纸样式ID
            /// </summary>
            public string overlay_type { get; set; }

            /// <summary>
            /// 展示方id
            /// </summary>
            public Nullable<long> site_id { get; set; }

            /// <summary>
            /// 点击监控地址
            /// </summary>
            public string click_track_url { get; set; }

            /// <summary>
            /// 曝光监控地址
            /// </summary>
            public string impression_url { get; set; }

            /// <summary>
            /// 视频创意完播监控地址
            /// </summary>
            public string ad_photo_played_t3s_url { get; set; }

            /// <summary>
            /// actionbar点击监控地址
            /// </summary>
            public string actionbar_click_url { get; set; }

            /// <summary>
            /// 创意类目
            /// </summary>
            public Nullable<int> creative_category { get; set; }

            /// <summary>
            /// 创意标签，每个创意标签长度不超过 8 个字符
            /// </summary>
            public string[] creative_tag { get; set; }

            /// <summary>
            /// 原生样式信息列表，详见产品文档
            /// </summary>
            public List<NewExposeTag> new_expose_tag { get; set; }
        }


        /// <summary>
        /// This returns only the ID of the edited creative. Re-read the creative with list to see
        /// the values the server kept.
        /// </summary>
        public class updateResponse
        {
            /// <summary>
            /// 已修改的创意ID
            /// </summary>
            public long creative_id { get; set; }
        }

        /// <summary>
        /// 修改普通创意
        /// </summary>
        public Result<updateResponse> update(AuthHeader header, updateRequest req)
        {
            // The request is passed through unchanged, and no fields are merged with the
            // creative's current values here.
            PostData<updateRequest> data = new PostData<updateRequest>(req);
            // The update prefix (1692) with empty middle segments selects the ordinary update
            // endpoint.
            return KuaishouHttpClient.PostWithRetry<updateResponse, updateRequest>(header, BuildUrl(Resources.StringTable.Get(1692), "", "", Resources.StringTable.Get(1890)), data, Resources.StringTable.Get(1032), 3, false);
        }
        #endregion

        #region 修改程序化创意
        /// <summary>
        /// This takes a single ProgrammedCreativeMaterial, unlike the array in
        /// createProgrammedRequest.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 修改程序化创意 Request
        /// </summary>
        public class updateProgrammedRequest
        {
            /// <summary>
            /// 广告主账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 创意id
            /// </summary>
            public long creative_id { get; set; }

            /// <summary>
            /// 创意名称
            /// </summary>
            public string creative_name { get; set; }

            /// <summary>
            /// actionbar文案
            /// </summary>
            public string action_bar_text { get; set; }

            /// <summary>
            /// 监控串
            /// </summary>
            public string click_track_url { get; set; }

            /// <summary>
            /// 程序化创意物料，详见字段ProgrammedCreativeMaterial
            /// </summary>
            public ProgrammedCreativeMaterial programmed_creative_material { get; set; }

            /// <summary>
            /// 展示方id
            /// </summary>
            public Nullable<long> site_id { get; set; }
        }


        /// <summary>
        /// 修改程序化创意结果
        /// </summary>
        public class updateProgrammedResponse
        {
            /// <summary>
            /// 已修改的创意ID
            /// </summary>
            public long creative_id { get; set; }
        }

        /// <summary>
        /// 修改程序化创意
        /// </summary>
        public Result<updateProgrammedResponse> updateProgrammed(AuthHeader header, updateProgrammedRequest req)
        {
            // The request is sent as given, and material contents are not checked here.
            PostData<updateProgrammedRequest> data = new PostData<updateProgrammedRequest>(req);
            // This uses the same 1934 segment as createProgrammed, but under the update prefix.
            return KuaishouHttpClient.PostWithRetry<updateProgrammedResponse, updateProgrammedRequest>(header, BuildUrl(Resources.StringTable.Get(1692), Resources.StringTable.Get(1934), "", Resources.StringTable.Get(1890)), data, Resources.StringTable.Get(1032), 3, false);
        }
        #endregion

        #region 修改创意投放状态
        /// <summary>
        /// creative_id is nullable so that the single-ID and batch forms can be told apart.
        /// put_status is a plain int, so a request that never sets it sends 0, which is neither 1
        /// (pause) nor 2 (resume).
        /// </summary>
        [Serializable]
        /// <summary>
        /// 修改创意投放状态Request
        /// </summary>
        public class updateStatusRequest
        {
            /// <summary>
            /// 广告主账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 创意id
            /// </summary>
            public Nullable<long> creative_id { get; set; }

            /// <summary>
            /// 创意ID数组
            /// </summary>
            public long[] creative_ids { get; set; }

            /// <summary>
            /// 修改的状态 1-暂停投放 2-继续投放
            /// </summary>
            public int put_status { get; set; }
        }

        /// <summary>
        /// This mirrors the request shape. Expect creative_id or creative_ids to be filled
        /// depending on which form was sent, with the other left null.
        /// </summary>
        [Serializable]
        public class updateStatusResponse
        {
            /// <summary>
            /// 已修改状态的单个创意 ID
            /// </summary>
            public Nullable<long> creative_id { get; set; }

            /// <summary>
            /// 已修改状态的一批创意ID
            /// </summary>
            public long[] creative_ids { get; set; }
        }

        /// <summary>
        /// 修改创意投放状态
        /// </summary>
        public Result<updateStatusResponse> updateStatus(AuthHeader header, updateStatusRequest req)
        {
            // Both ID forms are passed as set. No local check ensures that exactly one of them is
            // given.
            PostData<updateStatusRequest> data = new PostData<updateStatusRequest>(req);
            // The segment order is the reverse of the other update calls: 1898 comes first and the
            // update segment 1692 second. The last segment (1620) matches list.
            return KuaishouHttpClient.PostWithRetry<updateStatusResponse, updateStatusRequest>(header, BuildUrl(Resources.StringTable.Get(1898), Resources.StringTable.Get(1692), "", Resources.StringTable.Get(1620)), data, Resources.StringTable.Get(1032), 3, false);
        }
        #endregion

        #region 查询程序化计划下其下所有通用创意
        /// <summary>
        /// The date and paging fields are strings and nullable ints and are sent as set. Per the
        /// field notes, the date span must stay within 90 days and unit_ids may hold at most 20
        /// entries, but neither rule is checked here.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 查询程序化计划下其下所有通用创意 Request
        /// </summary>
        public class advancedProgrammedListRequest
        {
            /// <summary>
            /// The constructor presets a default page size. page stays null, so the first request
            /// omits the page number unless the caller sets one.
            /// </summary>
            public advancedProgrammedListRequest()
            {
                // This sets a default of 50 items per page. Each fetch returns at most 50 rows
                // unless page_size is changed or set to null.
                page_size = 50;
            }

            /// <summary>
            /// 广告主账户id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 创意单元ID列表，最多传入20个，不填则默认查询账户下的所有信息流创意
            /// </summary>
            public long[] unit_ids { get; set; }

            /// <summary>
            /// 落地包名，用于筛选创意
            /// </summary>
            public string package_name { get; set; }

           /// <summary>
            /// 操作平台
            /// 0:操作台 1:开发平台 2:AAA应用
            /// </summary>
            public Nullable<int> status { get; set; }

            /// <summary>
            /// 开始日期,传入的时间格式："yyyy-MM-dd HH:mm:ss"或yyyy-MM-dd，如start_date=2019-02-01 10:15:34或start_date=2019-02-01，start_date, end_date查询时间跨度不能超过90天
            /// </summary>
            public string start_date { get; set; }

            /// <summary>
            /// 截止日期,传入的时间格式："yyyy-MM-dd HH:mm:ss"或yyyy-MM-dd，如end_date=2019-02-01 10:15:34或end_date=2019-02-01
            /// </summary>
            public string end_date { get; set; }

            /// <summary>
            /// 页码
            /// </summary>
            public Nullable<int> page { get; set; }

            /// <summary>
            /// 每页大小
            /// </summary>
            public Nullable<int> page_size { get; set; }
        }
        /// <summary>
        /// total_count counts every match across all pages. Compare it with the rows fetched so far
        /// to decide whether to request the next page.
        /// </summary>
        public class advancedProgrammedListResponse
        {
            /// <summary>
            /// 总数
            /// </summary>
            public int total_count { get; set; }
            /// <summary>
            /// 创意明细
            /// </summary>
            public List<advancedProgrammedCreativeInfo> details { get; set; }
        }


        /// <summary>
        /// 创意信息
        /// </summary>
        public class advancedProgrammedCreativeInfo
        {
            /// <summary>
            /// 创意单元ID
            /// </summary>
            public long unit_id { get; set; }

            /// <summary>
            /// 落地包名
            /// </summary>
            public string package_name { get; set; }

            /// <summary>
            /// 视频ID数组
            /// </summary>
            public string[] horizontal_photo_ids { get; set; }

            /// <summary>
            /// 视频ID数组
            /// </summary>
            public string[] vertical_photo_ids { get; set; }

            /// <summary>
            /// 封面图ID数组
            /// </summary>
            public string[] cover_image_tokens { get; set; }

            /// <summary>
            /// 封面图链接数组
            /// </summary>
            public string[] cover_image_urls { get; set; }

            /// <summary>
            /// 广告商ID
            /// </summary>
            public long site_id { get; set; }

            /// <summary>
            /// 贴纸样式
            /// </summary>
            public int[] sticker_styles { get; set; }

            /// <summary>
            /// 封面文案数组
            /// </summary>
            public string[] cover_slogans { get; set; }

            /// <summary>
            /// 触发动作
            /// </summary>
            public string action_bar { get; set; }

            /// <summary>
            /// captions
            /// </summary>
            public string[] captions { get; set; }

            /// <summary>
            /// 跳转url
            /// </summary>
            public string click_url { get; set; }

            /// <summary>
            /// 创意详情页跳转url
            /// </summary>
            public string actionbar_click_url { get; set; }

            /// <summary>
            /// 广告状态，0-开启 1-关闭
            /// </summary>
            public int put_status { get; set; }

            /// <summary>
            /// 审核状态，0-审核中 1-对应的审核状态 2-审核通过
            /// </summary>
            public int view_status { get; set; }

            /// <summary>
            /// 审核状态原因
            /// </summary>
            public string view_status_reason { get; set; }
            /// <summary>
            /// 创意类目-1-未知
            /// </summary>
            public Nullable<int> creative_category { get; set; }
            /// <summary>
            /// 创意标签
            /// </summary>
            public string[] creative_tag { get; set; }
            /// <summary>
            /// 照片列表
            /// </summary>
            public PhotoList[] photo_list { get; set; }
        }

        /// <summary>
        /// photo_id is a long here but a string in the other photo fields. IDs copied from
        /// horizontal_photo_ids or vertical_photo_ids must be parsed before use.
        /// </summary>
        public class PhotoList
        {
            /// <summary>
            /// 照片-ID
            /// </summary>
            public long photo_id { get; set; }

            /// <summary>
            /// 封面图Token
            /// </summary>
            public string cover_image_token { get; set; }

            /// <summary>
            /// 照片素材类型
            /// </summary>
            public int creative_material_type { get; set; }
        }

        /// <summary>
        /// 查询程序化计划下其下所有通用创意
        /// </summary>
        public Result<advancedProgrammedListResponse> advancedProgrammedList(AuthHeader header, advancedProgrammedListRequest req)
        {
            // The constructor default for page_size is already in req when it is wrapped, unless
            // the caller changed it.
            PostData<advancedProgrammedListRequest> data = new PostData<advancedProgrammedListRequest>(req);
            // The segments 1972 and 1990 are shared by all three advanced programmatic calls,
            // which differ only in their first segment (1772, 1692 or 1756).
            return KuaishouHttpClient.PostWithRetry<advancedProgrammedListResponse, advancedProgrammedListRequest>(header, BuildUrl(Resources.StringTable.Get(1772), Resources.StringTable.Get(1972), Resources.StringTable.Get(1990), Resources.StringTable.Get(1890)), data, Resources.StringTable.Get(1032), 3, false);
        }
        #endregion

        #region 修改高级程序化创意
        /// <summary>
        /// site_id is a non-nullable long here, so it is always sent and is sent as 0 when unset.
        /// In advancedProgrammedAddRequest the same field is nullable.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 修改高级程序化创意 Request
        /// </summary>
        public class updateAdvancedProgrammedRequest
        {
            /// <summary>
            /// 广告主账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 单元id
            /// </summary>
            public long unit_id { get; set; }

            /// <summary>
            /// 落地包名
            /// </summary>
            public string package_name { get; set; }

            /// <summary>
            /// 视频ID数组
            /// </summary>
            public string[] horizontal_photo_ids { get; set; }

            /// <summary>
            /// 视频ID数组
            /// </summary>
            public string[] vertical_photo_ids { get; set; }

            /// <summary>
            /// 封面图ID数组
            /// </summary>
            public string[] cover_image_tokens { get; set; }

            /// <summary>
            /// 展示方ID
            /// </summary>
            public long site_id { get; set; }

            /// <summary>
            /// 贴纸样式
            /// </summary>
            public int[] sticker_styles { get; set; }

            /// <summary>
            /// 封面文案数组
            /// </summary>
            public string[] cover_slogans { get; set; }

            /// <summary>
            /// 触发动作
            /// </summary>
            public string action_bar { get; set; }

            /// <summary>
            /// captions
            /// </summary>
            public string[] captions { get; set; }

            /// <summary>
            /// 跳转url
            /// </summary>
            public string click_url { get; set; }

            /// <summary>
            /// 创意详情页跳转url
            /// </summary>
            public string actionbar_click_url { get; set; }

            /// <summary>
            /// 创意类目
            /// </summary>
            public Nullable<int> creative_category { get; set; }

            /// <summary>
            /// 创意标签
            /// </summary>
            public string[] creative_tag { get; set; }

            /// <summary>
            /// 照片列表
            /// </summary>
            public PhotoList[] photo_list { get; set; }
        }

        /// <summary>
        /// 修改高级程序化创意
        /// </summary>
        public Result<object> updateAdvancedProgrammed(AuthHeader header, updateAdvancedProgrammedRequest req)
        {
            // The request is passed through without checks on the photo or cover arrays.
            PostData<updateAdvancedProgrammedRequest> data = new PostData<updateAdvancedProgrammedRequest>(req);
            // The response type is object, so no typed payload is read. Use the Result status to
            // judge success.
            return KuaishouHttpClient.PostWithRetry<object, updateAdvancedProgrammedRequest>(header, BuildUrl(Resources.StringTable.Get(1692), Resources.StringTable.Get(1972), Resources.StringTable.Get(1990), Resources.StringTable.Get(1890)), data, Resources.StringTable.Get(1032), 3, false);
        }
        #endregion

        #region 新建高级程序化创意
        /// <summary>
        /// smart_cover and asset_mining are nullable, so leaving them null keeps them out of the
        /// request rather than sending false. Per the field note, turning on asset_mining makes the
        /// server add two more creatives under each campaign.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 新建高级程序化创意 Request
        /// </summary>
        public class advancedProgrammedAddRequest
        {
            /// <summary>
            /// 广告主账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 单元id
            /// </summary>
            public long unit_id { get; set; }

            /// <summary>
            /// 落地包名
            /// </summary>
            public string package_name { get; set; }

            /// <summary>
            /// 视频ID数组
            /// </summary>
            public string[] horizontal_photo_ids { get; set; }

            /// <summary>
            /// 视频ID数组
            /// </summary>
            public string[] vertical_photo_ids { get; set; }

            /// <summary>
            /// 封面图ID数组
            /// </summary>
            public string[] cover_image_tokens { get; set; }

            /// <summary>
            /// 展示方ID
            /// </summary>
            public Nullable<long> site_id { get; set; }

            /// <summary>
            /// 贴纸样式
            /// </summary>
            public int[] sticker_styles { get; set; }

            /// <summary>
            /// 封面文案数组
            /// </summary>
            public string[] cover_slogans { get; set; }

            /// <summary>
            /// 触发动作
            /// </summary>
            public string action_bar { get; set; }

            /// <summary>
            /// captions
            /// </summary>
            public string[] captions { get; set; }

            /// <summary>
            /// 跳转url
            /// </summary>
            public string click_url { get; set; }

            /// <summary>
            ///创意详情页跳转url
            /// </summary>
            public string actionbar_click_url { get; set; }

            /// <summary>
            ///创意类目
            /// </summary>
            public Nullable<int> creative_category { get; set; }

            /// <summary>
            ///创意标签
            /// </summary>
            public string[] creative_tag { get; set; }

            /// <summary>
            /// Bool 是否封面智能优选开关，默认不开启。开启后会智能选取封面图，并且选中该广告的机制为优选起流并推广，不适用程序化创意类型下创意
            /// </summary>
            public Nullable<bool> smart_cover { get; set; }

            /// <summary>
            /// Bool 资产挖掘开关，开启后每个计划下会新增2条创意，这两条创意会根据计划下所有低消耗创意随机选取封面和文案
            /// </summary>
            public Nullable<bool> asset_mining { get; set; }

            /// <summary>
            /// 照片列表
            /// </summary>
            public PhotoList[] photo_list { get; set; }
        }

        /// <summary>
        /// 新建高级程序化创意
        /// </summary>
        public Result<object> advancedProgrammedAdd(AuthHeader header, advancedProgrammedAddRequest req)
        {
            // The request is passed through unchanged, including null optional arrays.
            PostData<advancedProgrammedAddRequest> data = new PostData<advancedProgrammedAddRequest>(req);
            // This shares the advanced segments with advancedProgrammedList and
            // updateAdvancedProgrammed, with the create prefix (1756) first. As with the update
            // call, the payload is untyped object.
            return KuaishouHttpClient.PostWithRetry<object, advancedProgrammedAddRequest>(header, BuildUrl(Resources.StringTable.Get(1756), Resources.StringTable.Get(1972), Resources.StringTable.Get(1990), Resources.StringTable.Get(1890)), data, Resources.StringTable.Get(1032), 1, false);
        }
        #endregion

        #region 创意类目查新建创意类目列表
        /// <summary>
        /// 创意类目查新建创意类目列表result
        /// </summary>
        public class creativeCategoryListResponse
        {
            /// <summary>
            /// creativeCategoryInfo[]
            /// </summary>
            public creativeCategoryInfo[] details { get; set; }
        }


        /// <summary>
        /// creativeCategoryInfo 信息集合
        /// </summary>
        public class creativeCategoryInfo
        {
            /// <summary>
            /// 类目ID
            /// </summary>
            public int category_id { get; set; }

            /// <summary>
            /// 父类目ID
            /// </summary>
            public int parent_id { get; set; }

            /// <summary>
            /// 类目名称
            /// </summary>
            public string category_name { get; set; }

            /// <summary>
            /// 类目层级
            /// </summary>
            public string level { get; set; }
        }

        /// <summary>
        /// 查询创意类目列表
        /// </summary>
        public Result<creativeCategoryListResponse> creativeCategoryList(AuthHeader header, long advertiser_id)
        {
            // The shared getInfoRequest carries only the advertiser ID. The category list is
            // filtered by nothing but the account.
            PostData<getInfoRequest> data = new PostData<getInfoRequest>(new getInfoRequest() { advertiser_id = advertiser_id });
            // Segment 2010 under the list prefix selects the category lookup. Pair parent_id with
            // category_id in the result to build the tree.
            return KuaishouHttpClient.PostWithRetry<creativeCategoryListResponse, getInfoRequest>(header, BuildUrl(Resources.StringTable.Get(1772), Resources.StringTable.Get(2010), "", Resources.StringTable.Get(1620)), data, Resources.StringTable.Get(1032), 3, false);
        }
        #endregion

        #region 查询actionbar文案
        /// <summary>
        /// 查询actionbar文案 Request
        /// </summary>
        public class actionBarTextListRequest
        {
            /// <summary>
            /// 广告主账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 2455- 老用户激活 2457- 微信·小程序·跳转 2482- 下载中 2024- 立即使用 2022- 立即预约 2021- 预约报名 2020- 立即参与 2019 -去看看 2018- 立即领取 2016- 立即抢购 2015- 召唤 2014- 访问商家 2013- 种草 2012- 去打听 2011- 完成报名 2010- 点击试玩 2009- 点击跳转 2008- 提交信息 2005- 填写申请 2004- 获取优惠 2003- 去围观 2002- 查看详情 2001- 了解更多 1009- 咨询红包 1002 - 立即购买 1001-立即下载 1008-订阅赚钱
            /// </summary>
            public int campaign_type { get; set; }
            
        }
        /// <summary>
        /// campaign_type is echoed back, so a caller issuing several lookups can match each result
        /// to the type it asked for.
        /// </summary>
        public class actionBarTextListResponse
        {
            /// <summary>
            /// 推广目的 
            /// </summary>
            public int campaign_type { get; set; }

            /// <summary>
            /// actionbar字段文案
            /// </summary>
            public string[] action_bar_text { get; set; }

        }

        /// <summary>
        /// 查询actionbar文案
        /// </summary>
        public Result<actionBarTextListResponse> actionBarTextList(AuthHeader header, int campaign_type)
        {
            // advertiser_id is taken from header.accountId, not from a parameter. The texts
            // returned are always those for the account in the header, and campaign_type is the
            // only input the caller controls.
            PostData<actionBarTextListRequest> data = new PostData<actionBarTextListRequest>(new actionBarTextListRequest() { advertiser_id = header.accountId, campaign_type = campaign_type });
            // Segment 2048 under the list prefix selects the action bar text lookup. It uses the
            // same last segment (1620) as list and creativeCategoryList.
            return KuaishouHttpClient.PostWithRetry<actionBarTextListResponse, actionBarTextListRequest>(header, BuildUrl(Resources.StringTable.Get(1772), Resources.StringTable.Get(2048), "", Resources.StringTable.Get(1620)), data, Resources.StringTable.Get(1032), 3, false);
        }
        #endregion
    }
}
