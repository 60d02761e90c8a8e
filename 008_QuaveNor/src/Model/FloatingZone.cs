namespace QuaveNor.Model
{
    /// <summary>
    /// The switch and the content fields are independent properties, so content may be set while
    /// the switch is false.
    /// </summary>
    public class FloatingZone
    {
        /// <summary>
        /// 直播间浮屏组件开关
        /// </summary>
        public bool FloatingZoneSwitch { get; set; }

        /// <summary>
        /// 浮屏图片素材id
        /// </summary>
        public string FloatingZoneImageId { get; set; }

        /// <summary>
        /// 浮屏名称
        /// </summary>
        public string FloatingZoneName { get; set; }

        /// <summary>
        /// 浮屏描述
        /// </summary>
        public string FloatingZoneDesc { get; set; }

        /// <summary>
        /// 浮屏跳转文案
        /// </summary>
        public string FloatingZoneButtonText { get; set; }

        /// <summary>
        /// 直播间展示AB推荐标签开关权限位
        /// </summary>
        public bool FloatingZoneShowAppPropertySwitch { get; set; }

        /// <summary>
        /// 上屏营销挂件图片 / ID
        /// </summary>
        public string MarketingPendantImageId { get; set; }
    }
}
