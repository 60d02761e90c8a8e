namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    /// Single image record. AuditState 0 means unchanged, not pending; pending is 10, so a check
    /// for "not yet passed" must cover both 1 and 10.
    /// </summary>
    [System.Serializable]
    public class ImageInfo
    {
        /// <summary>
        /// 0 - 维持原状；<br/>
        /// 1 - 未通过；<br/>
        /// 2 - 已通过；<br/>
        /// 10 - 审核中 
        /// </summary>
        public int AuditState { get; set; }
        /// <summary>
        /// Stored as a raw number with no unit conversion here; any time unit or epoch must come
        /// from the platform.
        /// </summary>
        public long CreateTime { get; set; }
        /// <summary>
        /// 图片高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 热度级别
        /// </summary>
        public string Hot { get; set; }
        /// <summary>
        /// 热度值，点击率
        /// </summary>
        public decimal HotRadio { get; set; }
        /// <summary>
        /// 64-bit identifier; narrowing it to int can overflow.
        /// </summary>
        public long PicId { get; set; }
        /// <summary>
        /// 拒绝原因(完整提示语)
        /// <para>
        /// 主体不符；<br/>
        /// 秒杀活动；<br/>
        /// 封面图片使用网络素材图片；<br/>
        /// 活动时效性；<br/>
        /// 推广文案；<br/>
        /// 使用表述“热销”、“热卖”等；<br/>
        /// 标志夸大宣传；<br/>
        /// 艺术夸张。封面图片荒谬夸张、浑然一体；<br/>
        /// 广告表现形式；<br/>
        /// 外文文案；<br/>
        /// 礼品承诺；<br/>
        /// 图中使用文案：‘领取优惠券’&#039;<br/>
        /// 违反医疗法；<br/>
        /// 重点渲染折扣；<br/>
        /// 其他审核不通过原因。<br/>
        /// 只在图片列表查询接口中存在
        /// </para>
        /// </summary>
        public string RefuseReason { get; set; }
        /// <summary>
        /// Style numbers here follow Template.StyleType and are meaningful only together with the
        /// component type; may be null when absent.
        /// </summary>
        public int[] StyleTypes { get; set; }
        /// <summary>
        /// 图片URL,不能为空字符，可传入http://和https://地址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 注意只在图片查询接口中存在。
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// 图片宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 图片本地路径
        /// </summary>
        public string ImageLocalpath { get; set; }
        /// <summary>
        /// Plain int, so a missing value reads as 0.
        /// </summary>
        public int TemplateId { get; set; }
        /// <summary>
        /// Carried as text exactly as received; no hashing is done in this type.
        /// </summary>
        public string Md5 { get; set; }
    }
}
