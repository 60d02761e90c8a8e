namespace QuaveNor.Model
{
    /// <summary>
    /// Hourly landing-page action counts for one plan, inheriting platform, device, date, plan,
    /// account and hour from the base types. Every counter is a plain int, so a row never holds
    /// null: an action with no events reads as zero, which cannot be told apart from a missing
    /// value. Counters are independent totals, so summing hours into a day means adding each field
    /// on its own, and conversion fields should not be derived from the others by division here.
    /// </summary>
    public class LandingPagePlanHourReport : DatalinkPlanHourBaseReport
    {
        /// <summary>
        /// 点击微信数量
        /// </summary>
        public int ClickWx { get; set; }

        /// <summary>
        /// 点击微信按钮数量
        /// </summary>
        public int ClickBtnWx { get; set; }

        /// <summary>
        /// 复制微信数量
        /// </summary>
        public int CopyWx { get; set; }

        /// <summary>
        /// 打开微信数量
        /// </summary>
        public int OpenWx { get; set; }

        /// <summary>
        /// 扫码数量
        /// </summary>
        public int ScanWx { get; set; }

        /// <summary>
        /// 表单提交数
        /// </summary>
        public int Submit { get; set; }

        /// <summary>
        /// 电话数
        /// </summary>
        public int Phone { get; set; }
        /// <summary>
        /// 点击下载按钮
        /// </summary>
        public int Download { get; set; }
        /// <summary>
        /// 点击触发注册登录按钮
        /// </summary>
        public int Register { get; set; }
        /// <summary>
        /// 触发登录AJAX成功
        /// </summary>
        public int Login { get; set; }
        /// <summary>
        /// 对话框中微信数
        /// </summary>
        public int DialogueZx { get; set; }
        /// <summary>
        /// 点击购物车按钮
        /// </summary>
        public int Cart { get; set; }
        /// <summary>
        /// 生成订单数
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 生成支付数
        /// </summary>
        public int Payment { get; set; }
        /// <summary>
        /// 生成注册数
        /// </summary>
        public int Signup { get; set; }
        /// <summary>
        /// 生成活动
        /// </summary>
        public int Activity { get; set; }
        /// <summary>
        /// 转化1（购物车到订单）访客数/浏览量
        /// </summary>
        public int TConv1 { get; set; }
        /// <summary>
        /// 转化2（购物车到注册）访客数/浏览量
        /// </summary>
        public int TConv2 { get; set; }
        /// <summary>
        /// 转化3支付
        /// </summary>
        public int TConv3 { get; set; }
    }
}
