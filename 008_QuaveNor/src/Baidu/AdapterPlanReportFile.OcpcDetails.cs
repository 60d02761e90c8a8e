using System;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 百度推广计划报告文件适配器
    /// </summary>
    public class AdapterPlanReportFile : BasicAdapterFileBaidu<PlanReportIndex>, IReportCombinedKey, IAdapterPlanSpecial<PlanReport>
    {
        /// <summary>
        /// Passes the row and its index straight to BasicAdapterFileBaidu, which holds them for the
        /// getters below. No conversion happens here, so a malformed cell only shows up when its
        /// property is first read.
        /// </summary>
        public AdapterPlanReportFile(string[] values, PlanReportIndex index)
            : base(values, index)
        {
        }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long PlanId { get { return ToLong(Index.PlanId); } }

        /// <summary>
        ///  推广计划名称
        /// </summary>
        public string PlanName { get { return ToValueOriginal(Index.PlanName); } }

        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date { get { return ToDateTime(Index.DateHour); } }

        /// <summary>
        /// 展现量
        /// </summary>
        public int Display { get { return ToInt(Index.Display); } }

        /// <summary>
        /// 点击量
        /// </summary>
        public int Click { get { return ToInt(Index.Click); } }

        /// <summary>
        /// 消费
        /// </summary>
        public double Cost { get { return ToDouble(Index.Cost); } }

        /// <summary>
        /// 统计设备
        /// </summary>
        public int Device { get; set; }

        /// <summary>
        /// 平台账号Id
        /// </summary>
        public long AccountId { get; set; } 

        //转化收入明细
        public int OcpcConversionsDetail1 { get { return ToInt(Index.OcpcConversionsDetail1); } }
        /// <summary> 用户成功调起唤醒的次数之和 </summary>
        public int OcpcConversionsDetail19 { get { return ToInt(Index.OcpcConversionsDetail19); } }
        /// <summary>
        /// Carries no description of its own. Like every detail getter here, it reconverts its cell
        /// on each access, so reading it in a loop repeats the parse.
        /// </summary>
        public int OcpcConversionsDetail17 { get { return ToInt(Index.OcpcConversionsDetail17); } }
        /// <summary> 明细指标。电话拨打数上报转化 </summary>
        public int OcpcConversionsDetail18 { get { return ToInt(Index.OcpcConversionsDetail18); } }
        /// <summary> 转化数 </summary>
        public int OcpcConversionsDetail43 { get { return ToInt(Index.OcpcConversionsDetail43); } }
        /// <summary>
        /// This and the other undocumented detail properties map one-to-one to an Index member with
        /// the same name. ToModel copies each into the PlanReport property of the same name.
        /// </summary>
        public int OcpcConversionsDetail51 { get { return ToInt(Index.OcpcConversionsDetail51); } }
        /// <summary> 关注订阅数 </summary>
        public int OcpcConversionsDetail5 { get { return ToInt(Index.OcpcConversionsDetail5); } }
        /// <summary>
        /// Undocumented detail metric. It is read as int through the index member of the same name.
        /// </summary>
        public int OcpcConversionsDetail16 { get { return ToInt(Index.OcpcConversionsDetail16); } }
        /// <summary> 用户购买成功额之和 </summary>
        public int OcpcConversionsDetail3 { get { return ToInt(Index.OcpcConversionsDetail3); } }
        /// <summary>
        /// Undocumented detail metric. Its value is fixed only when ToModel copies it.
        /// </summary>
        public int OcpcConversionsDetail2 { get { return ToInt(Index.OcpcConversionsDetail2); } }
        /// <summary>
        /// Undocumented detail metric. It follows the same ToInt path as its neighbours.
        /// </summary>
        public int OcpcConversionsDetail30 { get { return ToInt(Index.OcpcConversionsDetail30); } }
        /// <summary> 错拨电话秒数 </summary>
        public int OcpcConversionsDetail35 { get { return ToInt(Index.OcpcConversionsDetail35); } }
        /// <summary> 注册数 </summary>
        public int OcpcConversionsDetail32 { get { return ToInt(Index.OcpcConversionsDetail32); } }
        /// <summary> 预约数 </summary>
        public int OcpcConversionsDetail7 { get { return ToInt(Index.OcpcConversionsDetail7); } }
        /// <summary>
        /// Undocumented detail metric, converted with ToInt on every read.
        /// </summary>
        public int OcpcConversionsDetail10 { get { return ToInt(Index.OcpcConversionsDetail10); } }
        /// <summary>
        /// Undocumented detail metric. It is copied into the model in ToModel.
        /// </summary>
        public int OcpcConversionsDetail20 { get { return ToInt(Index.OcpcConversionsDetail20); } }
        /// <summary> 次日留存数 </summary>
        public int OcpcConversionsDetail6 { get { return ToInt(Index.OcpcConversionsDetail6); } }
        /// <summary>
        /// Undocumented detail metric. It is read through the index member of the same name.
        /// </summary>
        public int OcpcConversionsDetail50 { get { return ToInt(Index.OcpcConversionsDetail50); } }
        /// <summary> iOS七天留存数，该推广单元内的iOS用户中，下载当天7天留存的用户数 </summary>
        public int OcpcConversionsDetail41 { get { return ToInt(Index.OcpcConversionsDetail41); } }
        /// <summary> 注册每单价 </summary>
        public int OcpcConversionsDetail42 { get { return ToInt(Index.OcpcConversionsDetail42); } }
        /// <summary> 5日新增的留存数 </summary>
        public int OcpcConversionsDetail8 { get { return ToInt(Index.OcpcConversionsDetail8); } }
        /// <summary> 下单数 </summary>
        public int OcpcConversionsDetail31 { get { return ToInt(Index.OcpcConversionsDetail31); } }
        /// <summary>
        /// Undocumented detail metric, converted with ToInt on every read.
        /// </summary>
        public int OcpcConversionsDetail33 { get { return ToInt(Index.OcpcConversionsDetail33); } }
        /// <summary> 注册数 </summary>
        public int OcpcConversionsDetail12 { get { return ToInt(Index.OcpcConversionsDetail12); } }
        /// <summary> 购买成功数 </summary>
        public int OcpcConversionsDetail34 { get { return ToInt(Index.OcpcConversionsDetail34); } }
        /// <summary>
        /// Undocumented detail metric. Its cell is chosen by Index.OcpcConversionsDetail36.
        /// </summary>
        public int OcpcConversionsDetail36 { get { return ToInt(Index.OcpcConversionsDetail36); } }
        /// <summary> 15日激活数 </summary>
        public int OcpcConversionsDetail40 { get { return ToInt(Index.OcpcConversionsDetail40); } }
        /// <summary> 关注数 </summary>
        public int OcpcConversionsDetail15 { get { return ToInt(Index.OcpcConversionsDetail15); } }
        /// <summary>
        /// The three undocumented metrics from here onward use the same int conversion.
        /// </summary>
        public int OcpcConversionsDetail9 { get { return ToInt(Index.OcpcConversionsDetail9); } }
        public int OcpcConversionsDetail14 { get { return ToInt(Index.OcpcConversionsDetail14); } }
        public int OcpcConversionsDetail27 { get { return ToInt(Index.OcpcConversionsDetail27); } }
        /// <summary> 进线量 </summary>
        public int OcpcLandingPageConversionsDetail99 { get { return ToInt(Index.OcpcLandingPageConversionsDetail99); } }
        /// <summary>
        /// Undocumented detail metric, converted with ToInt on every read.
        /// </summary>
        public int OcpcConversionsDetail4 { get { return ToInt(Index.OcpcConversionsDetail4); } }
        /// <summary> 返回【预约数_预沉淀（OCPC近期）】指标对应的值 </summary>
        public int OcpcConversionsDetail25 { get { return ToInt(Index.OcpcConversionsDetail25); } }
        /// <summary> 返回【iOS下载且15日激活count】指标对应的值 </summary>
        public int OcpcConversionsDetail26 { get { return ToInt(Index.OcpcConversionsDetail26); } }
        /// <summary> 电销成交数 </summary>
        public int OcpcConversionsDetail52 { get { return ToInt(Index.OcpcConversionsDetail52); } }
        /// <summary>
        /// Undocumented detail metric. It is copied into the model in ToModel.
        /// </summary>
        public int OcpcConversionsDetail28 { get { return ToInt(Index.OcpcConversionsDetail28); } }
        /// <summary>
        /// Undocumented detail metric, converted with ToInt on every read.
        /// </summary>
        public int OcpcConversionsDetail49 { get { return ToInt(Index.OcpcConversionsDetail49); } }
        /// <summary> 转化数 </summary>
        public int OcpcAppConversionsDetail99 { get { return ToInt(Index.OcpcAppConversionsDetail99); } }

        //Baidu拓展字段
        /// <summary> 咨询总留资-留电 </summary>
        public int BzTelClicks { get { return ToInt(Index.BzTelClicks); } }
        /// <summary> 咨询总留资-留言 </summary>
        public int BzMsgClicks { get { return ToInt(Index.BzMsgClicks); } }
        /// <summary> 咨询总留资-表单 </summary>
        public int BzFormSubmits { get { return ToInt(Index.BzFormSubmits); } }
        /// <summary> 有效咨询立即争取-有效咨询量 </summary>
        public int BzValidConsultNum { get { return ToInt(Index.BzValidConsultNum); } }
        /// <summary> 有效咨询立即争取-高质量拨打量 </summary>
        public int BzHighqualityNum { get { return ToInt(Index.BzHighqualityNum); } }
        /// <summary> 绿色聊天-服务聊天人数 </summary>
        public int ZxServiceOnlineNum { get { return ToInt(Index.ZxServiceOnlineNum); } }
        /// <summary> 绿色聊天-有效咨询立即争取-有效咨询量 </summary>
        public int ZxValidConsultNum { get { return ToInt(Index.ZxValidConsultNum); } }
        /// <summary> 绿色聊天-有效咨询立即争取-高质量拨打量 </summary>
        public int ZxHighqualityNum { get { return ToInt(Index.ZxHighqualityNum); } }
        /// <summary> 绿色聊天-电话咨询量 </summary>
        public int ZxPhoneNum { get { return ToInt(Index.ZxPhoneNum); } }
        /// <summary> 绿色聊天-查看官网量 </summary>
        public int ZxSiteClicks { get { return ToInt(Index.ZxSiteClicks); } }
        /// <summary> 绿色聊天-查看文章量 </summary>
        public int ZxArticleClicks { get { return ToInt(Index.ZxArticleClicks); } }

        /// <summary>
        /// 转换为模型
        /// </summary>
        /// <returns></returns>
        public PlanReport ToModel()
        {
            // Each property read in this initializer triggers its own conversion, so a conversion
            // error in any one cell surfaces here. Device and AccountId come from the settable
            // properties rather than from the row.
            var model = new PlanReport
            {
                Device = this.Device,
                AccountId = this.AccountId,

                PlanId = this.PlanId,
                PlanName = this.PlanName,
                Date = this.Date,
                Display = this.Display,
                Click = this.Click,
                Cost = this.Cost,

                OcpcConversionsDetail1 = this.OcpcConversionsDetail1,
                OcpcConversionsDetail19 = this.OcpcConversionsDetail19,
                OcpcConversionsDetail17 = this.OcpcConversionsDetail17,
                OcpcConversionsDetail18 = this.OcpcConversionsDetail18,
                OcpcConversionsDetail43 = this.OcpcConversionsDetail43,
                OcpcConversionsDetail51 = this.OcpcConversionsDetail51,
                OcpcConversionsDetail5 = this.OcpcConversionsDetail5,
                OcpcConversionsDetail16 = this.OcpcConversionsDetail16,
                OcpcConversionsDetail3 = this.OcpcConversionsDetail3,
                OcpcConversionsDetail2 = this.OcpcConversionsDetail2,
                OcpcConversionsDetail30 = this.OcpcConversionsDetail30,
                OcpcConversionsDetail35 = this.OcpcConversionsDetail35,
                OcpcConversionsDetail32 = this.OcpcConversionsDetail32,
                OcpcConversionsDetail7 = this.OcpcConversionsDetail7,
                OcpcConversionsDetail10 = this.OcpcConversionsDetail10,
                OcpcConversionsDetail20 = this.OcpcConversionsDetail20,
                OcpcConversionsDetail6 = this.OcpcConversionsDetail6,
                OcpcConversionsDetail50 = this.OcpcConversionsDetail50,
                OcpcConversionsDetail41 = this.OcpcConversionsDetail41,
                OcpcConversionsDetail42 = this.OcpcConversionsDetail42,
                OcpcConversionsDetail8 = this.OcpcConversionsDetail8,
                OcpcConversionsDetail31 = this.OcpcConversionsDetail31,
                OcpcConversionsDetail33 = this.OcpcConversionsDetail33,
                OcpcConversionsDetail12 = this.OcpcConversionsDetail12,
                OcpcConversionsDetail34 = this.OcpcConversionsDetail34,
                OcpcConversionsDetail36 = this.OcpcConversionsDetail36,
                OcpcConversionsDetail40 = this.OcpcConversionsDetail40,
                OcpcConversionsDetail15 = this.OcpcConversionsDetail15,
                OcpcConversionsDetail9 = this.OcpcConversionsDetail9,
                OcpcConversionsDetail14 = this.OcpcConversionsDetail14,
                OcpcConversionsDetail27 = this.OcpcConversionsDetail27,
                OcpcLandingPageConversionsDetail99 = this.OcpcLandingPageConversionsDetail99,
                OcpcConversionsDetail4 = this.OcpcConversionsDetail4,
                OcpcConversionsDetail25 = this.OcpcConversionsDetail25,
                OcpcConversionsDetail26 = this.OcpcConversionsDetail26,
                OcpcConversionsDetail52 = this.OcpcConversionsDetail52,
                OcpcConversionsDetail28 = this.OcpcConversionsDetail28,
                OcpcConversionsDetail49 = this.OcpcConversionsDetail49,
                OcpcAppConversionsDetail99 = this.OcpcAppConversionsDetail99,

                BzTelClicks = this.BzTelClicks,
                BzMsgClicks = this.BzMsgClicks,
                BzFormSubmits = this.BzFormSubmits,
                BzValidConsultNum = this.BzValidConsultNum,
                BzHighqualityNum = this.BzHighqualityNum,
                ZxServiceOnlineNum = this.ZxServiceOnlineNum,
                ZxValidConsultNum = this.ZxValidConsultNum,
                ZxHighqualityNum = this.ZxHighqualityNum,
                ZxPhoneNum = this.ZxPhoneNum,
                ZxSiteClicks = this.ZxSiteClicks,
                ZxArticleClicks = this.ZxArticleClicks,
            };
            // Returns a new PlanReport on each call. Calling ToModel twice converts the row again
            // and yields two separate objects.
            return model;
        }
    }
}
