using System;

namespace QuaveNor.Lanmenia
{
    //
    // 摘要:
    //     设备类型
    public enum EPlatform
    {
        //
        // 摘要:
        //     IOS
        IOS = 1,
        //
        // 摘要:
        //     Android
        Android = 2,
        //
        // 摘要:
        //     other
        Other = 4
    }

    /// <summary>
    /// Each value is a distinct power of two, 1 through 0x800, so styles can be OR-ed into one
    /// value; for example BigPic | Gif is 9.
    /// </summary>
    public enum ECreativeStyle
    {
        // 摘要:
        //     大图
        BigPic = 1,
        //
        // 摘要:
        //     小图
        SmallPic = 2,
        //
        // 摘要:
        //     三图
        ThreePic = 4,
        //
        // 摘要:
        //     gif
        Gif = 8,
        //
        // 摘要:
        //     横版视频
        HorizontalVideo = 0x10,
        //
        // 摘要:
        //     竖版视频
        VerticalVideo = 0x20,
        // 033 Controls/IdeaContent's layouts (单图小, 单图大, 三图, 文字, 双图 and its 720x1280 form): no file shows
        // their values; numbered after the largest as the next powers of two (a choice).
        FirstFloat = 0x40,
        SecondFloat = 0x80,
        SlideShow = 0x100,
        Text = 0x200,
        DoubleImageTextOnImage = 0x400,
        SMultipartTeXT2 = 0x800
    }

    /// <summary>
    /// The values are fixed codes with gaps, not a sequence, so a number between them, such as 2,
    /// matches no member.
    /// </summary>
    public enum EDeepConvertType
    {
        //
        // 摘要:
        //     不回传
        None = 0,
        //
        // 摘要:
        //     激活（上传IMEI MD5）
        Acctive = 1,
        //
        // 摘要:
        //     注册（回传媒体： 加效果名称 点睛+行业）
        Regist = 27,
        //
        // 摘要:
        //     支付购买 全行业
        Pay = 1000,
        //
        // 摘要:
        //     激活次日留存
        AcctiveNextDay = 1001
    }

}
namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// Device takes 0 for all devices, 1 for iOS only and 2 for Android only, as its summary
    /// states; the type is int, not an enum, so other numbers are not rejected.
    /// </summary>
    internal interface IPlanDailyReport
    {
        //
        // 摘要:
        //     DEVICE_TYPE_ALL=0（全投放，推广APP填此值）;DEVICE_TYPE_IOS=1（仅iOS）;DEVICE_TYPE_ANDROID=2（仅Android）;(必填)
        int Device { get; }

        //
        // 摘要:
        //     推广计划ID(必填)
        long PlanId { get; }

        //
        // 摘要:
        //     推广计划名称(必填)
        string PlanName { get; }

        //
        // 摘要:
        //     统计日期(必填)
        DateTime Date { get; }

        //
        // 摘要:
        //     展现量
        int Display { get; }

        //
        // 摘要:
        //     点击量
        int Click { get; }

        //
        // 摘要:
        //     消费。单位：元
        double Cost { get; }

        //
        // 摘要:
        //     网站咨询
        int OcpcConversionsDetail1 { get; }

        //
        // 摘要:
        //     预约咨询
        int OcpcConversionsDetail19 { get; }

        //
        // 摘要:
        //     电话呼叫
        int OcpcConversionsDetail17 { get; }

        //
        // 摘要:
        //     表单收集
        int OcpcConversionsDetail18 { get; }

        //
        // 摘要:
        //     小节目
        int OcpcConversionsDetail43 { get; }

        //
        // 摘要:
        //     关注微信公众号
        int OcpcConversionsDetail51 { get; }

        //
        // 摘要:
        //     QQ咨询
        int OcpcConversionsDetail5 { get; }

        //
        // 摘要:
        //     电话播放时长
        int OcpcConversionsDetail16 { get; }

        //
        // 摘要:
        //     注册成功
        int OcpcConversionsDetail3 { get; }

        //
        // 摘要:
        //     立即购买 | 提交订单
        int OcpcConversionsDetail2 { get; }

        //
        // 摘要:
        //     付款成功
        int OcpcConversionsDetail30 { get; }

        //
        // 摘要:
        //     新客订单数量
        int OcpcConversionsDetail35 { get; }

        //
        // 摘要:
        //     新客订单金额
        int OcpcConversionsDetail32 { get; }

        //
        // 摘要:
        //     页面停留时间
        int OcpcConversionsDetail7 { get; }

        //
        // 摘要:
        //     活动报名
        int OcpcConversionsDetail10 { get; }

        //
        // 摘要:
        //     预约下载
        int OcpcConversionsDetail20 { get; }

        //
        // 摘要:
        //     下载
        int OcpcConversionsDetail6 { get; }

        //
        // 摘要:
        //     小组件
        int OcpcConversionsDetail50 { get; }

        //
        // 摘要:
        //     点击有效咨询
        int OcpcConversionsDetail41 { get; }

        //
        // 摘要:
        //     点击高质量客资
        int OcpcConversionsDetail42 { get; }

        //
        // 摘要:
        //     经纪人客户经理添加
        int OcpcConversionsDetail8 { get; }

        //
        // 摘要:
        //     关键页面访问
        int OcpcConversionsDetail31 { get; }

        //
        // 摘要:
        //     付费用户数
        int OcpcConversionsDetail33 { get; }

        //
        // 摘要:
        //     访问深度
        int OcpcConversionsDetail12 { get; }

        //
        // 摘要:
        //     商品详情页访问
        int OcpcConversionsDetail34 { get; }

        //
        // 摘要:
        //     应用唤起
        int OcpcConversionsDetail36 { get; }

        //
        // 摘要:
        //     优惠券领取与核销
        int OcpcConversionsDetail40 { get; }

        //
        // 摘要:
        //     初询提单成功
        int OcpcConversionsDetail15 { get; }

        //
        // 摘要:
        //     短信留资
        int OcpcConversionsDetail9 { get; }

        //
        // 摘要:
        //     联系方式
        int OcpcConversionsDetail14 { get; }

        //
        // 摘要:
        //     自定义地图搜索
        int OcpcConversionsDetail27 { get; }

        //
        // 摘要:
        //     微信小程序注册成功
        int OcpcLandingPageConversionsDetail99 { get; }

        //
        // 摘要:
        //     下单数
        int OcpcConversionsDetail4 { get; }

        //
        // 摘要:
        //     追踪URL打开
        int OcpcConversionsDetail25 { get; }

        //
        // 摘要:
        //     口令路由
        int OcpcConversionsDetail26 { get; }

        //
        // 摘要:
        //     关注微信公众号按钮点击
        int OcpcConversionsDetail52 { get; }

        //
        // 摘要:
        //     广告销售额
        int OcpcConversionsDetail28 { get; }

        //
        // 摘要:
        //     分享
        int OcpcConversionsDetail49 { get; }

        //
        // 摘要:
        //     自定义转化
        int OcpcAppConversionsDetail99 { get; }

        //
        // 摘要:
        //     直拨电话
        int BzTelClicks { get; }

        //
        // 摘要:
        //     在线消息
        int BzMsgClicks { get; }

        //
        // 摘要:
        //     表单提交量
        int BzFormSubmits { get; }

        //
        // 摘要:
        //     表单有效量,电话有效量
        //     BZ_VALID_CONSULT_NUM
        int BzValidConsultNum { get; }

        //
        // 摘要:
        //     	表单高意向量,电话高意向量
        //     BZ_HIGHQUALITY_NUM
        int BzHighqualityNum { get; }

        //
        // 摘要:
        //     网站-在线客服数
        int ZxServiceOnlineNum { get; }

        //
        // 摘要:
        //     有效咨询量
        int ZxValidConsultNum { get; }

        //
        // 摘要:
        //     高质量客资量
        int ZxHighqualityNum { get; }

        //
        // 摘要:
        //     电话量
        int ZxPhoneNum { get; }

        //
        // 摘要:
        //     站点访问量
        int ZxSiteClicks { get; }

        //
        // 摘要:
        //     文章访问量
        int ZxArticleClicks { get; }
    }
}
namespace QuaveNor.Enum
{
    //
    // 摘要:
    //     系统错误
    public enum ESystemError
    {
        //
        // 摘要:
        //     无操作计划错误. Const.SYS_ERROR_NO_OPER_PLAN
        NoOperPlanError = -2,
        //
        // 摘要:
        //     账号无360搜索地域. Const.SYS_ERROR_M360_NO_ACCOUNT_REGION_ERROR
        QH360NoAccountRegionError = -3,
        //
        // 摘要:
        //     系统错误. Const.SYS_ERROR
        SystemError = -4,
        //
        // 摘要:
        //     网页错误. Const.SYS_WEB_ERROR
        WebError = -5,
        //
        // 摘要:
        //     无需抢关键字. Const.SYS_EDIT_IGNORE
        EditIgnore = -6
    }
}
