namespace QuaveNor.Baidu
{
    using System;
    using Prilarix.Data;
    using QuaveNor.Model;

    /// <summary>
    /// 单元报告文件转换类
    /// </summary>
    public class AdapterGroupReportFile : BasicAdapterFileBaidu<GroupReportIndex>, IGroupReportAdapterFile, global::QuaveNor.Interface.ISDKModel<GroupReport>
    {
        #region ----	构造方法	----

        /// <summary>
        /// 初始化 <see cref="AdapterGroupReportFile" /> 类的新实例
        /// </summary>
        /// <param name="values">数据</param>
        /// <param name="index">索引</param>
        public AdapterGroupReportFile(string[] values, GroupReportIndex index)
        : base(values, index)
        {
        }
        #endregion

        #region ----	属性	----

        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId => ToLong(Index.PlanId);

        /// <summary>
        /// 单元ID
        /// </summary>
        public long GroupId => ToLong(Index.GroupId);

        /// <summary>
        /// 单元名称
        /// </summary>
        public string GroupName => ToValueOriginal(Index.GroupName);

        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date => ToDateTime(Index.Date);

        /// <summary>
        /// 展现量
        /// </summary>
        public int Display => ToInt(Index.Display);

        /// <summary>
        /// 点击量
        /// </summary>
        public int Click => ToInt(Index.Click);

        /// <summary>
        /// 消费
        /// </summary>
        public double Cost => ToDouble(Index.Cost);

        /// <summary>
        /// 设备
        /// </summary>
        public int Device { get; set; }

        /// <summary>
        /// The conversion-detail counters below work the same way as Display and Click: each getter
        /// passes its own same-named index member to ToInt and returns the converted value. Adding
        /// a counter takes three matching edits: a member on GroupReportIndex, a getter here, and
        /// an assignment in ToModel. If a getter has no assignment in ToModel, its value never
        /// reaches the model, which keeps the default for that property.
        /// </summary>
        public int OcpcConversionsDetail1 => ToInt(Index.OcpcConversionsDetail1);

        public int OcpcConversionsDetail19 => ToInt(Index.OcpcConversionsDetail19);

        public int OcpcConversionsDetail17 => ToInt(Index.OcpcConversionsDetail17);

        public int OcpcConversionsDetail18 => ToInt(Index.OcpcConversionsDetail18);

        public int OcpcConversionsDetail43 => ToInt(Index.OcpcConversionsDetail43);

        public int OcpcConversionsDetail51 => ToInt(Index.OcpcConversionsDetail51);

        public int OcpcConversionsDetail5 => ToInt(Index.OcpcConversionsDetail5);

        public int OcpcConversionsDetail16 => ToInt(Index.OcpcConversionsDetail16);

        public int OcpcConversionsDetail3 => ToInt(Index.OcpcConversionsDetail3);

        /// <summary>
        /// The numeric suffixes are neither in order nor contiguous: Detail2 follows Detail3, and
        /// many numbers are absent. Nothing here depends on their order or spacing. Each name only
        /// has to match the member of the same name on GroupReportIndex and on GroupReport, because
        /// both the getter and the ToModel assignment bind by name.
        /// </summary>
        public int OcpcConversionsDetail2 => ToInt(Index.OcpcConversionsDetail2);

        public int OcpcConversionsDetail30 => ToInt(Index.OcpcConversionsDetail30);

        public int OcpcConversionsDetail35 => ToInt(Index.OcpcConversionsDetail35);

        public int OcpcConversionsDetail32 => ToInt(Index.OcpcConversionsDetail32);

        public int OcpcConversionsDetail7 => ToInt(Index.OcpcConversionsDetail7);

        public int OcpcConversionsDetail10 => ToInt(Index.OcpcConversionsDetail10);

        public int OcpcConversionsDetail20 => ToInt(Index.OcpcConversionsDetail20);

        public int OcpcConversionsDetail6 => ToInt(Index.OcpcConversionsDetail6);

        public int OcpcConversionsDetail50 => ToInt(Index.OcpcConversionsDetail50);

        public int OcpcConversionsDetail41 => ToInt(Index.OcpcConversionsDetail41);

        public int OcpcConversionsDetail42 => ToInt(Index.OcpcConversionsDetail42);

        public int OcpcConversionsDetail8 => ToInt(Index.OcpcConversionsDetail8);

        public int OcpcConversionsDetail31 => ToInt(Index.OcpcConversionsDetail31);

        public int OcpcConversionsDetail33 => ToInt(Index.OcpcConversionsDetail33);

        public int OcpcConversionsDetail12 => ToInt(Index.OcpcConversionsDetail12);

        public int OcpcConversionsDetail34 => ToInt(Index.OcpcConversionsDetail34);

        public int OcpcConversionsDetail36 => ToInt(Index.OcpcConversionsDetail36);

        public int OcpcConversionsDetail40 => ToInt(Index.OcpcConversionsDetail40);

        public int OcpcConversionsDetail15 => ToInt(Index.OcpcConversionsDetail15);

        public int OcpcConversionsDetail9 => ToInt(Index.OcpcConversionsDetail9);

        public int OcpcConversionsDetail14 => ToInt(Index.OcpcConversionsDetail14);

        public int OcpcConversionsDetail27 => ToInt(Index.OcpcConversionsDetail27);

        /// <summary>
        /// OcpcLandingPageConversionsDetail99 and, further down, OcpcAppConversionsDetail99 share
        /// the suffix 99 but read different index members, so they are two separate cells. Moving a
        /// line within this list does not change which cell a property reads, since that mapping is
        /// held only in the index object.
        /// </summary>
        public int OcpcLandingPageConversionsDetail99 => ToInt(Index.OcpcLandingPageConversionsDetail99);

        public int OcpcConversionsDetail4 => ToInt(Index.OcpcConversionsDetail4);

        public int OcpcConversionsDetail25 => ToInt(Index.OcpcConversionsDetail25);

        public int OcpcConversionsDetail26 => ToInt(Index.OcpcConversionsDetail26);

        public int OcpcConversionsDetail52 => ToInt(Index.OcpcConversionsDetail52);

        public int OcpcConversionsDetail28 => ToInt(Index.OcpcConversionsDetail28);

        public int OcpcConversionsDetail49 => ToInt(Index.OcpcConversionsDetail49);

        /// <summary>
        /// After this last conversion counter come the Bz and Zx counters. Some of them carry the
        /// same description, such as BzValidConsultNum and ZxValidConsultNum, or BzHighqualityNum
        /// and ZxHighqualityNum. Each still reads its own index member and fills its own model
        /// property, so they are distinct columns and must be kept apart.
        /// </summary>
        public int OcpcAppConversionsDetail99 => ToInt(Index.OcpcAppConversionsDetail99);

        /// <summary>
        /// 电话拨打量
        /// </summary>
        public int BzTelClicks => ToInt(Index.BzTelClicks);

        /// <summary>
        /// 对话量
        /// </summary>
        public int BzMsgClicks => ToInt(Index.BzMsgClicks);

        /// <summary>
        /// 表单提交量
        /// </summary>
        public int BzFormSubmits => ToInt(Index.BzFormSubmits);

        /// <summary>
        /// 有效对话量
        /// </summary>
        public int BzValidConsultNum => ToInt(Index.BzValidConsultNum);

        /// <summary>
        /// 优质线索量
        /// </summary>
        public int BzHighqualityNum => ToInt(Index.BzHighqualityNum);

        /// <summary>
        /// 咨询量
        /// </summary>
        public int ZxServiceOnlineNum => ToInt(Index.ZxServiceOnlineNum);

        /// <summary>
        /// 有效对话量
        /// </summary>
        public int ZxValidConsultNum => ToInt(Index.ZxValidConsultNum);

        /// <summary>
        /// 优质线索量
        /// </summary>
        public int ZxHighqualityNum => ToInt(Index.ZxHighqualityNum);

        /// <summary>
        /// 留电量
        /// </summary>
        public int ZxPhoneNum => ToInt(Index.ZxPhoneNum);

        /// <summary>
        /// 点击官网次数
        /// </summary>
        public int ZxSiteClicks => ToInt(Index.ZxSiteClicks);

        /// <summary>
        /// 点击文章次数
        /// </summary>
        public int ZxArticleClicks => ToInt(Index.ZxArticleClicks);

        #endregion

        #region ----	数据转换	----

        /// <summary>
        /// 转为Model
        /// </summary>
        /// <returns>模型内容</returns>
        public GroupReport ToModel()
        {
            // Device is copied from the settable property; if no caller set it, the model receives
            // 0, the int default. Every other value is produced by calling its getter here, so
            // each cell is converted during this call, in the order of the initializer. Whatever
            // the base helpers do with an empty or malformed cell therefore takes place in
            // ToModel, not when the adapter is built. The returned GroupReport is a new object on
            // each call, so later changes to Device on the adapter do not reach a model that was
            // already built.
            return new GroupReport
            {
                Device = Device,
                PlanId = PlanId,
                GroupId = GroupId,
                GroupName = GroupName,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
                OcpcConversionsDetail1 = OcpcConversionsDetail1,
                OcpcConversionsDetail19 = OcpcConversionsDetail19,
                OcpcConversionsDetail17 = OcpcConversionsDetail17,
                OcpcConversionsDetail18 = OcpcConversionsDetail18,
                OcpcConversionsDetail43 = OcpcConversionsDetail43,
                OcpcConversionsDetail51 = OcpcConversionsDetail51,
                OcpcConversionsDetail5 = OcpcConversionsDetail5,
                OcpcConversionsDetail16 = OcpcConversionsDetail16,
                OcpcConversionsDetail3 = OcpcConversionsDetail3,
                OcpcConversionsDetail2 = OcpcConversionsDetail2,
                OcpcConversionsDetail30 = OcpcConversionsDetail30,
                OcpcConversionsDetail35 = OcpcConversionsDetail35,
                OcpcConversionsDetail32 = OcpcConversionsDetail32,
                OcpcConversionsDetail7 = OcpcConversionsDetail7,
                OcpcConversionsDetail10 = OcpcConversionsDetail10,
                OcpcConversionsDetail20 = OcpcConversionsDetail20,
                OcpcConversionsDetail6 = OcpcConversionsDetail6,
                OcpcConversionsDetail50 = OcpcConversionsDetail50,
                OcpcConversionsDetail41 = OcpcConversionsDetail41,
                OcpcConversionsDetail42 = OcpcConversionsDetail42,
                OcpcConversionsDetail8 = OcpcConversionsDetail8,
                OcpcConversionsDetail31 = OcpcConversionsDetail31,
                OcpcConversionsDetail33 = OcpcConversionsDetail33,
                OcpcConversionsDetail12 = OcpcConversionsDetail12,
                OcpcConversionsDetail34 = OcpcConversionsDetail34,
                OcpcConversionsDetail36 = OcpcConversionsDetail36,
                OcpcConversionsDetail40 = OcpcConversionsDetail40,
                OcpcConversionsDetail15 = OcpcConversionsDetail15,
                OcpcConversionsDetail9 = OcpcConversionsDetail9,
                OcpcConversionsDetail14 = OcpcConversionsDetail14,
                OcpcConversionsDetail27 = OcpcConversionsDetail27,
                OcpcLandingPageConversionsDetail99 = OcpcLandingPageConversionsDetail99,
                OcpcConversionsDetail4 = OcpcConversionsDetail4,
                OcpcConversionsDetail25 = OcpcConversionsDetail25,
                OcpcConversionsDetail26 = OcpcConversionsDetail26,
                OcpcConversionsDetail52 = OcpcConversionsDetail52,
                OcpcConversionsDetail28 = OcpcConversionsDetail28,
                OcpcConversionsDetail49 = OcpcConversionsDetail49,
                OcpcAppConversionsDetail99 = OcpcAppConversionsDetail99,
                BzTelClicks = BzTelClicks,
                BzMsgClicks = BzMsgClicks,
                BzFormSubmits = BzFormSubmits,
                BzValidConsultNum = BzValidConsultNum,
                BzHighqualityNum = BzHighqualityNum,
                ZxServiceOnlineNum = ZxServiceOnlineNum,
                ZxValidConsultNum = ZxValidConsultNum,
                ZxHighqualityNum = ZxHighqualityNum,
                ZxPhoneNum = ZxPhoneNum,
                ZxSiteClicks = ZxSiteClicks,
                ZxArticleClicks = ZxArticleClicks
            };
        }
    }

    #endregion
}
