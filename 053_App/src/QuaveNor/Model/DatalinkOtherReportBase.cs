using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// Plain daily record, one row per platform, device and date. It has no behavior, so every
    /// count defaults to zero when a source leaves it unset. Widths are mixed: the Dialogue, Guest
    /// and leave totals are long, while Conv and the per-action counts are int. Summing int fields
    /// over many days can overflow, so accumulate them in a long.
    /// </summary>
    public class DatalinkOtherReportBase
    {
        /// <summary>
        /// 平台
        /// </summary>
        public Prilarix.Common.EPlatform Plat { get; set; }

        /// <summary>
        /// 渠道
        /// </summary>
        public EDevice Device { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 对话量
        /// </summary>
        public int Conv { get; set; }

        /// <summary>
        /// 会话量
        /// </summary>
        public long Dialogue { get; set; }

        /// <summary>
        /// 总会话量
        /// </summary>
        public long TotalDialogue { get; set; }

        /// <summary>
        /// 客人数
        /// </summary>
        public long Guest { get; set; }

        /// <summary>
        /// 总客人数
        /// </summary>
        public long TotalGuest { get; set; }

        /// <summary>
        /// 流失客人数
        /// </summary>
        public long Fleave { get; set; }

        /// <summary>
        /// 总流失客人数
        /// </summary>
        public long TotalLeave { get; set; }

        /// <summary>
        /// 深度对话客人数
        /// </summary>
        public long DeepConv { get; set; }

        /// <summary>
        /// 无效对话客人数
        /// </summary>
        public long InvalidConv { get; set; }

        /// <summary>
        /// 咨询客人数
        /// </summary>
        public int KfConv1 { get; set; }

        /// <summary>
        /// 推介商品客人数
        /// </summary>
        public int KfConv2 { get; set; }

        /// <summary>
        /// 加微客人数
        /// </summary>
        public int KfConv3 { get; set; }

        /// <summary>
        /// 发起支付客人数
        /// </summary>
        public int KfConv4 { get; set; }

        /// <summary>
        /// 无效对话
        /// </summary>
        public int KfConv5 { get; set; }

        /// <summary>
        /// 自动回复
        /// </summary>
        public int KfConv6 { get; set; }

        /// <summary>
        /// 点击微信
        /// </summary>
        public int ClickWx { get; set; }

        /// <summary>
        /// 点击微信按钮
        /// </summary>
        public int ClickBtnWx { get; set; }

        /// <summary>
        /// 复制微信
        /// </summary>
        public int CopyWx { get; set; }

        /// <summary>
        /// 打开微信
        /// </summary>
        public int OpenWx { get; set; }

        /// <summary>
        /// 扫一扫微信
        /// </summary>
        public int ScanWx { get; set; }

        /// <summary>
        /// 微信留资
        /// </summary>
        public int Submit { get; set; }

        /// <summary>
        /// 手机咨询
        /// </summary>
        public int Phone { get; set; }

        /// <summary>
        /// 下载APP
        /// </summary>
        public int Download { get; set; }

        /// <summary>
        /// 注册
        /// </summary>
        public int Register { get; set; }

        /// <summary>
        /// 登录
        /// </summary>
        public int Login { get; set; }

        /// <summary>
        /// 商品对话
        /// </summary>
        public int DialogueZx { get; set; }

        /// <summary>
        /// 加购物车
        /// </summary>
        public int Cart { get; set; }

        /// <summary>
        /// 提交订单
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 完成支付
        /// </summary>
        public int Payment { get; set; }

        /// <summary>
        /// 报名
        /// </summary>
        public int Signup { get; set; }

        /// <summary>
        /// 活动参与
        /// </summary>
        public int Activity { get; set; }

        /// <summary>
        /// 商品类对话
        /// </summary>
        public int TConv1 { get; set; }

        /// <summary>
        /// 活动类对话
        /// </summary>
        public int TConv2 { get; set; }

        /// <summary>
        /// 其它类对话
        /// </summary>
        public int TConv3 { get; set; }
    }
}
