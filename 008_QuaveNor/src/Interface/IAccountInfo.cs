using System;
using QuaveNor.Model;

namespace QuaveNor.Interface
{
    /// <summary>
    /// 用于账户数据上报
    /// </summary>
    public interface IAccountInfo
    {
         /// <summary>
         /// The nullable members are null when the platform did not report the field, not zero.
         /// </summary>
         int? PlatId { get; }
        //账户ID
         long? AccountId { get; }

        //账户等级
         int? AccountLevel { get; }

        //账户名
        string AccountName { get; }

        //代理商，0是非代理，1是代理
        string Agency { get; }

        //允许物料在何种设备投放
        int? AllowDevice { get; }

        //允许投放的移动端域名 一维数组
        string[] AllowMobileDomain { get; }

        //账户APP预算
        double? AppBudget { get; }

        //账户余额
        double? Balance { get; }

        //账户预算
        double? Budget { get; }

        //预算离线时间
        OfflineTimeType[] BudgetOfflineTime { get; }

        //预算类型
        ///1:全网 2:自定义
        int? BudgetType { get; }

        //账户所属ChinaSDSP 广告主类别, DSP 广告主类别
        ///账户所属互动传媒 一级分类ID(一级分类为：纪录片 TV剧集 电影 综艺 音乐练习 飙车游戏 飞车游戏 休闲益智游戏 体育竞技游戏,一级分类ID为3、4、5、6、9、
        /// 101134、101135、101136、101137，可填入一个或多个)
        string Category { get; }

        //账户公司名称
        string CompanyName { get; }

        //账户消费
        double? Cost { get; }

        //动态创意参数
        string DynamicCreativeParam { get; }
        //QQ联系邮箱
        string Email { get; }

        //占用APP渠道的IP排除列表
        string[] ExcludeIp { get; }

        //一级行业
        string Industry1 { get; }

        //二级行业
        string Industry2 { get; }

        //是否开启动态创意
        bool? IsDynamicCreative { get; }

        //落地页是否开启smartAd跳转
        bool? IsDynamicHotRedirect { get; }

        //落地页是否开启标签替换功能
        bool? IsDynamicTagSublink { get; }

        //标题是否是动态替换
        bool? IsDynamicTitle { get; }

        //医疗类型:0 非医疗 1 药品 2 医疗服务 3 医疗器械 4 保部类
        int? IsMedical { get; }

        //账户手机余额
        double? MobileBalance { get; }

        //账户横幅预算
        double? MvBudget { get; }

        //占用APP渠道的白名单域名列表
        string[] OpenDomains { get; }

        //优化目标 回传优化的目标类型
        OptType Opt { get; }

        //账户消耗，账户花费
        double? Payment { get; }

        //账户PC电脑余额
        double? PcBalance { get; }

        //账户所属ChinaSDSP:账户端口类别（WEB、APP、VN）
        ///账户所属互动传媒 账户端口类别（WEB、APP、VN）
        string PlatType { get; }

        //账户所属ChinaSDSP:账户主域名，推广域名
        ///账户所属互动传媒 账户主域名，推广域名
        string RegDomain { get; }

        //账户省市地域定向
        int[] RegionTarget { get; }

        //媒体账户资源，帐号终端可投放的资源
        string Resources { get; }

        //账户所属互动传媒 账户星级，范例：1星，2星，3星，4星，5星，自动，-
        string StarLevel { get; }

        //账户状态：0有效，1暂停，2删除，3余额不足
        int? Status { get; }

        //账户级别类型 1：个人 2企业
        int? Type { get; }

        //账户投放等级
        int? UserLevel { get; }

        //账户周预算
        double[] WeeklyBudget { get; }
    }
}
