using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// One report's figures for a date and device. Add folds another report's figures into this
    /// one, so a single instance can serve as a running total across several reports.
    /// </summary>
    public class BasicReport
    {
        private DateTime _date;

        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            // The setter keeps only the day part, so 2024-03-05 14:30 is stored as 2024-03-05
            // 00:00 and reports from the same day compare equal on Date whatever time they were
            // built with.
            set { _date = value.Date; }
        }

        /// <summary>
        /// 设备
        /// </summary>
        public int Device { get; set; }

        /// <summary>
        /// 展现
        /// </summary>
        public int Display { get; set; }

        /// <summary>
        /// 点击
        /// </summary>
        public int Click { get; set; }

        /// <summary>
        /// 消费
        /// </summary>
        public double Cost { get; set; }

        /// <summary>
        /// OCPC转化量明细1 表单提交
        /// </summary>
        public int OcpcConversionsDetail1 { get; set; }

        /// <summary>
        /// OCPC转化量明细19 有效线索
        /// </summary>
        public int OcpcConversionsDetail19 { get; set; }

        /// <summary>
        /// OCPC转化量明细17 表单读秒
        /// </summary>
        public int OcpcConversionsDetail17 { get; set; }

        /// <summary>
        /// OCPC转化量明细18 跳转网址
        /// </summary>
        public int OcpcConversionsDetail18 { get; set; }

        /// <summary>
        /// OCPC转化量明细43 转化工具
        /// </summary>
        public int OcpcConversionsDetail43 { get; set; }

        /// <summary>
        /// OCPC转化量明细51 有效线索
        /// </summary>
        public int OcpcConversionsDetail51 { get; set; }

        /// <summary>
        /// OCPC转化量明细5 点击咨询
        /// </summary>
        public int OcpcConversionsDetail5 { get; set; }

        /// <summary>
        /// OCPC转化量明细16 表单读秒
        /// </summary>
        public int OcpcConversionsDetail16 { get; set; }

        /// <summary>
        /// OCPC转化量明细3 页面停留
        /// </summary>
        public int OcpcConversionsDetail3 { get; set; }

        /// <summary>
        /// OCPC转化量明细2 跳转网址
        /// </summary>
        public int OcpcConversionsDetail2 { get; set; }

        /// <summary>
        /// OCPC转化量明细30 表单提交
        /// </summary>
        public int OcpcConversionsDetail30 { get; set; }

        /// <summary>
        /// OCPC转化量明细35 表单读秒
        /// </summary>
        public int OcpcConversionsDetail35 { get; set; }

        /// <summary>
        /// OCPC转化量明细32 跳转网址
        /// </summary>
        public int OcpcConversionsDetail32 { get; set; }

        /// <summary>
        /// OCPC转化量明细7 模拟访问
        /// </summary>
        public int OcpcConversionsDetail7 { get; set; }

        /// <summary>
        /// OCPC转化量明细10 有效线索
        /// </summary>
        public int OcpcConversionsDetail10 { get; set; }

        /// <summary>
        /// OCPC转化量明细20 在线咨询
        /// </summary>
        public int OcpcConversionsDetail20 { get; set; }

        /// <summary>
        /// OCPC转化量明细6 在线咨询
        /// </summary>
        public int OcpcConversionsDetail6 { get; set; }

        /// <summary>
        /// OCPC转化量明细50 有效线索
        /// </summary>
        public int OcpcConversionsDetail50 { get; set; }

        /// <summary>
        /// OCPC转化量明细41 跳转网址
        /// </summary>
        public int OcpcConversionsDetail41 { get; set; }

        /// <summary>
        /// OCPC转化量明细42 跳转网址
        /// </summary>
        public int OcpcConversionsDetail42 { get; set; }

        /// <summary>
        /// OCPC转化量明细8 页面停留
        /// </summary>
        public int OcpcConversionsDetail8 { get; set; }

        /// <summary>
        /// OCPC转化量明细31 表单读秒
        /// </summary>
        public int OcpcConversionsDetail31 { get; set; }

        /// <summary>
        /// OCPC转化量明细33 表单提交
        /// </summary>
        public int OcpcConversionsDetail33 { get; set; }

        /// <summary>
        /// OCPC转化量明细12 电话拨打
        /// </summary>
        public int OcpcConversionsDetail12 { get; set; }

        /// <summary>
        /// OCPC转化量明细34 表单提交
        /// </summary>
        public int OcpcConversionsDetail34 { get; set; }

        /// <summary>
        /// OCPC转化量明细36 电话拨打
        /// </summary>
        public int OcpcConversionsDetail36 { get; set; }

        /// <summary>
        /// OCPC转化量明细40 由于在线咨询中将会话在3分钟内被坐席拆分的会话进行合并，因此转化量明细为50的数据为合并了拆分会话之后的数据，而转化量明细及其他类型为合并前的数据；
        /// </summary>
        public int OcpcConversionsDetail40 { get; set; }

        /// <summary>
        /// OCPC转化量明细15 在线咨询
        /// </summary>
        public int OcpcConversionsDetail15 { get; set; }

        /// <summary>
        /// OCPC转化量明细9 查看订单
        /// </summary>
        public int OcpcConversionsDetail9 { get; set; }

        /// <summary>
        /// OCPC转化量明细14 页面停留
        /// </summary>
        public int OcpcConversionsDetail14 { get; set; }

        /// <summary>
        /// OCPC转化量明细27 在线咨询
        /// </summary>
        public int OcpcConversionsDetail27 { get; set; }

        /// <summary>
        /// OCPC落地页转化量明细99 建站总转化
        /// </summary>
        public int OcpcLandingPageConversionsDetail99 { get; set; }

        /// <summary>
        /// OCPC转化量明细4 页面停留
        /// </summary>
        public int OcpcConversionsDetail4 { get; set; }

        /// <summary>
        /// OCPC转化量明细25 在线咨询
        /// </summary>
        public int OcpcConversionsDetail25 { get; set; }

        /// <summary>
        /// OCPC转化量明细26 在线咨询
        /// </summary>
        public int OcpcConversionsDetail26 { get; set; }

        /// <summary>
        /// OCPC转化量明细52 有效线索
        /// </summary>
        public int OcpcConversionsDetail52 { get; set; }

        /// <summary>OCPC转化量明细46 (the SEM report tables keep it; no text shown)</summary>
        public int OcpcConversionsDetail46 { get; set; }

        /// <summary>OCPC转化量明细57 (the SEM report tables keep it; no text shown)</summary>
        public int OcpcConversionsDetail57 { get; set; }

        /// <summary>OCPC转化量明细61 (the SEM report tables keep it; no text shown)</summary>
        public int OcpcConversionsDetail61 { get; set; }

        /// <summary>OCPC转化量明细67 (the SEM report tables keep it; no text shown)</summary>
        public int OcpcConversionsDetail67 { get; set; }

        /// <summary>OCPC转化量明细68 (the SEM report tables keep it; no text shown)</summary>
        public int OcpcConversionsDetail68 { get; set; }

        /// <summary>OCPC转化量明细78 (the SEM report tables keep it; no text shown)</summary>
        public int OcpcConversionsDetail78 { get; set; }

        /// <summary>
        /// OCPC转化量明细28 在线咨询
        /// </summary>
        public int OcpcConversionsDetail28 { get; set; }

        /// <summary>
        /// OCPC转化量明细49 有效线索
        /// </summary>
        public int OcpcConversionsDetail49 { get; set; }

        /// <summary>
        /// OCPC下载转化量明细99
        /// </summary>
        public int OcpcAppConversionsDetail99 { get; set; }

        /// <summary>
        /// BZ电话点击量
        /// </summary>
        public int BzTelClicks { get; set; }

        /// <summary>
        /// BZ短信点击量
        /// </summary>
        public int BzMsgClicks { get; set; }

        /// <summary>
        /// BZ表单提交量
        /// </summary>
        public int BzFormSubmits { get; set; }

        /// <summary>
        /// BZ有效咨询数
        /// </summary>
        public int BzValidConsultNum { get; set; }

        /// <summary>
        /// BZ高质量数
        /// </summary>
        public int BzHighqualityNum { get; set; }

        /// <summary>
        /// ZX客服在线量
        /// </summary>
        public int ZxServiceOnlineNum { get; set; }

        /// <summary>
        /// ZX有效咨询数
        /// </summary>
        public int ZxValidConsultNum { get; set; }

        /// <summary>
        /// ZX高质量数
        /// </summary>
        public int ZxHighqualityNum { get; set; }

        /// <summary>
        /// ZX电话数
        /// </summary>
        public int ZxPhoneNum { get; set; }

        /// <summary>
        /// ZX网站点击量
        /// </summary>
        public int ZxSiteClicks { get; set; }

        /// <summary>
        /// ZX文章点击量
        /// </summary>
        public int ZxArticleClicks { get; set; }

        /// <summary>
        /// Sums every figure of data into this instance; Date and Device are left unchanged, so the
        /// total keeps the date and device it already had, even when data belongs to another day or
        /// device. A null data throws NullReferenceException before anything is changed, because
        /// Display is read first. The int sums are unchecked by default, so a figure that passes
        /// int.MaxValue wraps to a negative number instead of throwing. Cost is a double, so long
        /// runs of additions can pick up small rounding differences, such as 0.1 + 0.2 giving
        /// 0.30000000000000004. A figure added to the class must also be added here, or it will be
        /// missing from totals. Passing this instance itself doubles every figure.
        /// </summary>
        public void Add(BasicReport data)
        {
            this.Display += data.Display;
            this.Click += data.Click;
            // Cost is the only fractional figure; every other sum here is an int.
            this.Cost += data.Cost;
            this.OcpcConversionsDetail1 += data.OcpcConversionsDetail1;
            this.OcpcConversionsDetail19 += data.OcpcConversionsDetail19;
            this.OcpcConversionsDetail17 += data.OcpcConversionsDetail17;
            this.OcpcConversionsDetail18 += data.OcpcConversionsDetail18;
            this.OcpcConversionsDetail43 += data.OcpcConversionsDetail43;
            this.OcpcConversionsDetail51 += data.OcpcConversionsDetail51;
            this.OcpcConversionsDetail5 += data.OcpcConversionsDetail5;
            this.OcpcConversionsDetail16 += data.OcpcConversionsDetail16;
            this.OcpcConversionsDetail3 += data.OcpcConversionsDetail3;
            this.OcpcConversionsDetail2 += data.OcpcConversionsDetail2;
            this.OcpcConversionsDetail30 += data.OcpcConversionsDetail30;
            this.OcpcConversionsDetail35 += data.OcpcConversionsDetail35;
            this.OcpcConversionsDetail32 += data.OcpcConversionsDetail32;
            this.OcpcConversionsDetail7 += data.OcpcConversionsDetail7;
            this.OcpcConversionsDetail10 += data.OcpcConversionsDetail10;
            this.OcpcConversionsDetail20 += data.OcpcConversionsDetail20;
            this.OcpcConversionsDetail6 += data.OcpcConversionsDetail6;
            this.OcpcConversionsDetail50 += data.OcpcConversionsDetail50;
            this.OcpcConversionsDetail41 += data.OcpcConversionsDetail41;
            this.OcpcConversionsDetail42 += data.OcpcConversionsDetail42;
            this.OcpcConversionsDetail8 += data.OcpcConversionsDetail8;
            this.OcpcConversionsDetail31 += data.OcpcConversionsDetail31;
            this.OcpcConversionsDetail33 += data.OcpcConversionsDetail33;
            this.OcpcConversionsDetail12 += data.OcpcConversionsDetail12;
            this.OcpcConversionsDetail34 += data.OcpcConversionsDetail34;
            this.OcpcConversionsDetail36 += data.OcpcConversionsDetail36;
            // Per the comment on OcpcConversionsDetail40, detail 50 counts online chats after
            // sessions split within three minutes are merged, while other details count them
            // before merging. Summing each field separately keeps the two counts apart; adding one
            // into the other would count the same chats twice.
            this.OcpcConversionsDetail40 += data.OcpcConversionsDetail40;
            this.OcpcConversionsDetail15 += data.OcpcConversionsDetail15;
            this.OcpcConversionsDetail9 += data.OcpcConversionsDetail9;
            this.OcpcConversionsDetail14 += data.OcpcConversionsDetail14;
            this.OcpcConversionsDetail27 += data.OcpcConversionsDetail27;
            // This figure and OcpcAppConversionsDetail99 below are separate fields from
            // OcpcConversionsDetail*, and each is summed only into itself.
            this.OcpcLandingPageConversionsDetail99 += data.OcpcLandingPageConversionsDetail99;
            this.OcpcConversionsDetail4 += data.OcpcConversionsDetail4;
            this.OcpcConversionsDetail25 += data.OcpcConversionsDetail25;
            this.OcpcConversionsDetail26 += data.OcpcConversionsDetail26;
            this.OcpcConversionsDetail52 += data.OcpcConversionsDetail52;
            this.OcpcConversionsDetail46 += data.OcpcConversionsDetail46;
            this.OcpcConversionsDetail57 += data.OcpcConversionsDetail57;
            this.OcpcConversionsDetail61 += data.OcpcConversionsDetail61;
            this.OcpcConversionsDetail67 += data.OcpcConversionsDetail67;
            this.OcpcConversionsDetail68 += data.OcpcConversionsDetail68;
            this.OcpcConversionsDetail78 += data.OcpcConversionsDetail78;
            this.OcpcConversionsDetail28 += data.OcpcConversionsDetail28;
            this.OcpcConversionsDetail49 += data.OcpcConversionsDetail49;
            this.OcpcAppConversionsDetail99 += data.OcpcAppConversionsDetail99;
            this.BzTelClicks += data.BzTelClicks;
            this.BzMsgClicks += data.BzMsgClicks;
            this.BzFormSubmits += data.BzFormSubmits;
            this.BzValidConsultNum += data.BzValidConsultNum;
            this.BzHighqualityNum += data.BzHighqualityNum;
            this.ZxServiceOnlineNum += data.ZxServiceOnlineNum;
            this.ZxValidConsultNum += data.ZxValidConsultNum;
            this.ZxHighqualityNum += data.ZxHighqualityNum;
            this.ZxPhoneNum += data.ZxPhoneNum;
            this.ZxSiteClicks += data.ZxSiteClicks;
            this.ZxArticleClicks += data.ZxArticleClicks;
        }
    }
}
