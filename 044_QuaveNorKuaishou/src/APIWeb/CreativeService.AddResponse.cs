/*
 * Nested inside CreativeService, these classes hold the data for creating ad creatives. addInfo
 * describes one creative by campaign, unit and display text. addResponse wraps the reply: a
 * numeric result code, an error message, the serving host name and the result lists. auditerror,
 * intelliextend, Unitsupportinfoparam and addResult model the parts that such replies and settings
 * carry. Every type shown is made only of properties and private fields, with no methods. Any
 * checking or conversion of these values therefore happens in the code that fills or reads them.
 */
namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService : serviceBasicWeb
    {
        public partial class addInfo
        {
            /// <summary>
            /// This is typed as object, so any value shape can be stored here; nothing in this
            /// class limits what it holds or checks it before it is sent.
            /// </summary>
            public object creativeAddOnFeature { get; set; }
            /// <summary>
            /// The screenshots value is a single string rather than a collection, so more than one
            /// screenshot would have to fit into that one text value.
            /// </summary>
            public string screenshots { get; set; }
            /// <summary>
            /// Because this is a nullable long, leaving it unset gives null, which stays distinct
            /// from an explicit 0.
            /// </summary>
            public long? itemMaterial1 { get; set; }
            /// <summary>
            /// The rules for the actionBar and description texts differ by promotion kind, as the
            /// comments inside displayinfo list. This holder does not check them, so a wrong value
            /// is only caught once it is sent on.
            /// </summary>
            public displayinfo displayInfo { get; set; }
            /// <summary>
            /// The campaign and unit ids are plain longs, not nullable ones. An addInfo built
            /// without them carries 0 instead of null, so code that reads them cannot tell a
            /// missing id from an explicit zero.
            /// </summary>
            public long campaignId { get; set; }
            public long unitId { get; set; }
        }
        /// <summary>
        /// Each array holds the audit problems found for one part of the creative: the sticker
        /// title, the description title, the photo or the cover. A part with no array assigned
        /// stays null rather than an empty array.
        /// </summary>
        public class auditerror
        {
            /// <summary>
            /// The elements are typed as object, so their structure is not fixed here; code that
            /// reads them must cast or inspect each entry before use.
            /// </summary>
            public object[] auditErrorStickerTitle { get; set; }
            public object[] auditErrorDescriptionTitle { get; set; }
            public object[] auditErrorPhoto { get; set; }
            public object[] auditErrorCover { get; set; }
        }
        /// <summary>
        /// This holds only the two text fields shown with a creative. Its length and punctuation
        /// rules, such as needing at least two punctuation marks in the description, are documented
        /// but not enforced in this class.
        /// </summary>
        public class displayinfo
        {
            /// <summary>
            /// 金牛信息流:
             ///1.应用-品宣:无
             ///2.应用-应用商店:【首字母必填】【可为空字符串】
             ///3.小游戏:【固定：小游戏】
             ///4.微信小程序:【取固定值：小程序】
            /// </summary>
            public string actionBar { get; set; }
            /// <summary>
            /// 金牛信息流:  
            ///1.应用品宣：广告描述
            ///2.基础应用 ：广告描述（至少两个标点，用逗号或者顿号分隔入一二一）
             ///3.小游戏：游戏名称，至少两个标点，用逗号或者顿号分隔入一二一
             ///4.微信小程序：广告描述（至少两个标点，用逗号或者顿号分隔入一二一）
            /// </summary>
            public string description { get; set; }
        }
        /// <summary>
        /// 创意生成成功结果
        /// </summary>
        public class addResponse
        {
            /// <summary>
            /// 1</br>
            /// 0：接口调用异常，外部服务调用异常时，会返回 0，需重新生成创意</br>
            /// 1：正常返回</br>
            /// 2：接口调用异常，部分业务编辑失败</br>
            /// 3：接口调用异常，剪辑引擎额度不足</br>
            ///  例如 1
            /// </summary>
            public long result { get; set; }
            /// <summary>
            /// 单元名称集合，total不为空时返回<br />
            /// </summary>
            public System.Collections.Generic.List<UnitService.addResult> unitData { get; set; }
            /// <summary>
            /// 接口的hostname，用于判断请求调用到哪台机器<br />
            /// </summary>
            public string hostname { get; set; }
            /// <summary>
            /// 返回结果，返回见AddResult<br />
            /// </summary>
            public System.Collections.Generic.List<object> data { get; set; }
            /// <summary>
            /// 具体报错信息<br />
            /// </summary>
            public string error_msg { get; set; }
        }
        /// <summary>
        /// 创意通投信息
        /// </summary>
        public class intelliextend
        {
            /// <summary>
            /// 是否不分年龄投放 0:不分年龄投放;1:按照原始参数投放<br />
            ///  例如 1
            /// </summary>
            public bool noAgeBreak { get; set; }
            /// <summary>
            /// 是否不分性别投放 0:不分性别投放;1:按照原始参数投放<br />
            ///  例如 1
            /// </summary>
            public bool noGenderBreak { get; set; }
            /// <summary>
            /// 是否不分地域投放 0:不分地域投放;1:按照原始参数投放<br />
            ///  例如 1
            /// </summary>
            public bool noAreaBreak { get; set; }
            /// <summary>
            /// 自选放开次数：0-2次<br />
            ///  例如 1
            /// </summary>
            public long extendTimes { get; set; }
            /// <summary>
            /// 是否开放原始素材(为true时，放开原始素材)  true：开启;false：不开启<br />
            ///  例如 true
            /// </summary>
            public bool open { get; set; }
            /// <summary>
            /// 是否开启创意通投<br />
            ///  例如 true
            /// </summary>
            public bool isOpen { get; set; }
        }
        /// <summary>
        /// This record reports, for one unit in one account, how many target and bid changes
        /// remain, the account's highest bids, and the unit status. Every field is a non-nullable
        /// long, so a value that was never set reads as 0, and a count of 0 looks the same as a
        /// missing one.
        /// </summary>
        public class Unitsupportinfoparam
        {
            /// <summary>
            /// 单元id
            /// </summary>
            public long unitId { get; set; }
            /// <summary>
            /// 账户id
            /// </summary>
            public long accountId { get; set; }
            /// <summary>
            /// 变更类型为1（目标转化出价）时的变更次数剩余数量
            /// </summary>
            public long targetChangeCnt { get; set; }
            /// <summary>
            /// 变更类型为2（出价）时的变更次数剩余数量
            /// </summary>
            public long bidChangeCnt { get; set; }
            /// <summary>
            /// 首次产生消耗时间（yyyy-MM-dd）
            /// </summary>
            public long firstConsumeTime { get; set; }
            /// <summary>
            /// 广告主账户下最高转化出价，最高出价单元 id
            /// </summary>
            public long maxBid { get; set; }
            /// <summary>
            /// 广告主账户下最高深度转化目标出价，最高出价单元 id
            /// </summary>
            public long maxDeepBid { get; set; }
            /// <summary>
            /// 单元状态
            /// </summary>
            public long status { get; set; }
        }
        public partial class addResult
        {
            private object coverUrlFrontend2;
            private object coverWidth2;
            private object coverHeight2;
            private object displayInfo2;
            private object category2;
            private object reservedField16;
            private object actionbarClickUrl2;
            private object clickUrl2;
            private object impressionUrl2;
            private object itemMaterial12;
            private object appDetailType2;
            private object reservedField22;
            private object mainTitle2;
            private object reservedField24;
            private object reservedField25;
            private object reservedField26;
            private object creativeType2;
            private object reservedField28;
            private object extraCoverData2;
            private object materialId2;
            private object materialPackageId2;
            private object packageCombineCoverIds2;
            private object photoP50ImpressionT1sUrl2;
            private object adPhotoPlayedT3sUrl2;
            private object adPhotoPlayedT5sUrl2;
            private object putStatus2;
            private object reservedField37;
            private object reservedField38;
            private object createSourceType2;
            private object creativeMaterialType2;
            private object programmedMaterialParams2;
            private object reservedField42;
            private object reservedField43;
            private object createSourceId2;
            private object extendField2;
            private object reservedField46;
            private object downloadPageType2;
            private object downloadPageUrl2;
            private object createTime2;
            private object creativeStyleType2;
            private object reservedField51;
            private object coverId2;
            private object exposeTag2;
            private object creativeAddOnFeature2;
            private object descriptionTitle2;
            private long recordId;

            /// <summary>
            /// 编辑/创建的索引
            /// </summary>
            public long index { get; set; }
            /// <summary>
            /// 传入的参数字段
            /// </summary>
            public object adFields { get; set; }
            /// <summary>
            /// 创意ID
            /// </summary>
            public long creativeId { get; set; }
            /// <summary>
            /// 单元id
            /// </summary>
            public long unitId { get; set; }
            /// <summary>
            /// 渠道id
            /// </summary>
            public long accountId { get; set; }
            /// <summary>
            /// 推广计划id
            /// </summary>
            public object campaignId { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 视频id
            /// </summary>
            public object photoId { get; set; }
            /// <summary>
            /// 封面地址
            /// </summary>
            public object coverUrl { get; set; }
            /// <summary>
            /// 封面备用地址
            /// </summary>
            public object coverUrlBackup { get; set; }
        }
    }
}
