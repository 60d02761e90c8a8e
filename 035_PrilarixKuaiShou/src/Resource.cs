namespace Prilarix.KuaiShou
{
    /// <summary>
    /// The captions of the account lists (BAccount) and its log text. Written from its callers: the
    /// part held no resource file; each report caption is the one BAccountReport gives the same
    /// column, the account captions those of the client's account list.
    /// </summary>
    internal static class Resource
    {
        public static string iAAccountId => "账户ID";
        public static string iAAccountName => "账户名称";
        public static string iACompanyName => "公司名称";
        public static string iADayBudget => "账户预算";
        public static string iADayBudgetSchedule => "投放时段";
        public static string iABalance => "账户余额";
        public static string iAStatisCost => "花费";
        public static string iAStatisDisplay => "展示";
        public static string iAStatisClick => "点击";
        public static string iAStatisAclick => "有效点击";
        public static string iAStatisConv => "转化";
        public static string iAStatisCTR => "点击率";
        public static string iAStatisPlay3sRatio => "视频3s播放率";
        public static string iAStatisConvRatio => "转化率";
        public static string iAStatisCPM => "千次展示费用";
        public static string iAStatisCPC => "平均点击单价";
        public static string iAStatisConvCost => "平均转化成本";
        public static string iAStatisShare => "分享数";
        public static string iAStatisComment => "评论数";
        public static string iAStatisLike => "点赞数";
        public static string iAStatisFollow => "关注数";
        public static string iAStatisCancelFollow => "取消关注数";
        public static string iAStatisReport => "举报数";
        public static string iAStatisBlock => "拉黑数";
        public static string iAStatisNegative => "负反馈数";
        public static string iAStatisSubmit => "调研提交数";
        public static string iAStatisDownloadStarted => "开始下载数";
        public static string iAStatisDownloadCompleted => "下载完成数";
        public static string iAStatisActivation => "安装完成数";
        public static string iAStatisEventPayFirstDay => "付费订单数(首日)";
        public static string iAStatisEventPayPurchaseAmountFirstDay => "付费金额(首日)";
        public static string iAStatisEventPayFirstDayRoi => "充值ROI(首日)";
        public static string iAStatisEventPay => "付费订单数(全量)";
        public static string iAStatisEventPayPurchaseAmount => "付费金额(全量)";
        public static string iAStatisEventPayRoi => "充值ROI(全量)";
        public static string iAStatisEventRegister => "新增注册";
        public static string iAStatisEventRegisterCost => "新增注册成本";
        public static string iAStatisEventRegisterRatio => "注册率";
        public static string iAStatisEventJinJianApp => "授权引导(子链)点击";
        public static string iAStatisEventJinJianAppCost => "授权引导(子链)点击成本";
        public static string iAStatisEventCreditGrantApp => "授权引导(子链)完成";
        public static string iAStatisEventCreditGrantAppCost => "授权引导(子链)完成成本";
        public static string iAStatisEventCreditGrantAppRatio => "授权引导(子链)转化率";
        public static string iAStatisEventOrderPaid => "完成授权用户完成订单";
        public static string iAStatisEventOrderPaidPurchaseAmount => "完成授权用户总充值";
        public static string iAStatisEventOrderPaidCost => "完成授权用户完成订单成本";
        public static string iAStatisEventNextDayStay => "完成授权用户次留";
        public static string iAStatisEventNextDayStayCost => "完成授权用户次留成本";
        public static string iAStatisEventNextDayStayRatio => "完成授权用户次留率";
        public static string iAStatisFormCount => "留资提交(子链)";
        public static string iAStatisFormCost => "留资提交(子链)成本";
        public static string iAStatisFormActionRatio => "留资提交(子链)转化率";
        public static string iAStatisEventJinJianLandingPage => "金剑表单点击(落地页)";
        public static string iAStatisEventJinJianLandingPageCost => "金剑表单点击(落地页)成本";
        public static string iAStatisEventCreditGrantLandingPage => "综合表单提交(落地页)";
        public static string iAStatisEventCreditGrantLandingPageCost => "综合表单提交(落地页)成本";
        public static string iAStatisEventCreditGrantLandingPageRatio => "综合表单提交(落地页)转化率";
        public static string iAStatisEventValidClues => "完成售前留资（有效线索）";
        public static string iAStatisEventValidCluesCost => "完成售前留资（有效线索）成本";
        public static string iAStatisEventAddWechat => "落地页组件引导加微信";
        public static string iAStatisEventAddWechatCost => "落地页组件引导加微信成本";
        public static string iAStatisEventAddWechatRatio => "落地页组件引导加微信转化率";
        public static string EAddAccount => "添加账户失败";
    }
}
