using System.Collections.Generic;
using QuaveNor.Kuaishou.Model;

namespace QuaveNor.Model
{
    /// <summary>
    /// Shared field set for a Kuaishou ad unit edit. Nearly every setting is nullable, so null can
    /// mark a value that was never set, separately from an explicit 0 or false.
    /// </summary>
    public class MEditorKuaishouBase
    {
        /// <summary>
        /// Not nullable, unlike the target ids below, so an unset source account reads as 0 rather
        /// than null.
        /// </summary>
        public long sourceAccId { get; set; }

        #region 推广目标账户信息

        /// <summary>
        /// Null here is distinct from 0; a check for an existing group must test HasValue, not
        /// compare against 0.
        /// </summary>
        public long? groupId { get; set; }

        public long? planId { get; set; }

        public string groupName { get; set; }

        public int? status { get; set; }

        #endregion

        #region 全局数据
        /// <summary>
        /// 主端
        /// </summary>
        public int? createChannel { get; set; }

        #endregion

        #region 投放策略

        /// <summary>
        /// 出价方式，100-CPM出价,1-oCPC出价,3-deepCPC出价
        /// </summary>
        public int? bidType { get; set; }

        /// <summary>
        /// 出价上限，单位为分，目前为成本投放出价的2倍。<para></para>
        /// 100-CPM出价,1-oCPC出价 : 必填
        /// </summary>
        public double? maxPrice { get; set; }

        /// <summary>
        /// 在ocpc投放下,5-点击-广告落地页成本,9-点击-广告点赞成本，13-点击-广告评论成本,17-点击-广告分享成本,21-点击-广告关注成本,25-点击-加入相同兴趣,29-点击-下载（仅应...成本控制 , 600=点击-下载：仅应用维度出价，具体行业参考《快手磁力引擎OCPC和OCPM出价指南》 Item 枚举值: 5=点击-广告落地页成本 9=点击·广告点赞成本 13=点击-广告评论成本 17=点击-广告分享成本 21=点击-广告关注成本 25=点击-加入相同兴趣 29=点击-下载（仅应用） ...
        /// </summary>
        public double? cpaBid { get; set; }

        /// <summary>
        /// 广告关注 ：5<para></para>
        /// ,映射到具体枚举值: 5=广告落地页IU成本 6=广告落地页IU转化率（毛利） 9=广告点赞成本 10=广告点赞转化率（毛利） 13=广告评论成本 14=广告评论转化率（毛利） 17=广告分享成本 18=广告分享转化率（毛利） 21=广告关注成本 22=广告关注转化率（毛利） 25=推荐-加入相似兴趣成本 26=推荐-加入相似兴趣转化率（毛利） 29=广告安装 30=广告安装激活转化率（毛利） 57=广告安装IU 58=广告安装激活转化率（刷新版） 600=安装：仅应用维度出价，具体行业参考《快手磁力引擎OCPC和OCPM出价指南》 601=安装激活：仅优化激活用户维度出价，具体量比参考系统初始出价系数×《快手磁力引擎OCPC和OCPM出价指南》 701=注册：仅应用维度出价，具体行业参考《快手磁力引擎OCPC和OCPM出价指南》 801=下单 802=获取线索
        /// </summary>
        public int? ocpxActionType { get; set; }
        /// <summary>
        /// 深度转化类型 701=注册  801=下单 802=获取线索
        /// </summary>
        public int? deepConversionType { get; set; }
        /// <summary>
        /// 深度转化出价
        /// </summary>
        public double? deepConversionBid { get; set; }

        /// <summary>
        /// 账户预算需求 日预算<para></para>
        /// 账户预算需求（日预算）<para></para>
        /// 日预算需要比实际预算高5元左右（因为故障期 日总预算可能会超过1.5倍日预算额度），避免超投
        /// 建议日预算最小值至少大于单条广告创意的25倍出价（注：出价多少要看自己广告的转化成本）<para></para>
        /// 25*出价=日预算<para></para>
        /// 时间段预算总和应该等于日预算。<para></para>
        /// 按数组下标顺序把非0值上传至api即可。不能车次发送请求，每小时预算设为0即可，例如 1点预算为0,数组下标1的值为0
        /// </summary>
        public double? budget { get; set; }

        /// <summary>
        /// 日预算均速加速 : type Array
        /// 账户预算需求（日预算）<para></para>
        /// 日预算需要比实际预算高5元左右（因为故障期 日总预算可能会超过1.5倍日预算额度），避免超投
        /// 建议日预算最小值至少大于单条广告创意的25倍出价（注：出价多少要看自己广告的转化成本）<para></para>
        /// 25*出价=日预算<para></para>
        /// 时间段预算总和应该等于日预算。<para></para>
        /// 按数组下标顺序把非0值上传至api即可。不能车次发送请求，每小时预算设为0即可，例如 1点预算为0,数组下标1的值为0
        /// </summary>
        public double[] dayBudgetSchedule { get; set; }

        /// <summary>
        /// 预算投放策略 标准=0.  尽快=1.  均速加速=2.  自定义=3.
        /// </summary>
        public int? speed { get; set; }

        /// <summary>
        /// Kept as a raw string with no parsing or validation in this class, so any format checks
        /// must happen elsewhere.
        /// </summary>
        public string startDate { get; set; }

        /// <summary>
        /// Same as startDate: a free string with no check here that it falls after startDate.
        /// </summary>
        public string endDate { get; set; }

        /// <summary>
        /// 定向时间 定向时间段 0-停投 1-再投
        /// </summary>
        public List<PlanSchedule> schedule { get; set; }

        #endregion

        #region 转化跟踪

        /// <summary>
        /// A null array and an empty array are separate states; code reading this should handle
        /// both.
        /// </summary>
        public int[] sceneId { get; set; }

        /// <summary>
        /// 展现方式 为0表示走dsp模式，为1表示走首发模式,9 表示原生搜索投放
        /// </summary>
        public int? showMode { get; set; }

        /// <summary>
        /// 广告的推广类型。0代表外链推广，1代表下载类应用推广  2代表下载类android应用推广 <para></para>
        /// 3 HTTP接到界面 4 PPKG投放 5微信小程序 6 快手程序组件 7 其他小程序 8 飞书推广类型  9 表单推广类型 unitType，值为0表示外链推广，值
        /// </summary>
        public int? unitType { get; set; }

        /// <summary>
        /// 转化ID 获取途径
        /// </summary>
        public int? convertId { get; set; }

        #endregion

        #region 广告创意
        public int? useAppMarket { get; set; }

        /// <summary>
        /// 应用商店下载地址
        /// </summary>
        public string[] appStore { get; set; }

        public int? urlType { get; set; }

        public int? webUriType { get; set; }
        /// <summary>
        /// 添加反查-链接创建
        ///优先级：提单实际使用链接>转化重定向
        /// </summary>
        public string url { get; set; }


        /// <summary>
        /// FuncBanner应用ID
        /// </summary>
        public long? appId { get; set; }

        /// <summary>
        /// 应用图标链接,如果为空则为默认link
        /// </summary>
        public string appIconUrl { get; set; }

        #endregion

        #region 创意创造力基础类

        /// <summary>
        /// Reference members may stay null until filled; readers must null-check before drilling
        /// into nested data.
        /// </summary>
        public DiverseData diverseData { get; set; }

        #endregion

        #region 创意定向基础类

        public Target target { get; set; }

        #endregion

        #region 打赏信息类

        public GiftData giftData { get; set; }

        #endregion

        /// <summary>
        /// Nullable, so "not chosen" stays distinct from 0. The comment on roiRatio makes it
        /// required when this is 2.
        /// </summary>
        public int? smartBid { get; set; }

        /// <summary>
        /// smartBid==2 不能为空
        /// </summary>
        public double? roiRatio { get; set; }

        /// <summary>
        /// 广告投放页面
        ///0 快手 1 快手极速版 2 全部
        /// </summary>
        public int? siteType { get; set; }

        /// <summary>
        /// 视频落地页样式(1-落地页; 2-复制文案；3-甜蜜点落地页)
        /// </summary>
        public int? videoLandingPage { get; set; }

        /// <summary>
        /// 视频创意的封面是否关闭自动选图
        /// </summary>
        public bool? smartCover { get; set; }



        /// <summary>
        /// Timestamps are plain strings, so comparing or sorting them as text only matches time
        /// order if every writer uses one fixed format.
        /// </summary>
        public string createTime { get; set; }

        public string updateTime { get; set; }
    }

    /// <summary>
    /// Derived editor model that adds the platform, account and preview position to the shared
    /// fields. platId starts from the Kuaishou EnumHelper value on every new instance, so callers
    /// need not set it. accountId and position are non-nullable and read as 0 until assigned.
    /// </summary>
    public class MEditorKuaishou : MEditorKuaishouBase
    {
        /// <summary>
        /// 平台
        /// </summary>
        public int platId { set; get; } = Kuaishou.EnumHelper.PlatId;

        /// <summary>
        /// 账户Id
        /// </summary>
        public long accountId { set; get; }

        /// <summary>
        /// 创建/编辑的渠道,01视频 02视频画面遮罩 03视频评论区 06互动（点赞）区 07服务窗区,仅用于预览
        /// </summary>
        public int position { set; get; }


    }

}
