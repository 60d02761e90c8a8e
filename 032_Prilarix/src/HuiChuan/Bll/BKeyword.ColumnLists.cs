using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 关键词
    /// </summary>
    public partial class BKeyword
    {
        #region 查询关键词列表所需列

        /// <summary>
        /// 查询关键词列表指定列
        /// </summary>
        public static readonly List<SqlColumn> mAllColumn = new List<SqlColumn>
        {
            KeywordList.KeywordId,//关键词ID
            KeywordEditor.Keyword,//关键词内容
            KeywordEditor.Price,//关键词出价
            KeywordEditor.MatchType,//关键词匹配方式
            KeywordEditor.State,//关键词审核情况
            KeywordEditor.Pause,//关键词推广状态
            KeywordEditor.RepeatTag,//操作提醒
            KeywordEditor.LocalStatus,//本地操作状态
            KeywordEditor.DestinationUrl,//URL
            KeywordEditor.Repeat,//关键词是否重复
            KeywordEditor.EditorTag//操作状态
        };

        /// <summary>
        /// 必要的七个字段
        /// </summary>
        static readonly List<SqlColumn> ExportColumns = new List<SqlColumn>()
        {
            Keyword.KeywordId,//关键词ID
            Keyword.Price,//关键词出价
            Keyword.MatchType,//关键词匹配方式
            Keyword.DestinationUrl,//关键词URL
            Keyword.Pause,//关键词推广状态
            Keyword.Repeat,//关键词是否重复
            Keyword.State//关键词审核情况
        };
        #endregion

        #region 复制关键词
        /// <summary>
        /// 复制模板指定列
        /// </summary>
        static readonly List<SqlColumn> ExtraColumns = new List<SqlColumn>()
        {
            KeywordList.GroupId,
            KeywordList.PlanId
        };

        /// <summary>
        /// 复制到指定列
        /// </summary>
        public static readonly List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            PlanList.PlanId,
            PlanEditor.PlanName,
            KeywordList.KeywordId,
            KeywordEditor.Keyword,
            KeywordEditor.Pause,
            KeywordEditor.Price,
            KeywordEditor.DestinationUrl,
            KeywordEditor.MatchType,
            KeywordEditor.LocalStatus

        };

        #endregion

        #region 转入移动编辑
        /// <summary>
        /// 转入所需列
        /// </summary>
        static readonly List<SqlColumn> BaseColumns = new List<SqlColumn>()
        {
            KeywordEditor.EditorTag,
            KeywordEditor.KeywordId,
            KeywordList.PlanId,
            KeywordList.GroupId,
            KeywordEditor.LocalStatus,
           KeywordEditor.RepeatTag,
            KeywordEditor.Keyword
        };

        /// <summary>
        /// 移入结果
        /// </summary>
        static readonly List<SqlColumn> DefaultColumns = new List<SqlColumn>()
        {
            KeywordEditor.KeywordId,
            KeywordEditor.LocalStatus,
            KeywordEditor.EditorTag
        };
        #endregion

        #region 高级设置
        /// <summary>
        /// 移动端
        /// </summary>
        static string DeleteCommandName = "移动出价";

        /// <summary>
        /// PC端
        /// </summary>
        static string PlanStateText = "PC出价";

        /// <summary>
        /// 原始
        /// </summary>
        static string GroupStateText = "原";

        /// <summary>
        /// 暂停
        /// </summary>
        static string TagStateText = "暂";

        /// <summary>
        /// 恢复
        /// </summary>
        static string MatchStateText = "恢";

        /// <summary>
        /// 智能匹配
        /// </summary>
        static string PauseStateText = "智能匹配";

        /// <summary>
        /// 关键词设备
        /// </summary>
        static string CommandTag = "关键词设备";

        /// <summary>
        /// 关键词分地域
        /// </summary>
        static string RepeatStateText = "关键词分地域";

        #endregion

        #region 报告关键词

        /// <summary>
        /// 显示列转SqlColumn
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            ["操作状态"] = KeywordEditor.RepeatTag,
            ["本地操作状态"] = KeywordEditor.LocalStatus,
            ["标签"] = KeywordEditor.EditorTag,
            ["账户Id"] = Account.AccountId,
            ["账户名称"] = Account.AccountName,
            ["推广组Id"] = GroupEditor.GroupId,
            ["推广组名称"] = GroupEditor.GroupName,
            ["推广计划Id"] = KeywordList.PlanId,
            ["推广计划名称"] = PlanEditor.PlanName,
            ["关键词Id"] = KeywordList.KeywordId,
            ["推广计划出价"] = PlanEditor.CpcBid,
            ["推广拒绝原因"] = KeywordEditor.RefuseReason,
            ["URL"] = KeywordEditor.DestinationUrl,
            ["推广状态"] = KeywordEditor.State,
            ["关键词重复状态"] = KeywordEditor.ShowQ,
            ["关键词内容"] = KeywordEditor.Keyword,
            ["关键词出价"] = KeywordEditor.Price,
            ["关键词匹配方式"] = KeywordEditor.MatchType,
            ["关键词推广状态"] = KeywordEditor.Pause,
            ["词长"] = KeywordEditor.KeywordLength,
            ["展现"] = KeywordReportConvertStatis.Display,
            ["点击"] = KeywordReportConvertStatis.Click,
            ["消费"] = KeywordReportConvertStatis.Cost,
            ["点击率"] = KeywordReportConvertStatis.CTR,
            ["点击价格"] = KeywordReportConvertStatis.CPC,
            ["千次展现费用"] = KeywordReportConvertStatis.CPM,
            ["深度转化"] = KeywordReportConvertStatis.DeepBindingConversion,
            ["转化"] = KeywordReportConvertStatis.BindingConversion,
            ["转化率"] = KeywordReportConvertStatis.BindingCvr,
            ["平均转化成本"] = KeywordReportConvertStatis.BindingCpa,
            ["深度转化率"] = KeywordReportConvertStatis.DeepBindingCvr,
            ["平均深度转化成本"] = KeywordReportConvertStatis.DeepBindingCpa,
            ["网站转化"] = KeywordReportConvertStatis.Conv,
            ["网站转化成本"] = KeywordReportConvertStatis.ConvCost,
            ["对话"] = KeywordReportConvertStatis.Dialogue,
            ["对话成本"] = KeywordReportConvertStatis.DialogueCost,
            ["外链"] = KeywordReportConvertStatis.Guest,
            ["外链成本"] = KeywordReportConvertStatis.GuestCost,
            ["离开"] = KeywordReportConvertStatis.Fleave,
            ["离开成本"] = KeywordReportConvertStatis.FleaveCost,
            ["有效提交"] = KeywordReportConvertStatis.ITR,
            ["提交转化率"] = KeywordReportConvertStatis.WSR,
            ["有效点击价格"] = KeywordReportConvertStatis.CAR,
            ["深度转化"] = KeywordReportConvertStatis.DeepConv,
            ["深度转化成本"] = KeywordReportConvertStatis.DeepConvCost,
            ["无效"] = KeywordReportConvertStatis.InvalidConv,
            ["表单1"] = KeywordReportConvertStatis.KfConv1,
            ["表单2"] = KeywordReportConvertStatis.KfConv2,
            ["表单3"] = KeywordReportConvertStatis.KfConv3,
            ["表单4"] = KeywordReportConvertStatis.KfConv4,
            ["表单5"] = KeywordReportConvertStatis.KfConv5,
            ["表单6"] = KeywordReportConvertStatis.KfConv6,
            ["表单1成本"] = KeywordReportConvertStatis.KfConv1Cost,
            ["表单2成本"] = KeywordReportConvertStatis.KfConv2Cost,
            ["表单3成本"] = KeywordReportConvertStatis.KfConv3Cost,
            ["表单4成本"] = KeywordReportConvertStatis.KfConv4Cost,
            ["表单5成本"] = KeywordReportConvertStatis.KfConv5Cost,
            ["表单6成本"] = KeywordReportConvertStatis.KfConv6Cost,
            ["搜索触发"] = KeywordReportConvertStatis.ClickWx,
            ["搜索触发成本"] = KeywordReportConvertStatis.ClickWxCost,
            ["点击成本"] = KeywordReportConvertStatis.ClickBtnWx,
            ["点击成本价"] = KeywordReportConvertStatis.ClickBtnWxCost,
            ["复制微信"] = KeywordReportConvertStatis.CopyWx,
            ["复制微信成本"] = KeywordReportConvertStatis.CopyWxCost,
            ["打开微信查看"] = KeywordReportConvertStatis.OpenWx,
            ["打开微信查看成本"] = KeywordReportConvertStatis.OpenWxCost,
            ["扫码识别"] = KeywordReportConvertStatis.ScanWx,
            ["扫码识别成本"] = KeywordReportConvertStatis.ScanWxCost,
            ["表单提交"] = KeywordReportConvertStatis.Submit,
            ["表单提交成本"] = KeywordReportConvertStatis.SubmitCost,
            ["电话拨打"] = KeywordReportConvertStatis.Phone,
            ["电话拨打成本"] = KeywordReportConvertStatis.PhoneCost,
            ["应用下载"] = KeywordReportConvertStatis.Download,
            ["应用下载成本"] = KeywordReportConvertStatis.DownloadCost,
            ["应用注册"] = KeywordReportConvertStatis.Register,
            ["应用注册成本"] = KeywordReportConvertStatis.RegisterCost,
            ["应用登录"] = KeywordReportConvertStatis.Login,
            ["应用登录成本"] = KeywordReportConvertStatis.LoginCost,
            ["微信对话"] = KeywordReportConvertStatis.DialogueZx,
            ["微信对话成本"] = KeywordReportConvertStatis.DialogueZxCost,
            ["微信加购物车"] = KeywordReportConvertStatis.Cart,
            ["微信加购物车成本"] = KeywordReportConvertStatis.CartCost,
            ["微信下单"] = KeywordReportConvertStatis.Order,
            ["微信下单成本"] = KeywordReportConvertStatis.OrderCost,
            ["微信支付"] = KeywordReportConvertStatis.Payment,
            ["微信支付成本"] = KeywordReportConvertStatis.PaymentCost,
            ["微信注册"] = KeywordReportConvertStatis.Signup,
            ["微信注册成本"] = KeywordReportConvertStatis.SignupCost,
            ["活动"] = KeywordReportConvertStatis.Activity,
            ["活动成本"] = KeywordReportConvertStatis.ActivityCost,
            ["通话1"] = KeywordReportConvertStatis.TConv1,
            ["通话1成本"] = KeywordReportConvertStatis.TConv1Cost,
            ["通话2"] = KeywordReportConvertStatis.TConv2,
            ["通话2成本"] = KeywordReportConvertStatis.TConv2Cost,
            ["通话3"] = KeywordReportConvertStatis.TConv3,
            ["通话3成本"] = KeywordReportConvertStatis.TConv3Cost
        };

        /// <summary>
        /// 报告列
        /// </summary>
        public static readonly List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
            KeywordReport.Day,//日期
            Account.AccountId,//账户Id
            Account.AccountName,
            GroupList.GroupId,
            GroupList.GroupName,
            PlanList.PlanId,
            PlanList.PlanName,
            KeywordList.KeywordId,
            KeywordList.Keyword,
            KeywordReport.Display,
            KeywordReport.Click,
            KeywordReport.Cost,
            KeywordReport.BindingConversion,//绑定转化
            KeywordReport.DeepBindingConversion,//深度绑定转化
            KeywordReport.DownloadCreate_conversion,//应用下载
            KeywordReport.Downloaded_conversion,//应用已下载
            KeywordReport.Activate_conversion,//应用已激活
            KeywordReport.CompleteRegistrationApi_conversion,//应用内完成注册量（APP端）
            KeywordReport.AddToCartApi_conversion,//应用加入购物车量（APP端）
            KeywordReport.PurchaseApi_conversion,//应用内完成付费量（APP端）
            KeywordReport.Retained_conversion,//APP次日登录
            KeywordReport.ViewContent_conversion,//应用浏览页面数
            KeywordReport.Search_conversion,//应用搜索关键词数
            KeywordReport.FormSubmit_conversion,//表单提交量
            KeywordReport.Phone_conversion,//在线咨询量
            KeywordReport.Download_conversion,//资料下载量
            KeywordReport.AddToCart_conversion,//加入购物车量
            KeywordReport.AddToWishlist_conversion,//添加收藏量
            KeywordReport.InitiateCheckout_conversion,//确认发起结算量
            KeywordReport.Purchase_conversion,//购买成功量
            KeywordReport.CompleteRegistration_conversion,//完成注册量
            KeywordReport.Consult_conversion,//获得咨询量
            KeywordReport.Other_conversion,//其他
            KeywordReport.Scheme_schemeNum,//唤起量（执行方案的数量）
            KeywordReport.AttachCreative_phoneClick,//唤起拨号点击量（方案内原生组件拨号点击量
            KeywordReport.AttachCreative_formSubmit,//唤起表单提交量（方案内原生组件表单提交量
            KeywordReport.SevenDayConsume,//7日消耗
            KeywordReport.SevenDayConversion,//7日转化
            KeywordReport.SevenDayCostState,//7日成本状态
            KeywordReport.SevenDayDeepConversion,//7日深度转化
            KeywordReport.DayCostState,//当日成本状态
            KeywordReport.AcceptAmount,//派发消耗
            KeywordReport.PaidState,//回款状态
            KeywordReport.Amount,//回款消耗
            KeywordReport.PaidRate,//回款率
            KeywordReport.PaidReason,//未回款原因
            KeywordReport.Video_playNum,//视频播放总数
            KeywordReport.Video_effectPlayNum,//视频播放数
            KeywordReport.Video_p25PlayNum,//25%进度播放数
            KeywordReport.Video_p50PlayNum,//50%进度播放数
            KeywordReport.Video_p75PlayNum,//75%进度播放数
            KeywordReport.Video_p90PlayNum,//90%进度播放数
            KeywordReport.Video_p100PlayNum,//完成播放数
            KeywordReport.Video_viewTimeCvr,//平均观看时长
            KeywordReport.CTR,//点击率
            KeywordReport.CPC,//点击价格
            KeywordReport.CPM,//千次展现费用
            KeywordReport.BindingCvr,//绑定转化率
            KeywordReport.BindingCpa,// 绑定转化成本
            KeywordReport.DeepBindingCvr,//深度绑定转化率
            KeywordReport.DeepBindingCpa,// 深度绑定转化成本
            KeywordReport.DownloadCreate_cvr,//应用下载转化率
            KeywordReport.DownloadCreate_cpa,//应用下载转化成本
            KeywordReport.Downloaded_cvr,//应用已下载转化率
            KeywordReport.Downloaded_cpa,//应用已下载转化成本
            KeywordReport.Activate_cvr,//应用已激活转化率
            KeywordReport.Activate_cpa,//应用已激活转化成本
            KeywordReport.CompleteRegistrationApi_cvr,//应用内完成注册量（APP端率
            KeywordReport.CompleteRegistrationApi_cpa,//应用内完成注册量（APP端成本
            KeywordReport.AddToCartApi_cvr,//应用加入购物车量（APP端率
            KeywordReport.AddToCartApi_cpa,//应用加入购物车量（APP端
            KeywordReport.PurchaseApi_cvr,//应用内完成付费量（APP端率
            KeywordReport.PurchaseApi_cpa,//应用内完成付费量（APP端成本
            KeywordReport.Retained_cvr,//APP次日登录转化率
            KeywordReport.Retained_cpa,//APP次日登录转化成本
            KeywordReport.ViewContent_cvr,//应用浏览页面数转化率
            KeywordReport.ViewContent_cpa,//应用浏览页面数转化成本
            KeywordReport.Search_cvr,//应用搜索关键词数转化率
            KeywordReport.Search_cpa,//应用搜索关键词数转化成本
            KeywordReport.FormSubmit_cvr,//表单提交转化率
            KeywordReport.FormSubmit_cpa,//表单提交转化成本
            KeywordReport.Phone_cvr,//在线咨询转化率
            KeywordReport.Phone_cpa,//在线咨询转化成本
            KeywordReport.Download_cvr,//资料下载转化率
            KeywordReport.Download_cpa,//资料下载转化成本
            KeywordReport.AddToCart_cvr,//加入购物车量转化率
            KeywordReport.AddToCart_cpa,//加入购物车量转化成本
            KeywordReport.AddToWishlist_cvr,//添加收藏转化率
            KeywordReport.AddToWishlist_cpa,//添加收藏转化成本
            KeywordReport.InitiateCheckout_cvr,//确认发起结算量转化率
            KeywordReport.InitiateCheckout_cpa,//确认发起结算量转化成本
            KeywordReport.Purchase_cvr, //购买成功量转化率
            KeywordReport.Purchase_cpa,//购买成功量转化成本
            KeywordReport.CompleteRegistration_cvr,//完成注册量转化率
            KeywordReport.CompleteRegistration_cpa,//完成注册量转化成本
            KeywordReport.Consult_cvr,//获得咨询量转化率
            KeywordReport.Consult_cpa,//获得咨询量转化成本
            KeywordReport.Other_cvr,//其他转化率
            KeywordReport.Other_cpa,//其他转化成本
            KeywordReport.Scheme_cvr,//方案转化率
            KeywordReport.Scheme_cpa,//方案转化成本
            KeywordReport.SevenDayCvr,//7日转化率
            KeywordReport.SevenDayCpa,//7日转化成本
            KeywordReport.SevenDayDeepCvr,//7日深度转化率
            KeywordReport.SevenDayDeepCpa,//7日深度转化成本
            KeywordReport.Video_effectPlayCvr,//视频播放率
            KeywordReport.Video_effectPlayCpa,//视频播放量单个成本
            KeywordReport.Video_finishPlayCvr,//视频播放完成率
            KeywordReport.Video_finishPlayCpa,//视频播放完成单个成
            KeywordReport.AttachCreative_phoneCtr,//拨号点击率
            KeywordReport.AttachCreative_formCtr,//提交点击
        };
        #endregion

        #region 导出关键词
        /// <summary>
        /// 导出显示列转SqlColumn
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            ["账户类型"] = Account.PlatId,
            ["账户Id"] = Account.AccountId,
            ["账户名称"] = Account.AccountName,
            ["推广计划Id"] = Plan.PlanId,
            ["推广计划名称"] = PlanList.PlanName,
            ["推广组Id"] = Group.GroupId,
            ["推广组名称"] = GroupList.GroupName
        };
        #endregion
    }
}
