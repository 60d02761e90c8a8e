/*
 * Defines the columns of a report table that puts advertising delivery figures, conversion event
 * counts, their costs and ratios together in one row layout. A single protected method,
 * InitializeAttribute, calls the inherited Create once per column and stores each returned value
 * in the member of the same name in this partial class. Each call passes the member name through
 * nameof, a Chinese description, a DataType and, for the later columns, a Sem.Baidu marker. Counts
 * are declared Int32, while money, rates, shares, amounts and ROI figures are declared Double.
 * Nothing here computes a value: formulas that appear in descriptions are recorded as text, and
 * the numbers themselves come from whatever fills the table.
 */
using System;

namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// 全转化数据统计
    /// </summary>
    public partial class TableReportAllConvertStatis : Table
    {
        /// <summary>
        /// Builds every column of this table in one pass, top to bottom, so the members are
        /// assigned in the order written. A member read before this method has run still holds
        /// whatever it had before its assignment here. Being protected, the method can be called
        /// from this class or a derived class, not from outside code. Each line follows one shape:
        /// the member on the left, nameof of that same member as the first argument, so renaming a
        /// member also changes the name string handed to Create and keeps the two in step.
        /// </summary>
        protected void InitializeAttribute()
        {
            // Device holds an integer whose values, per its description, are listed in
            // SEM.Devices; every column after it is a measure such as a count, a cost, a rate or a
            // share.
            this.Device = base.Create(nameof(Device), "设备，参考SEM.Devices", DataType.Int32);
            // Display and Click are the raw delivery counts, both Int32; the formulas written into
            // the CPM, ITR, CAR and WSR descriptions below divide by one of these two, so changing
            // what they count changes what those derived columns mean.
            this.Display = base.Create(nameof(Display), "展示量，可参考Channel.展示量表达式", DataType.Int32);
            this.Click = base.Create(nameof(Click), "点击量，可参考Channel.点击量表达式", DataType.Int32);
            // Cost is the spend figure and, like every money value and ratio in this method, is
            // declared Double so fractional amounts such as 12.35 fit as they are.
            this.Cost = base.Create(nameof(Cost), "消费，可参考Channel.消费表达式", DataType.Double);
            // CTR is a rate and therefore Double; its description defers the formula to a Channel
            // expression instead of stating it here.
            this.CTR = base.Create(nameof(CTR), "点击率，可参考Channel.点击率表达式", DataType.Double);
            this.CPC = base.Create(nameof(CPC), "单次点击费用，可参考", DataType.Double);
            // The description spells out CPM as Cost divided by Display times 1000. As a worked
            // case, a Cost of 50.0 over 20000 displays gives 50 / 20000 * 1000 = 2.5, that is 2.5
            // spent per thousand displays; the column itself only stores such a value and computes
            // nothing.
            this.CPM = base.Create(nameof(CPM), "消费（Cost） / 展现量（Display） * 1000，可参考Channel.CPM表达式", DataType.Double);
            // Conv, Dialogue and Guest begin the conversion counts whose descriptions point to
            // SEM.Convs; each has a Double cost partner a few lines down named by adding Cost
            // (ConvCost, DialogueCost, GuestCost).
            this.Conv = base.Create(nameof(Conv), "转化量，参考SEM.Convs", DataType.Int32);
            this.Dialogue = base.Create(nameof(Dialogue), "对话量，参考SEM.Convs", DataType.Int32);
            this.Guest = base.Create(nameof(Guest), "客到量，参考SEM.Convs", DataType.Int32);
            // Fleave counts, per its description, returning visitors who came back within two
            // seconds of the ad being shown; it is the numerator of the WSR formula below and has
            // its own FleaveCost column.
            this.Fleave = base.Create(nameof(Fleave), "广告展现造成2s内直接回老访客数量，参考SEM.Convs", DataType.Int32);
            // ConvCost, DialogueCost, GuestCost and FleaveCost are the cost partners of the four
            // counts just above, in the same order, all declared Double.
            this.ConvCost = base.Create(nameof(ConvCost), "转化成本，参考SEM.Convs", DataType.Double);
            this.DialogueCost = base.Create(nameof(DialogueCost), "对话成本，参考SEM.Convs", DataType.Double);
            this.GuestCost = base.Create(nameof(GuestCost), "客到成本，参考SEM.Convs", DataType.Double);
            this.FleaveCost = base.Create(nameof(FleaveCost), "无效抢回老访客成本", DataType.Double);
            // ITR is described as guests divided by displays times 1000. With Guest 3 and Display
            // 6000 that gives 3 / 6000 * 1000 = 0.5 arrivals per thousand displays.
            this.ITR = base.Create(nameof(ITR), "客到率 = guests / displays * 1000", DataType.Double);
            // CAR is described as guests divided by clicks, expressed as a percentage. With Guest
            // 3 and Click 150 that is 3 / 150 = 0.02, shown as 2%.
            this.CAR = base.Create(nameof(CAR), "客到客率 = guests / clicks * 100%", DataType.Double);
            // WSR is described as fleaves divided by clicks with no scaling factor. With Fleave 6
            // and Click 150 that is 6 / 150 = 0.04.
            this.WSR = base.Create(nameof(WSR), "无效新访率 = fleaves / clicks", DataType.Double);
            // The WeChat-related events (clicking the WeChat ID, clicking a WeChat button,
            // copying, opening and scanning) are five separate Int32 counts, each paired further
            // down with a Double column of the same name plus Cost, for example ClickWx with
            // ClickWxCost.
            this.ClickWx = base.Create(nameof(ClickWx), "点击微信号，参考SEM.Convs", DataType.Int32);
            this.ClickBtnWx = base.Create(nameof(ClickBtnWx), "点击按钮微信，参考SEM.Convs", DataType.Int32);
            this.CopyWx = base.Create(nameof(CopyWx), "复制微信，参考SEM.Convs", DataType.Int32);
            this.OpenWx = base.Create(nameof(OpenWx), "打开微信，参考SEM.Convs", DataType.Int32);
            this.ScanWx = base.Create(nameof(ScanWx), "扫描微信号，参考SEM.Convs", DataType.Int32);
            // Submit through Activity are further event counts: form submission, phone call,
            // download, registration, login, consultation dialogue, add to cart, order, payment,
            // signup and activity. Each has an XxxCost partner in the cost block that follows, in
            // the same order.
            this.Submit  = base.Create(nameof(Submit), "表单提交计数，参考SEM.Convs", DataType.Int32);
            this.Phone = base.Create(nameof(Phone), "电话拨打计数，参考SEM.Convs", DataType.Int32);
            this.Download = base.Create(nameof(Download), "下载量计数，参考SEM.Convs", DataType.Int32);
            this.Register = base.Create(nameof(Register), "注册量计数，参考SEM.Convs", DataType.Int32);
            this.Login = base.Create(nameof(Login), "登录计数，参考SEM.Convs", DataType.Int32);
            this.DialogueZx = base.Create(nameof(DialogueZx), "咨询对话计数，参考SEM.Convs", DataType.Int32);
            this.Cart = base.Create(nameof(Cart), "加入购计数，参考SEM.Convs", DataType.Int32);
            this.Order = base.Create(nameof(Order), "下单计数，参考SEM.Convs", DataType.Int32);
            this.Payment = base.Create(nameof(Payment), "支付计数，参考SEM.Convs", DataType.Int32);
            this.Signup = base.Create(nameof(Signup), "报名计数，参考SEM.Convs", DataType.Int32);
            this.Activity = base.Create(nameof(Activity), "活动计数，参考SEM.Convs", DataType.Int32);
            // TConv1 to TConv3 are numbered counts whose meaning lives only in their descriptions:
            // valid phone calls, inbound calls and left messages. The digits are part of the
            // names, and TConv1Cost to TConv3Cost reuse them.
            this.TConv1 = base.Create(nameof(TConv1), "电话有效拨打计数，参考SEM.Convs", DataType.Int32);
            this.TConv2 = base.Create(nameof(TConv2), "电话进线计数，参考SEM.Convs", DataType.Int32);
            this.TConv3 = base.Create(nameof(TConv3), "留言计数，参考SEM.Convs", DataType.Int32);
            // From here the cost columns repeat the count list above in the same order, each
            // declared Double and named by appending Cost to its count. Adding a new event type
            // takes an entry in both lists to keep that pairing intact.
            this.ClickWxCost = base.Create(nameof(ClickWxCost), "点击微信号成本，参考SEM.Convs", DataType.Double);
            this.ClickBtnWxCost = base.Create(nameof(ClickBtnWxCost), "点击按钮微信成本，参考SEM.Convs", DataType.Double);
            this.CopyWxCost = base.Create(nameof(CopyWxCost), "复制微信成本，参考SEM.Convs", DataType.Double);
            this.OpenWxCost = base.Create(nameof(OpenWxCost), "打开微信成本，参考SEM.Convs", DataType.Double);
            this.ScanWxCost = base.Create(nameof(ScanWxCost), "扫描微信号成本，参考SEM.Convs", DataType.Double);
            this.SubmitCost = base.Create(nameof(SubmitCost), "表单提交计数，参考SEM.Convs", DataType.Double);
            this.PhoneCost = base.Create(nameof(PhoneCost), "电话拨打成本，参考SEM.Convs", DataType.Double);
            this.DownloadCost = base.Create(nameof(DownloadCost), "下载量成本，参考SEM.Convs", DataType.Double);
            this.RegisterCost = base.Create(nameof(RegisterCost), "注册量成本，参考SEM.Convs", DataType.Double);
            this.LoginCost = base.Create(nameof(LoginCost), "登录量成本，参考SEM.Convs", DataType.Double);
            this.DialogueZxCost = base.Create(nameof(DialogueZxCost), "咨询对话成本，参考SEM.Convs", DataType.Double);
            this.CartCost = base.Create(nameof(CartCost), "加入购物成本，参考SEM.Convs", DataType.Double);
            this.OrderCost = base.Create(nameof(OrderCost), "下单成本，参考SEM.Convs", DataType.Double);
            this.PaymentCost = base.Create(nameof(PaymentCost), "支付成本，参考SEM.Convs", DataType.Double);
            this.SignupCost = base.Create(nameof(SignupCost), "报名成本，参考SEM.Convs", DataType.Double);
            this.ActivityCost = base.Create(nameof(ActivityCost), "活动成本，参考SEM.Convs", DataType.Double);
            this.TConv1Cost = base.Create(nameof(TConv1Cost), "电话有效拨打成本，参考SEM.Convs", DataType.Double);
            this.TConv2Cost = base.Create(nameof(TConv2Cost), "电话进线成本，参考SEM.Convs", DataType.Double);
            this.TConv3Cost = base.Create(nameof(TConv3Cost), "留言成本，参考SEM.Convs", DataType.Double);
            // DeepConv and InvalidConv are created after the cost block. DeepConv gets
            // DeepConvCost right after it, while InvalidConv has no cost column anywhere in this
            // method.
            this.DeepConv = base.Create(nameof(DeepConv), "深度有效会话，参考SEM.Convs", DataType.Int32);
            this.InvalidConv = base.Create(nameof(InvalidConv), "无效抢回老访客计数，参考SEM.Convs", DataType.Int32);
            this.DeepConvCost = base.Create(nameof(DeepConvCost), "深度有效会话成本，参考SEM.Convs", DataType.Double);
            // KfConv1 to KfConv6 form another numbered series of counts, labelled valid calls,
            // inbound calls, consultations, valid consultations, copied WeChat and dialogue with
            // arrival. Only the descriptions say which digit is which.
            this.KfConv1 = base.Create(nameof(KfConv1), "有效拨打量，参考SEM.Convs", DataType.Int32);
            this.KfConv2 = base.Create(nameof(KfConv2), "进线量，参考SEM.Convs", DataType.Int32);
            this.KfConv3 = base.Create(nameof(KfConv3), "咨询量，参考SEM.Convs", DataType.Int32);
            this.KfConv4 = base.Create(nameof(KfConv4), "有效咨询，参考SEM.Convs", DataType.Int32);
            // KfConv5 carries the same label as CopyWx, yet it is a separate member and a separate
            // column, so the two are stored and read independently.
            this.KfConv5 = base.Create(nameof(KfConv5), "复制微信，参考SEM.Convs", DataType.Int32);
            this.KfConv6 = base.Create(nameof(KfConv6), "对话且客到，参考SEM.Convs", DataType.Int32);
            // The KfConv cost columns follow in the same one-to-six order, Double, each named by
            // adding Cost to its count.
            this.KfConv1Cost = base.Create(nameof(KfConv1Cost), "有效拨打量成本，参考SEM.Convs", DataType.Double);
            this.KfConv2Cost = base.Create(nameof(KfConv2Cost), "进线量成本，参考SEM.Convs", DataType.Double);
            this.KfConv3Cost = base.Create(nameof(KfConv3Cost), "咨询量成本，参考SEM.Convs", DataType.Double);
            this.KfConv4Cost = base.Create(nameof(KfConv4Cost), "有效咨询成本，参考SEM.Convs", DataType.Double);
            // KfConv5Cost likewise shares its label with CopyWxCost while remaining its own
            // column.
            this.KfConv5Cost = base.Create(nameof(KfConv5Cost), "复制微信成本，参考SEM.Convs", DataType.Double);
            this.KfConv6Cost = base.Create(nameof(KfConv6Cost), "对话且客到成本，参考SEM.Convs", DataType.Double);
            // Columns from here on pass Sem.Baidu as a fourth argument. The columns
            // above pass no model, so only this second group is tagged as specific to that
            // platform.
            this.TopPageViews = base.Create(nameof(TopPageViews), "主账户 - 整体浏览量 - 自然流量浏览量", DataType.Int32, Sem.Baidu);
            // TopPageViews, TopPClicks and TopPay are account-level figures, their labels starting
            // with 主账户, and all three are declared Int32.
            this.TopPClicks = base.Create(nameof(TopPClicks), "主账户 - 点击量（新）", DataType.Int32, Sem.Baidu);
            this.TopPay = base.Create(nameof(TopPay), "主账户 - 付费搜索展现占比", DataType.Int32, Sem.Baidu);
            // TopPvWinA and TopPvWinP hold the mobile and PC ad display shares, per their labels,
            // and are Double so fractional shares fit.
            this.TopPvWinA = base.Create(nameof(TopPvWinA), "主账户 - 移动端广告展现占比", DataType.Double, Sem.Baidu);
            this.TopPvWinP = base.Create(nameof(TopPvWinP), "主账户 - PC端广告展现占比", DataType.Double, Sem.Baidu);
            // The smart-optimisation conversions, labelled 智能优化, come in triples that share one
            // numeric suffix: a count (Int32), then a Cost and a CVR (both Double).
            // OcpcConversionsDetail1, OcpcConversionsDetail1Cost and OcpcConversionsDetail1CVR all
            // describe page views. The same suffix reappears on the matching CtOCPC column further
            // down.
            this.OcpcConversionsDetail1 = base.Create(nameof(OcpcConversionsDetail1), "智能优化 - 浏览量（PV）", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail1Cost =  base.Create(nameof(OcpcConversionsDetail1Cost), "智能优化 - 浏览量（PV） - 成本", DataType.Double, Sem.Baidu);
            // Each CVR column is only declared here as a Double rate; this method computes no rate
            // from the count or from Click.
            this.OcpcConversionsDetail1CVR= base.Create(nameof(OcpcConversionsDetail1CVR), "智能优化 - 浏览量（PV） - 转化率", DataType.Double, Sem.Baidu);
            // Suffixes do not run in numeric order (1, 19, 17, 18, 43 and so on), so find a column
            // by its full name rather than by assuming a sorted sequence.
            this.OcpcConversionsDetail19 = base.Create(nameof(OcpcConversionsDetail19), "智能优化 - 支付成功 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail19Cost =  base.Create(nameof(OcpcConversionsDetail19Cost), "智能优化 - 支付成功 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail19CVR= base.Create(nameof(OcpcConversionsDetail19CVR), "智能优化 - 支付成功 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail17 = base.Create(nameof(OcpcConversionsDetail17), "智能优化 - 留资提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail17Cost =  base.Create(nameof(OcpcConversionsDetail17Cost), "智能优化 - 留资提交 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail17CVR= base.Create(nameof(OcpcConversionsDetail17CVR), "智能优化 - 留资提交 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail18 = base.Create(nameof(OcpcConversionsDetail18), "智能优化 - 订单提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail18Cost =  base.Create(nameof(OcpcConversionsDetail18Cost), "智能优化 - 订单提交 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail18CVR= base.Create(nameof(OcpcConversionsDetail18CVR), "智能优化 - 订单提交 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail43 = base.Create(nameof(OcpcConversionsDetail43), "智能优化 - 咨询提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail43Cost =  base.Create(nameof(OcpcConversionsDetail43Cost), "智能优化 - 咨询提交 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail43CVR= base.Create(nameof(OcpcConversionsDetail43CVR), "智能优化 - 咨询提交 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail51 = base.Create(nameof(OcpcConversionsDetail51), "智能优化 - 咨询对话 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail51Cost =  base.Create(nameof(OcpcConversionsDetail51Cost), "智能优化 - 咨询对话 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail51CVR= base.Create(nameof(OcpcConversionsDetail51CVR), "智能优化 - 咨询对话 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail5 = base.Create(nameof(OcpcConversionsDetail5), "智能优化 - 下载APP - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail5Cost =  base.Create(nameof(OcpcConversionsDetail5Cost), "智能优化 - 下载APP - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail5CVR= base.Create(nameof(OcpcConversionsDetail5CVR), "智能优化 - 下载APP - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail16 = base.Create(nameof(OcpcConversionsDetail16), "智能优化 - 创建订单 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail16Cost =  base.Create(nameof(OcpcConversionsDetail16Cost), "智能优化 - 创建订单 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail16CVR= base.Create(nameof(OcpcConversionsDetail16CVR), "智能优化 - 创建订单 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail3 = base.Create(nameof(OcpcConversionsDetail3), "智能优化 - 查看商品 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail3Cost =  base.Create(nameof(OcpcConversionsDetail3Cost), "智能优化 - 查看商品 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail3CVR= base.Create(nameof(OcpcConversionsDetail3CVR), "智能优化 - 查看商品 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail2 = base.Create(nameof(OcpcConversionsDetail2), "智能优化 - 加入购物车 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail2Cost =  base.Create(nameof(OcpcConversionsDetail2Cost), "智能优化 - 加入购物车 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail2CVR= base.Create(nameof(OcpcConversionsDetail2CVR), "智能优化 - 加入购物车 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail30 = base.Create(nameof(OcpcConversionsDetail30), "智能优化 - 开始注册 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail30Cost =  base.Create(nameof(OcpcConversionsDetail30Cost), "智能优化 - 开始注册 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail30CVR= base.Create(nameof(OcpcConversionsDetail30CVR), "智能优化 - 开始注册 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail35 = base.Create(nameof(OcpcConversionsDetail35), "智能优化 - 完成注册 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail35Cost =  base.Create(nameof(OcpcConversionsDetail35Cost), "智能优化 - 完成注册 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail35CVR= base.Create(nameof(OcpcConversionsDetail35CVR), "智能优化 - 完成注册 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail32 = base.Create(nameof(OcpcConversionsDetail32), "智能优化 - 请求验证码 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail32Cost =  base.Create(nameof(OcpcConversionsDetail32Cost), "智能优化 - 请求验证码 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail32CVR= base.Create(nameof(OcpcConversionsDetail32CVR), "智能优化 - 请求验证码 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail7 = base.Create(nameof(OcpcConversionsDetail7), "智能优化 - 开始支付 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail7Cost =  base.Create(nameof(OcpcConversionsDetail7Cost), "智能优化 - 开始支付 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail7CVR= base.Create(nameof(OcpcConversionsDetail7CVR), "智能优化 - 开始支付 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail10 = base.Create(nameof(OcpcConversionsDetail10), "智能优化 - 订单完成 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail10Cost =  base.Create(nameof(OcpcConversionsDetail10Cost), "智能优化 - 订单完成 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail10CVR= base.Create(nameof(OcpcConversionsDetail10CVR), "智能优化 - 订单完成 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail20 = base.Create(nameof(OcpcConversionsDetail20), "智能优化 - 发起咨询 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail20Cost =  base.Create(nameof(OcpcConversionsDetail20Cost), "智能优化 - 发起咨询 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail20CVR= base.Create(nameof(OcpcConversionsDetail20CVR), "智能优化 - 发起咨询 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail6 = base.Create(nameof(OcpcConversionsDetail6), "智能优化 - 立即咨询 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail6Cost =  base.Create(nameof(OcpcConversionsDetail6Cost), "智能优化 - 立即咨询 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail6CVR= base.Create(nameof(OcpcConversionsDetail6CVR), "智能优化 - 立即咨询 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail50 = base.Create(nameof(OcpcConversionsDetail50), "智能优化 - 重点页面 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail50Cost =  base.Create(nameof(OcpcConversionsDetail50Cost), "智能优化 - 重点页面 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail50CVR= base.Create(nameof(OcpcConversionsDetail50CVR), "智能优化 - 重点页面 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail41 = base.Create(nameof(OcpcConversionsDetail41), "智能优化 - 分享/收藏 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail41Cost =  base.Create(nameof(OcpcConversionsDetail41Cost), "智能优化 - 分享/收藏 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail41CVR= base.Create(nameof(OcpcConversionsDetail41CVR), "智能优化 - 分享/收藏 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail42 = base.Create(nameof(OcpcConversionsDetail42), "智能优化 - 客户/企微账号会话 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail42Cost =  base.Create(nameof(OcpcConversionsDetail42Cost), "智能优化 - 客户/企微账号会话 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail42CVR= base.Create(nameof(OcpcConversionsDetail42CVR), "智能优化 - 客户/企微账号会话 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail89 = base.Create(nameof(OcpcConversionsDetail89), "智能优化 - 报名提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail89Cost =  base.Create(nameof(OcpcConversionsDetail89Cost), "智能优化 - 报名提交 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail89CVR= base.Create(nameof(OcpcConversionsDetail89CVR), "智能优化 - 报名提交 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail8 = base.Create(nameof(OcpcConversionsDetail8), "智能优化 - 订单付款 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail8Cost =  base.Create(nameof(OcpcConversionsDetail8Cost), "智能优化 - 订单付款 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail8CVR= base.Create(nameof(OcpcConversionsDetail8CVR), "智能优化 - 订单付款 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail31 = base.Create(nameof(OcpcConversionsDetail31), "智能优化 - 报价点击 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail31Cost =  base.Create(nameof(OcpcConversionsDetail31Cost), "智能优化 - 报价点击 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail31CVR= base.Create(nameof(OcpcConversionsDetail31CVR), "智能优化 - 报价点击 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail33 = base.Create(nameof(OcpcConversionsDetail33), "智能优化 - 加关注 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail33Cost =  base.Create(nameof(OcpcConversionsDetail33Cost), "智能优化 - 加关注 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail33CVR= base.Create(nameof(OcpcConversionsDetail33CVR), "智能优化 - 加关注 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail12 = base.Create(nameof(OcpcConversionsDetail12), "智能优化 - 开始购物 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail12Cost =  base.Create(nameof(OcpcConversionsDetail12Cost), "智能优化 - 开始购物 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail12CVR= base.Create(nameof(OcpcConversionsDetail12CVR), "智能优化 - 开始购物 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail34 = base.Create(nameof(OcpcConversionsDetail34), "智能优化 - 预约试驾 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail34Cost =  base.Create(nameof(OcpcConversionsDetail34Cost), "智能优化 - 预约试驾 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail34CVR= base.Create(nameof(OcpcConversionsDetail34CVR), "智能优化 - 预约试驾 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail36 = base.Create(nameof(OcpcConversionsDetail36), "智能优化 - 线索收集 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail36Cost =  base.Create(nameof(OcpcConversionsDetail36Cost), "智能优化 - 线索收集 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail36CVR= base.Create(nameof(OcpcConversionsDetail36CVR), "智能优化 - 线索收集 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail40 = base.Create(nameof(OcpcConversionsDetail40), "智能优化 - 视频播放 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail40Cost =  base.Create(nameof(OcpcConversionsDetail40Cost), "智能优化 - 视频播放 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail40CVR= base.Create(nameof(OcpcConversionsDetail40CVR), "智能优化 - 视频播放 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail57 = base.Create(nameof(OcpcConversionsDetail57), "智能优化 - 上门服务预约提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail57Cost =  base.Create(nameof(OcpcConversionsDetail57Cost), "智能优化 - 上门服务预约提交 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail57CVR= base.Create(nameof(OcpcConversionsDetail57CVR), "智能优化 - 上门服务预约提交 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail68 = base.Create(nameof(OcpcConversionsDetail68), "智能优化 - 周边门店查看 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail68Cost =  base.Create(nameof(OcpcConversionsDetail68Cost), "智能优化 - 周边门店查看 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail68CVR= base.Create(nameof(OcpcConversionsDetail68CVR), "智能优化 - 周边门店查看 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail67 = base.Create(nameof(OcpcConversionsDetail67), "智能优化 - 地图上点击门店相关按钮 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail67Cost =  base.Create(nameof(OcpcConversionsDetail67Cost), "智能优化 - 地图上点击门店相关按钮 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail67CVR= base.Create(nameof(OcpcConversionsDetail67CVR), "智能优化 - 地图上点击门店相关按钮 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail79 = base.Create(nameof(OcpcConversionsDetail79), "智能优化 - 商品页面 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail79Cost =  base.Create(nameof(OcpcConversionsDetail79Cost), "智能优化 - 商品页面 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail79CVR= base.Create(nameof(OcpcConversionsDetail79CVR), "智能优化 - 商品页面 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail61 = base.Create(nameof(OcpcConversionsDetail61), "智能优化 - 资料下载 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail61Cost =  base.Create(nameof(OcpcConversionsDetail61Cost), "智能优化 - 资料下载 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail61CVR= base.Create(nameof(OcpcConversionsDetail61CVR), "智能优化 - 资料下载 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail15 = base.Create(nameof(OcpcConversionsDetail15), "智能优化 - 开始填写 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail15Cost =  base.Create(nameof(OcpcConversionsDetail15Cost), "智能优化 - 开始填写 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail15CVR= base.Create(nameof(OcpcConversionsDetail15CVR), "智能优化 - 开始填写 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail46 = base.Create(nameof(OcpcConversionsDetail46), "智能优化 - 查看电话（非点击拨打） - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail46Cost =  base.Create(nameof(OcpcConversionsDetail46Cost), "智能优化 - 查看电话（非点击拨打） - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail46CVR= base.Create(nameof(OcpcConversionsDetail46CVR), "智能优化 - 查看电话（非点击拨打） - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail9 = base.Create(nameof(OcpcConversionsDetail9), "智能优化 - 线索提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail9Cost =  base.Create(nameof(OcpcConversionsDetail9Cost), "智能优化 - 线索提交 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail9CVR= base.Create(nameof(OcpcConversionsDetail9CVR), "智能优化 - 线索提交 - 转化率", DataType.Double, Sem.Baidu);
            // Suffix 14 is one of only two triples, the other being 90, that also get an Amount
            // column and an AmountROI column. Both are Double, and their labels call them
            // consumption and input–output ratio.
            this.OcpcConversionsDetail14 = base.Create(nameof(OcpcConversionsDetail14), "智能优化 - 线索有效提交（金额类转化目标） - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail14Cost =  base.Create(nameof(OcpcConversionsDetail14Cost), "智能优化 - 线索有效提交（金额类转化目标） - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail14CVR= base.Create(nameof(OcpcConversionsDetail14CVR), "智能优化 - 线索有效提交（金额类转化目标） - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail14Amount= base.Create(nameof(OcpcConversionsDetail14Amount), "智能优化 - 线索有效提交（金额类转化目标） - 消耗", DataType.Double, Sem.Baidu);
            // AmountROI follows Amount directly for both 14 and 90. The CtOCPC group repeats this
            // pair for the same two suffixes and for no others.
            this.OcpcConversionsDetail14AmountROI  = base.Create(nameof(OcpcConversionsDetail14AmountROI), "智能优化 - 线索有效提交（金额类转化目标） - 投入产出比", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail27 = base.Create(nameof(OcpcConversionsDetail27), "智能优化 - 购车意向提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail27Cost =  base.Create(nameof(OcpcConversionsDetail27Cost), "智能优化 - 购车意向提交 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail27CVR= base.Create(nameof(OcpcConversionsDetail27CVR), "智能优化 - 购车意向提交 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail78 = base.Create(nameof(OcpcConversionsDetail78), "智能优化 - 保存商品 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail78Cost =  base.Create(nameof(OcpcConversionsDetail78Cost), "智能优化 - 保存商品 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail78CVR= base.Create(nameof(OcpcConversionsDetail78CVR), "智能优化 - 保存商品 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail56 = base.Create(nameof(OcpcConversionsDetail56), "智能优化 - 租赁咨询 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail56Cost =  base.Create(nameof(OcpcConversionsDetail56Cost), "智能优化 - 租赁咨询 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail56CVR= base.Create(nameof(OcpcConversionsDetail56CVR), "智能优化 - 租赁咨询 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail90 = base.Create(nameof(OcpcConversionsDetail90), "智能优化 - 整体转化量（原线索有效提交） - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail90Cost =  base.Create(nameof(OcpcConversionsDetail90Cost), "智能优化 - 整体转化量（原线索有效提交） - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail90CVR= base.Create(nameof(OcpcConversionsDetail90CVR), "智能优化 - 整体转化量（原线索有效提交） - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail90Amount= base.Create(nameof(OcpcConversionsDetail90Amount), "智能优化 - 整体转化量（原线索有效提交） - 消耗", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail90AmountROI  = base.Create(nameof(OcpcConversionsDetail90AmountROI), "智能优化 - 整体转化量（原线索有效提交） - 投入产出比", DataType.Double, Sem.Baidu);
            // Detail92 counts video plays completed to at least 90%, per its label. The 90%
            // belongs to the label and is not a threshold applied anywhere in this code.
            this.OcpcConversionsDetail92 = base.Create(nameof(OcpcConversionsDetail92), "智能优化 - 视频完播（≥90%） - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail92Cost =  base.Create(nameof(OcpcConversionsDetail92Cost), "智能优化 - 视频完播（≥90%） - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail92CVR= base.Create(nameof(OcpcConversionsDetail92CVR), "智能优化 - 视频完播（≥90%） - 转化率", DataType.Double, Sem.Baidu);
            // The landing-page visit triple uses the prefix OcpcLandingPageConversionsDetail
            // instead of OcpcConversionsDetail, and its core counterpart keeps that separate
            // prefix as CtOCPCLandingPageConversionsDetail99.
            this.OcpcLandingPageConversionsDetail99 = base.Create(nameof(OcpcLandingPageConversionsDetail99), "智能优化 - 落地页访问次数 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcLandingPageConversionsDetail99Cost =  base.Create(nameof(OcpcLandingPageConversionsDetail99Cost), "智能优化 - 落地页访问次数 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcLandingPageConversionsDetail99CVR= base.Create(nameof(OcpcLandingPageConversionsDetail99CVR), "智能优化 - 落地页访问次数 - 转化率", DataType.Double, Sem.Baidu);
            // The CtOCPC group, labelled 核心转化指标 (core conversion metrics), repeats the Ocpc
            // suffixes in exactly the order of the triples above but creates only the Int32 count
            // for each, with no Cost or CVR. The only additions are the Amount and AmountROI pairs
            // for 14 and 90.
            this.CtOCPCConversionsDetail1 = base.Create(nameof(CtOCPCConversionsDetail1), "核心转化指标 - 智能优化 - 浏览量（PV） - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail19 = base.Create(nameof(CtOCPCConversionsDetail19), "核心转化指标 - 智能优化 - 支付成功 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail17 = base.Create(nameof(CtOCPCConversionsDetail17), "核心转化指标 - 智能优化 - 留资提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail18 = base.Create(nameof(CtOCPCConversionsDetail18), "核心转化指标 - 智能优化 - 订单提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail43 = base.Create(nameof(CtOCPCConversionsDetail43), "核心转化指标 - 智能优化 - 咨询提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail51 = base.Create(nameof(CtOCPCConversionsDetail51), "核心转化指标 - 智能优化 - 咨询对话 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail5 = base.Create(nameof(CtOCPCConversionsDetail5), "核心转化指标 - 智能优化 - 下载APP - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail16 = base.Create(nameof(CtOCPCConversionsDetail16), "核心转化指标 - 智能优化 - 创建订单 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail3 = base.Create(nameof(CtOCPCConversionsDetail3), "核心转化指标 - 智能优化 - 查看商品 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail2 = base.Create(nameof(CtOCPCConversionsDetail2), "核心转化指标 - 智能优化 - 加入购物车 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail30 = base.Create(nameof(CtOCPCConversionsDetail30), "核心转化指标 - 智能优化 - 开始注册 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail35 = base.Create(nameof(CtOCPCConversionsDetail35), "核心转化指标 - 智能优化 - 完成注册 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail32 = base.Create(nameof(CtOCPCConversionsDetail32), "核心转化指标 - 智能优化 - 请求验证码 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail7 = base.Create(nameof(CtOCPCConversionsDetail7), "核心转化指标 - 智能优化 - 开始支付 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail10 = base.Create(nameof(CtOCPCConversionsDetail10), "核心转化指标 - 智能优化 - 订单完成 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail20 = base.Create(nameof(CtOCPCConversionsDetail20), "核心转化指标 - 智能优化 - 发起咨询 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail6 = base.Create(nameof(CtOCPCConversionsDetail6), "核心转化指标 - 智能优化 - 立即咨询 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail50 = base.Create(nameof(CtOCPCConversionsDetail50), "核心转化指标 - 智能优化 - 重点页面 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail41 = base.Create(nameof(CtOCPCConversionsDetail41), "核心转化指标 - 智能优化 - 分享/收藏 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail42 = base.Create(nameof(CtOCPCConversionsDetail42), "核心转化指标 - 智能优化 - 客户/企微账号会话 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail89 = base.Create(nameof(CtOCPCConversionsDetail89), "核心转化指标 - 智能优化 - 报名提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail8 = base.Create(nameof(CtOCPCConversionsDetail8), "核心转化指标 - 智能优化 - 订单付款 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail31 = base.Create(nameof(CtOCPCConversionsDetail31), "核心转化指标 - 智能优化 - 报价点击 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail33 = base.Create(nameof(CtOCPCConversionsDetail33), "核心转化指标 - 智能优化 - 加关注 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail12 = base.Create(nameof(CtOCPCConversionsDetail12), "核心转化指标 - 智能优化 - 开始购物 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail34 = base.Create(nameof(CtOCPCConversionsDetail34), "核心转化指标 - 智能优化 - 预约试驾 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail36 = base.Create(nameof(CtOCPCConversionsDetail36), "核心转化指标 - 智能优化 - 线索收集 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail40 = base.Create(nameof(CtOCPCConversionsDetail40), "核心转化指标 - 智能优化 - 视频播放 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail57 = base.Create(nameof(CtOCPCConversionsDetail57), "核心转化指标 - 智能优化 - 上门服务预约提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail68 = base.Create(nameof(CtOCPCConversionsDetail68), "核心转化指标 - 智能优化 - 周边门店查看 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail67 = base.Create(nameof(CtOCPCConversionsDetail67), "核心转化指标 - 智能优化 - 地图上点击门店相关按钮 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail79 = base.Create(nameof(CtOCPCConversionsDetail79), "核心转化指标 - 智能优化 - 商品页面 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail61 = base.Create(nameof(CtOCPCConversionsDetail61), "核心转化指标 - 智能优化 - 资料下载 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail15 = base.Create(nameof(CtOCPCConversionsDetail15), "核心转化指标 - 智能优化 - 开始填写 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail46 = base.Create(nameof(CtOCPCConversionsDetail46), "核心转化指标 - 智能优化 - 查看电话（非点击拨打） - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail9 = base.Create(nameof(CtOCPCConversionsDetail9), "核心转化指标 - 智能优化 - 线索提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail14 = base.Create(nameof(CtOCPCConversionsDetail14), "核心转化指标 - 智能优化 - 线索有效提交（金额类转化目标） - 转化数", DataType.Int32, Sem.Baidu);
            // CtOCPCConversionsDetail14Amount and its ROI are Double like their Ocpc twins, so
            // this group is not all Int32 even though its counts are.
            this.CtOCPCConversionsDetail14Amount= base.Create(nameof(CtOCPCConversionsDetail14Amount), "核心转化指标 - 智能优化 - 线索有效提交（金额类转化目标） - 消耗", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail14AmountROI  = base.Create(nameof(CtOCPCConversionsDetail14AmountROI), "核心转化指标 - 智能优化 - 线索有效提交（金额类转化目标） - 投入产出比", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail27 = base.Create(nameof(CtOCPCConversionsDetail27), "核心转化指标 - 智能优化 - 购车意向提交 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail78 = base.Create(nameof(CtOCPCConversionsDetail78), "核心转化指标 - 智能优化 - 保存商品 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail56 = base.Create(nameof(CtOCPCConversionsDetail56), "核心转化指标 - 智能优化 - 租赁咨询 - 转化数", DataType.Int32, Sem.Baidu);
            // Suffix 90 is labelled overall conversions, formerly valid lead submission. Like 14,
            // it gets Amount and AmountROI columns here as in the Ocpc group.
            this.CtOCPCConversionsDetail90 = base.Create(nameof(CtOCPCConversionsDetail90), "核心转化指标 - 智能优化 - 整体转化量（原线索有效提交） - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail90Amount= base.Create(nameof(CtOCPCConversionsDetail90Amount), "核心转化指标 - 智能优化 - 整体转化量（原线索有效提交） - 消耗", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail90AmountROI  = base.Create(nameof(CtOCPCConversionsDetail90AmountROI), "核心转化指标 - 智能优化 - 整体转化量（原线索有效提交） - 投入产出比", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail92 = base.Create(nameof(CtOCPCConversionsDetail92), "核心转化指标 - 智能优化 - 视频完播（≥90%） - 转化数", DataType.Int32, Sem.Baidu);
            // This landing-page count closes the first core group; its Ocpc partner is the last
            // triple of the first Ocpc run.
            this.CtOCPCLandingPageConversionsDetail99 = base.Create(nameof(CtOCPCLandingPageConversionsDetail99), "核心转化指标 - 智能优化 - 落地页访问次数 - 转化数", DataType.Int32, Sem.Baidu);
            // A second batch repeats the same two-step layout. First come Ocpc triples for
            // suffixes 4, 25, 26, 52, 28, 49 and 71, then extra time-window columns for 26, then
            // the app wake-up triple. After those come the CtOCPC counterparts in the same order.
            // A new conversion type added later fits this pattern by getting its Ocpc columns and
            // its CtOCPC count.
            this.OcpcConversionsDetail4 = base.Create(nameof(OcpcConversionsDetail4), "智能优化 - 加入预约清单 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail4Cost =  base.Create(nameof(OcpcConversionsDetail4Cost), "智能优化 - 加入预约清单 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail4CVR= base.Create(nameof(OcpcConversionsDetail4CVR), "智能优化 - 加入预约清单 - 转化率", DataType.Double, Sem.Baidu);
            // Detail25 is labelled user reach counted at one second; the one second is part of the
            // label only.
            this.OcpcConversionsDetail25 = base.Create(nameof(OcpcConversionsDetail25), "智能优化 - 用户触达统计（1秒） - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail25Cost =  base.Create(nameof(OcpcConversionsDetail25Cost), "智能优化 - 用户触达统计（1秒） - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail25CVR= base.Create(nameof(OcpcConversionsDetail25CVR), "智能优化 - 用户触达统计（1秒） - 转化率", DataType.Double, Sem.Baidu);
            // Detail26, labelled browsing value, still follows the ordinary triple shape of Int32
            // count plus Double Cost and CVR; its time-window variants come after Detail71.
            this.OcpcConversionsDetail26 = base.Create(nameof(OcpcConversionsDetail26), "智能优化 - 浏览值 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail26Cost =  base.Create(nameof(OcpcConversionsDetail26Cost), "智能优化 - 浏览值 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail26CVR= base.Create(nameof(OcpcConversionsDetail26CVR), "智能优化 - 浏览值 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail52 = base.Create(nameof(OcpcConversionsDetail52), "智能优化 - 咨询 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail52Cost =  base.Create(nameof(OcpcConversionsDetail52Cost), "智能优化 - 咨询 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail52CVR= base.Create(nameof(OcpcConversionsDetail52CVR), "智能优化 - 咨询 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail28 = base.Create(nameof(OcpcConversionsDetail28), "智能优化 - 注册账户 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail28Cost =  base.Create(nameof(OcpcConversionsDetail28Cost), "智能优化 - 注册账户 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail28CVR= base.Create(nameof(OcpcConversionsDetail28CVR), "智能优化 - 注册账户 - 转化率", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail49 = base.Create(nameof(OcpcConversionsDetail49), "智能优化 - 在线咨询 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail49Cost =  base.Create(nameof(OcpcConversionsDetail49Cost), "智能优化 - 在线咨询 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail49CVR= base.Create(nameof(OcpcConversionsDetail49CVR), "智能优化 - 在线咨询 - 转化率", DataType.Double, Sem.Baidu);
            // Detail71 is labelled customer-service dialogue inside an app, which keeps it
            // separate from the other consultation suffixes such as 49 and 51.
            this.OcpcConversionsDetail71 = base.Create(nameof(OcpcConversionsDetail71), "智能优化 - 客服对话 - APP - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcConversionsDetail71Cost =  base.Create(nameof(OcpcConversionsDetail71Cost), "智能优化 - 客服对话 - APP - 成本", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail71CVR= base.Create(nameof(OcpcConversionsDetail71CVR), "智能优化 - 客服对话 - APP - 转化率", DataType.Double, Sem.Baidu);
            // Detail26 gets five extra Double values for windows of 1, 3, 7, 14 and 30 seconds,
            // labelled as not counted as S conversions. Their names spell the window out as One,
            // Three, Seven, Fourteen and Thirty instead of using digits.
            this.OcpcConversionsDetail26One = base.Create(nameof(OcpcConversionsDetail26One), "智能优化 - 智能优化 - 浏览值 - 1秒（不算S转化）", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail26Three = base.Create(nameof(OcpcConversionsDetail26Three), "智能优化 - 智能优化 - 浏览值 - 3秒（不算S转化）", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail26Seven = base.Create(nameof(OcpcConversionsDetail26Seven), "智能优化 - 智能优化 - 浏览值 - 7秒（不算S转化）", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail26Fourteen = base.Create(nameof(OcpcConversionsDetail26Fourteen), "智能优化 - 智能优化 - 浏览值 - 14秒（不算S转化）", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail26Thirty = base.Create(nameof(OcpcConversionsDetail26Thirty), "智能优化 - 智能优化 - 浏览值 - 30秒（不算S转化）", DataType.Double, Sem.Baidu);
            // Each window then gets an ROI column in the same order, OneROI through ThirtyROI.
            // Unlike suffixes 14 and 90, these names contain no Amount, so a search for AmountROI
            // will not find them.
            this.OcpcConversionsDetail26OneROI  = base.Create(nameof(OcpcConversionsDetail26OneROI), "智能优化 - 智能优化 - 浏览值 - 1秒 - 投入产出比", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail26ThreeROI  = base.Create(nameof(OcpcConversionsDetail26ThreeROI), "智能优化 - 智能优化 - 浏览值 - 3秒 - 投入产出比", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail26SevenROI  = base.Create(nameof(OcpcConversionsDetail26SevenROI), "智能优化 - 智能优化 - 浏览值 - 7秒 - 投入产出比", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail26FourteenROI  = base.Create(nameof(OcpcConversionsDetail26FourteenROI), "智能优化 - 智能优化 - 浏览值 - 14秒 - 投入产出比", DataType.Double, Sem.Baidu);
            this.OcpcConversionsDetail26ThirtyROI  = base.Create(nameof(OcpcConversionsDetail26ThirtyROI), "智能优化 - 智能优化 - 浏览值 - 30秒 - 投入产出比", DataType.Double, Sem.Baidu);
            // The app wake-up page-visit triple uses its own prefix, OcpcAppConversionsDetail. It
            // shares suffix 99 with the landing-page triple, so only the prefix tells the two
            // apart.
            this.OcpcAppConversionsDetail99 = base.Create(nameof(OcpcAppConversionsDetail99), "智能优化 - 唤醒后页面访问统计 - 转化数", DataType.Int32, Sem.Baidu);
            this.OcpcAppConversionsDetail99Cost =  base.Create(nameof(OcpcAppConversionsDetail99Cost), "智能优化 - 唤醒后页面访问统计 - 成本", DataType.Double, Sem.Baidu);
            this.OcpcAppConversionsDetail99CVR= base.Create(nameof(OcpcAppConversionsDetail99CVR), "智能优化 - 唤醒后页面访问统计 - 转化率", DataType.Double, Sem.Baidu);
            // The second core batch mirrors the Ocpc suffixes 4, 25, 26, 52, 28, 49 and 71 in the
            // same order, again creating only the Int32 count for each.
            this.CtOCPCConversionsDetail4 = base.Create(nameof(CtOCPCConversionsDetail4), "核心转化指标 - 智能优化 - 加入预约清单 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail25 = base.Create(nameof(CtOCPCConversionsDetail25), "核心转化指标 - 智能优化 - 用户触达统计（1秒） - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail26 = base.Create(nameof(CtOCPCConversionsDetail26), "核心转化指标 - 智能优化 - 浏览值 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail52 = base.Create(nameof(CtOCPCConversionsDetail52), "核心转化指标 - 智能优化 - 咨询 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail28 = base.Create(nameof(CtOCPCConversionsDetail28), "核心转化指标 - 智能优化 - 注册账户 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail49 = base.Create(nameof(CtOCPCConversionsDetail49), "核心转化指标 - 智能优化 - 在线咨询 - 转化数", DataType.Int32, Sem.Baidu);
            this.CtOCPCConversionsDetail71 = base.Create(nameof(CtOCPCConversionsDetail71), "核心转化指标 - 智能优化 - 客服对话 - APP - 转化数", DataType.Int32, Sem.Baidu);
            // The core copies of the Detail26 windows are declared Double, like their Ocpc twins,
            // unlike the Int32 counts around them.
            this.CtOCPCConversionsDetail26One = base.Create(nameof(CtOCPCConversionsDetail26One), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 1秒（不算S转化）", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail26Three = base.Create(nameof(CtOCPCConversionsDetail26Three), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 3秒（不算S转化）", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail26Seven = base.Create(nameof(CtOCPCConversionsDetail26Seven), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 7秒（不算S转化）", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail26Fourteen = base.Create(nameof(CtOCPCConversionsDetail26Fourteen), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 14秒（不算S转化）", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail26Thirty = base.Create(nameof(CtOCPCConversionsDetail26Thirty), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 30秒（不算S转化）", DataType.Double, Sem.Baidu);
            // The core window ROI columns follow the same One-to-Thirty order as in the Ocpc
            // group, each Double.
            this.CtOCPCConversionsDetail26OneROI  = base.Create(nameof(CtOCPCConversionsDetail26OneROI), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 1秒 - 投入产出比", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail26ThreeROI  = base.Create(nameof(CtOCPCConversionsDetail26ThreeROI), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 3秒 - 投入产出比", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail26SevenROI  = base.Create(nameof(CtOCPCConversionsDetail26SevenROI), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 7秒 - 投入产出比", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail26FourteenROI  = base.Create(nameof(CtOCPCConversionsDetail26FourteenROI), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 14秒 - 投入产出比", DataType.Double, Sem.Baidu);
            this.CtOCPCConversionsDetail26ThirtyROI  = base.Create(nameof(CtOCPCConversionsDetail26ThirtyROI), "核心转化指标 - 智能优化 - 智能优化 - 浏览值 - 30秒 - 投入产出比", DataType.Double, Sem.Baidu);
            // CtOCPCAppConversionsDetail99 mirrors OcpcAppConversionsDetail99 and is the last
            // call, so once it returns every member assigned in this method has its value.
            this.CtOCPCAppConversionsDetail99 = base.Create(nameof(CtOCPCAppConversionsDetail99), "核心转化指标 - 智能优化 - 唤醒后页面访问统计 - 转化数", DataType.Int32, Sem.Baidu);
        }
    }
}
