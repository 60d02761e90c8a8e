namespace QuaveNor.Model
{
    /// <summary>
    /// Landing-page visitor actions at search-word level (account, plan, group, keyword, idea,
    /// search word): the same counts as LandingPagePlanCityReport, keyed by DatalinkBaseReport.
    /// </summary>
    public class LandingPageReport : DatalinkBaseReport
    {
        /// <summary>
        /// 加微弹窗点击
        /// </summary>
        public int ClickWx { get; set; }
        /// <summary>
        /// 加微弹窗按钮点击
        /// </summary>
        public int ClickBtnWx { get; set; }
        /// <summary>
        /// 加微复制
        /// </summary>
        public int CopyWx { get; set; }
        /// <summary>
        /// 加微拉起
        /// </summary>
        public int OpenWx { get; set; }
        /// <summary>
        /// 加微扫码
        /// </summary>
        public int ScanWx { get; set; }
        /// <summary>
        /// 留资
        /// </summary>
        public int Submit { get; set; }
        /// <summary>
        /// 留资
        /// </summary>
        public int Phone { get; set; }
        /// <summary>
        /// 下载
        /// </summary>
        public int Download { get; set; }
        /// <summary>
        /// 注册API
        /// </summary>
        public int Register { get; set; }
        /// <summary>
        /// 登录API
        /// </summary>
        public int Login { get; set; }
        /// <summary>
        /// 落地页会话
        /// </summary>
        public int DialogueZx { get; set; }
        /// <summary>
        /// 购物车
        /// </summary>
        public int Cart { get; set; }
        /// <summary>
        /// 直接下单
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 付款
        /// </summary>
        public int Payment { get; set; }
        /// <summary>
        /// 注册
        /// </summary>
        public int Signup { get; set; }

        /// <summary>
        /// 活动规则
        /// </summary>
        public int Activity { get; set; }

        /// <summary>
        /// tconv1
        /// </summary>
        public int TConv1 { get; set; }

        /// <summary>
        /// tconv2
        /// </summary>
        public int TConv2 { get; set; }

        /// <summary>
        /// TConv3
        /// </summary>
        public int TConv3 { get; set; }

    }
}
