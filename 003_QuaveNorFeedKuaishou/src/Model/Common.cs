using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Kuaishou.Model
{    
    /// <summary>
    /// Min and Max are nullable, so either bound can be left out; no check here makes Min not
    /// greater than Max.
    /// </summary>
    public class Age
    {
        /// <summary>
        /// 年龄下限，单位年，可选值范围见“枚举值”-“广告年龄”
        /// </summary>
        public int? Min { get; set; }
        /// <summary>
        /// 年龄上限，单位年，可选值见范围见“枚举值”-“广告年龄”
        /// </summary>
        public int? Max { get; set; }
    }
    /// <summary>
    /// 海投组定向
    /// </summary>
    [System.Serializable]
    public class IntelliExtend
    {
        /// <summary>
        /// 是否开启海投组
        /// </summary>
        public int IsOpen { get; set; }
        /// <summary>
        /// 年龄是否扩量
        /// </summary>
        public int NoAgeBreak { get; set; }
        /// <summary>
        /// 性别是否扩量
        /// </summary>
        public int NoGenderBreak { get; set; }
        /// <summary>
        /// 地域是否扩量
        /// </summary>
        public int NoAreaBreak { get; set; }
        /// <summary>
        /// Every field is a value-type int, so this copy shares no state with the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IntelliExtend GetCopy()
        {
            // All four flags are copied. A field added to IntelliExtend must also be added here,
            // or the copy will silently reset it to 0.
            return new IntelliExtend()
            {
                IsOpen = IsOpen,
                NoAgeBreak = NoAgeBreak,
                NoAreaBreak = NoAreaBreak,
                NoGenderBreak = NoGenderBreak
            };
        }
    }
    /// <summary>
    /// 返回值
    /// </summary>
    [System.Serializable]
    public class PageGroupDetail
    {
        /// <summary>
        /// group维度ID
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// group维度对应名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 创意审核状态对应详情
        /// </summary>
        public PageReviewDetail[] PageReviewDetail { get; set; }
    }
    /// <summary>
    /// PageReviewDetail
    /// </summary>
    [System.Serializable]
    public class PageReviewDetail
    {
        /// <summary>
        /// 落地页ID
        /// </summary>
        public long PageId { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public string ReviewStatus { get; set; }
        /// <summary>
        /// 审核详情
        /// </summary>
        public string ReviewDetail { get; set; }
        /// <summary>
        /// url
        /// </summary>
        public string Url { get; set; }
    }
    /// <summary>
    /// 上屏文案创意
    /// </summary>
    public class DisplayInfo
    {
        /// <summary>
        /// 正文描述文案
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 按钮文案
        /// </summary>
        public string ActionBarText { get; set; }
    }
    /// <summary>
    /// 程序化创意物料对象
    /// </summary>
    public class ProgrammedCreativeMaterial
    {
        /// <summary>
        /// 程序化创意物料ID信息列表
        /// 注：若已上传过程序化创意物料时，则该字段可传入已上传过程序化创意物料ID and/or 重新上传程序化创意物料，若既未上传过程序化创意物料亦未传入已上传过程序化创意物料时，则上传失败
        /// </summary>
        public Materials[] Materials { get; set; }
        /// <summary>
        /// 贴纸样式ID，必填，传入平台提供的固定ID
        /// </summary>
        public int[] StickerStyleIds { get; set; }
        /// <summary>
        /// 文案创意，文案描述列表，非必选，传多个时随机曝光，不超过5个，25字符内
        /// </summary>
        public string[] DescriptionTitles { get; set; }
        /// <summary>
        /// 文案创意，贴纸文案列表，非必选，传多个时随机曝光，不超过5个，10字符内
        /// </summary>
        public string[] StickerTitles { get; set; }
    }
    /// <summary>
    /// Each entry refers to an uploaded image either by PhotoId or by ImageTokens;
    /// CreativeMaterialType picks the creative form from the codes listed on that property.
    /// </summary>
    public class Materials
    {
        /// <summary>
        /// 图片id，上传图片时获得
        /// 注：需传入已上传的图片id，大小和格式限制见 程序化参数备注
        /// </summary>
        public string PhotoId { get; set; }
        /// <summary>
        /// 图片token列表，上传图片时获得，大小和格式限制见 程序化参数备注
        /// </summary>
        public string[] ImageTokens { get; set; }
        /// <summary>
        ///1=原图 118 与RF横图创意 119 与RF竖图创意 1001=第三方视频前贴片（素材参考字段：VideoInfo） 1003= GIF 1004=程序化系统截帧 1178=视频中插截帧（可用于可用于首屏信息流/微信Feed来源类平台，对应平台可能会有优先投放）
        /// </summary>
        public int CreativeMaterialType { get; set; }
    }
    /// <summary>
    /// 图片对象
    /// </summary>
    public class ImageInfo
    {
        /// <summary>
        /// 用于广告创意时图片所属系统标记，默认为9：
        /// 5=头条信息流 9= 快手和AT流量 23=采买banner广告 76=华为应用商店三方App广告 100=Google PG定价采买 2999、3015、3102=MPA负一屏
        ///
        ///组合能力：当该字段为10001096父字段视频联盟获量子类型视频时，该字段必须填写为76
        /// </summary>
        public int? Type { get; set; }
        /// <summary>
        /// 上传图片来源。允许值：0:用户
        /// </summary>
        public int UploadType { get; set; }
        /// <summary>
        /// 图片文件的base64。校验逻辑：文件不为空校验；校验文件大小小于20M；支持jpg、jepg、png、bmp、gif类型。
        /// 外部应用推广【程序化支持png类型】
        /// </summary>	

        public string File { get; set; }
        /// <summary>
        /// 已上传图片的地址。文件地址，如果这个字段不为空，file字段为空，会从这个地址拉取图片。
        /// </summary>		
        public string Url { get; set; }
        /// <summary>
        /// 图片签名字段，用于校验图片内容是否变化，0或不传入值表示不校验
        /// </summary>
        public string Signature { get; set; }
        /// <summary>
        /// 图片宽，校验逻辑：必填；需和图片实际尺寸一致；通常要求达到封面展示的最低分辨率，详情见创意设计规范。
        /// </summary> 
        public long Width { get; set; }
        /// <summary>
        /// 图片高，校验逻辑：必填；需和图片实际尺寸一致；通常要求达到封面展示的最低分辨率，详情见创意设计规范。
        /// </summary>
        public long Height { get; set; }
        /// <summary>
        /// 图片文件大小，校验逻辑：必填；需和图片实际大小一致，最大20M
        /// </summary>
        public long Size { get; set; }
        /// <summary>
        /// 图片文件格式，校验逻辑：非必填，仅支持png、jpeg、jpg、bmp、gif。
        /// </summary>
        public string Format { get; set; }
        /// <summary>
        /// 图片级token
        /// </summary>
        public string ImageToken { get; set; }
    }
    /// <summary>
    /// This has the same fields as the start of ImageInfo, but Type and UploadType are enums rather
    /// than raw ints; only the source fields are here, with no size or signature.
    /// </summary>
    public class ImageEdit
    {
		/// <summary>
        /// 用于广告创意时图片所属系统标记，默认为9：
        /// 5=头条信息流 9= 快手和AT流量 23=采买banner广告 76=华为应用商店三方App广告 100=Google PG定价采买 2999、3015、3102=MPA负一屏
        ///
        ///组合能力：当该字段为10001096父字段视频联盟获量子类型视频时，该字段必须填写为76
        /// </summary>
        public EUploadImageType? Type { get; set; }
		/// <summary>
		/// 上传图片来源
		/// </summary>
		public EUploadType UploadType { get; set; }
		/// <summary>
		/// 图片文件的base64，校验逻辑：文件不为空校验；校验文件大小小于20M；支持jpg、jpeg、png、bmp、gif类型
		/// </summary>
		public string File { get; set; }
		/// <summary>
		/// 已上传图片的地址。文件地址，如果这个字段不为空，file字段为空，会从这个地址拉取图片
		/// </summary>
		public string Url { get; set; }
    }
}
