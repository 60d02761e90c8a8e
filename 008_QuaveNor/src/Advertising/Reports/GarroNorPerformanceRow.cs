using System;

namespace Advertising.Reports
{
    /// <summary>
    /// 媒体数据报告接口
    /// </summary>
    interface GarroNorPerformanceRow
    {
        #region-媒体数据报告所需属性
        /// <summary>
        /// 终端(0:PC,1:移动,2:合计)
        /// </summary>
        int Device { get; }
        /// <summary>
        /// 推广计划ID
        /// </summary>
        long PlanId { get; }
        /// <summary>
        /// 推广组ID
        /// </summary>
        long GroupId { get; }
        /// <summary>
        /// 推广组名称
        /// </summary>
        string GroupName { get; }
        /// <summary>
        /// 报告日期
        /// </summary>
        DateTime Date { get; }
        /// <summary>
        /// 展现
        /// </summary>
        int Display { get; }
        /// <summary>
        /// 点击
        /// </summary>
        int Click { get; }
        /// <summary>
        /// 总花费
        /// </summary>
        double Cost { get; }
        /// <summary>
        /// 激活数
        /// </summary>
        int OcpcConversionsDetail1 { get; }
        /// <summary>
        /// 应用激活
        /// </summary>
        int OcpcConversionsDetail19 { get; }
        /// <summary>
        /// 应用下载开始
        /// </summary>
        int OcpcConversionsDetail17 { get; }
        /// <summary>
        /// 应用下载完成
        /// </summary>
        int OcpcConversionsDetail18 { get; }
        /// <summary>
        ///应用支付
        /// </summary>
        int OcpcConversionsDetail43 { get; }
        /// <summary>
        /// 安装后打开转化
        /// </summary>
        int OcpcConversionsDetail51 { get; }
        /// <summary>
        /// 注册数
        /// </summary>
        int OcpcConversionsDetail5 { get; }
        /// <summary>
        /// 应用注册
        /// </summary>
        int OcpcConversionsDetail16 { get; }
        /// <summary>
        /// 询单数
        /// </summary>
        int OcpcConversionsDetail3 { get; }
        /// <summary>
        /// 表单数
        /// </summary>
        int OcpcConversionsDetail2 { get; }
        /// <summary>
        /// 预约数
        /// </summary>
        int OcpcConversionsDetail30 { get; }
        /// <summary>
        /// 注册+激活数
        /// </summary>
        int OcpcConversionsDetail35 { get; }
        /// <summary>
        /// 注册激活征信数
        /// </summary>
        int OcpcConversionsDetail32 { get; }
        /// <summary>
        /// 注册/实名数
        /// </summary>
        int OcpcConversionsDetail7 { get; }
        /// <summary>
        /// 下单数
        /// </summary>
        int OcpcConversionsDetail10 { get; }
        /// <summary>
        /// 应用开屏
        /// </summary>
        int OcpcConversionsDetail20 { get; }
        /// <summary>
        /// 应用下载量
        /// </summary>
        int OcpcConversionsDetail6 { get; }
        /// <summary>
        /// 获取线索
        /// </summary>
        int OcpcConversionsDetail50 { get; }
        /// <summary>
        /// 线索提交成功
        /// </summary>
        int OcpcConversionsDetail41 { get; }
        /// <summary>
        /// 线索提交失败
        /// </summary>
        int OcpcConversionsDetail42 { get; }
        /// <summary>
        /// 转化数
        /// </summary>
        int OcpcConversionsDetail8 { get; }
        /// <summary>
        /// 注册征信数据
        /// </summary>
        int OcpcConversionsDetail31 { get; }
        /// <summary>
        /// 投保数
        /// </summary>
        int OcpcConversionsDetail33 { get; }
        /// <summary>
        /// 进店数
        /// </summary>
        int OcpcConversionsDetail12 { get; }
        /// <summary>
        /// 公安审核数
        /// </summary>
        int OcpcConversionsDetail34 { get; }
        /// <summary>
        /// 诚信认证通过数
        /// </summary>
        int OcpcConversionsDetail36 { get; }
        /// <summary>
        /// 注册 and 实名
        /// </summary>
        int OcpcConversionsDetail40 { get; }
        /// <summary>
        /// 到店数
        /// </summary>
        int OcpcConversionsDetail15 { get; }
        /// <summary>
        /// 有效咨询数
        /// </summary>
        int OcpcConversionsDetail9 { get; }
        /// <summary>
        /// 百度地图线索数
        /// </summary>
        int OcpcConversionsDetail14 { get; }
        /// <summary>
        /// 电联数
        /// </summary>
        int OcpcConversionsDetail27 { get; }
        /// <summary>
        /// 动态转化学习深度转化数
        /// </summary>
        int OcpcLandingPageConversionsDetail99 { get; }
        /// <summary>
        /// 表单提交
        /// </summary>
        int OcpcConversionsDetail4 { get; }
        /// <summary>
        /// A类表单
        /// </summary>
        int OcpcConversionsDetail25 { get; }
        /// <summary>
        /// B类表单
        /// </summary>
        int OcpcConversionsDetail26 { get; }
        /// <summary>
        /// 留资
        /// </summary>
        int OcpcConversionsDetail52 { get; }
        /// <summary>
        /// 交易
        /// </summary>
        int OcpcConversionsDetail28 { get; }
        /// <summary>
        /// 线索学习深度转化数
        /// </summary>
        int OcpcConversionsDetail49 { get; }
        /// <summary>
        /// 应用学习深度转化数
        /// </summary>
        int OcpcAppConversionsDetail99 { get; }
        /// <summary>
        /// 门户点击-电话咨询(Tel)点击
        /// </summary>
        int BzTelClicks { get; }
        /// <summary>
        /// 门户点击-消息咨询点击
        /// </summary>
        int BzMsgClicks { get; }
        /// <summary>
        /// 门户点击-提交表单点击
        /// </summary>
        int BzFormSubmits { get; }
        /// <summary>
        /// 门户点击-有效咨询
        /// </summary>
        int BzValidConsultNum { get; }
        /// <summary>
        /// 门户点击-优质咨询
        /// </summary>
        int BzHighqualityNum { get; }
        /// <summary>
        /// 在线客服咨询数
        /// </summary>
        int ZxServiceOnlineNum { get; }
        /// <summary>
        /// 在线客服-有效咨询
        /// </summary>
        int ZxValidConsultNum { get; }
        /// <summary>
        /// 在线客服-优质咨询
        /// </summary>
        int ZxHighqualityNum { get; }
        /// <summary>
        /// 在线客服-致电接听
        /// </summary>
        int ZxPhoneNum { get; }
        /// <summary>
        /// 在线客服-访问官网
        /// </summary>
        int ZxSiteClicks { get; }
        /// <summary>
        /// 在线客服-访问文章
        /// </summary>
        int ZxArticleClicks { get; }
        #endregion
    }
}
