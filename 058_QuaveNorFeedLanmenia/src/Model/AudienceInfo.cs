using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 受众包描述
    /// </summary>
    public class AudienceInfo
    {
        /// <summary>
        /// 受众包id
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 受众包名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 受众包类型
        /// 1:标准
        /// 2:自定义
        /// </summary>
        public int? PackageType { get; set; }

        /// <summary>
        /// 自定义受众包子类型
        /// 1:dpa自定义
        /// 2:oCPC 单视频定向
        /// 4:oCPC 多视频定向
        /// 8:广告id 定向
        /// 16:暖场人群放大
        /// 32:暖场受众缩小
        /// 64:人群信息包
        /// </summary>
        public int? PackageCustomType { get; set; }

        /// <summary>
        /// 受众来源
        /// 1:oceanengine(云图)
        /// 2:联运合作伙伴（换量）
        /// 3:远场定向上传
        /// 4:事件归因上传
        /// 5:广告组上传
        /// 6:广告FeedID上传
        /// 7:组合受众包
        /// 8:广告id上传唤醒
        /// 9:广告id上传收缩
        /// 10:广告id上传泛放
        /// </summary>
        public int? PackageSource { get; set; }

        /// <summary>
        /// 受众包组名
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 受众包创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 受众包修改时间
        /// </summary>
        public DateTime? ModifyTime { get; set; }

        /// <summary>
        /// 受众包过期时间
        /// </summary>
        public DateTime? ExpireTime { get; set; }

        /// <summary>
        /// 受众包首次投放时间
        /// </summary>
        public DateTime? PushTime { get; set; }

        /// <summary>
        /// 受众包状态
        /// 0:处理中
        /// 1:就绪
        /// 2:异常，需要刷新重试
        /// 3:不存在
        /// 4:删除中
        /// 5:冻结中
        /// </summary>
        public int? PackageStatus { get; set; }

        /// <summary>
        /// 受众包投放状态
        /// 0:未投放
        /// 1:正在投放（计划存在且启用）
        /// </summary>
        public int? PushStatus { get; set; }

        /// <summary>
        /// 上传关键词数量
        /// </summary>
        public int? UploadSize { get; set; }

        /// <summary>
        /// 受众大小
        /// </summary>
        public int? AudienceSize { get; set; }

        /// <summary>
        /// 覆盖量
        /// </summary>
        public int? CoverageSize { get; set; }

        /// <summary>
        /// 标签信息 以英文逗号分隔
        /// </summary>
        public string Tags { get; set; }

        /// <summary>
        /// 是否被使用
        /// </summary>
        public int? WithCampaign { get; set; }

        /// <summary>
        /// 当类型为放大种子时，属于该种子的放大受众包列表
        /// 当类型为缩小受众时， 属于该受众的缩小受众包列表 。
        /// </summary>
        public AudienceInfo[] LookAlikeAudienceVOList { get; set; }

        /// <summary>
        /// 当类型为组合受众包时，属于该组合包的标准受众包列表，其他类型均为 null。
        /// </summary>
        public AudienceInfo[] CombinationAudienceVOList { get; set; }

        /// <summary>
        /// 是否可以被投放使用；
        /// true 可以被投放使用；
        /// false 不可投放使用
        /// </summary>
        public bool? CanPush { get; set; }

        /// <summary>
        /// 是否可以被放大或缩小
        /// true 可以被放大或缩小；
        /// false 不可放大或缩小；
        /// </summary>
        public bool? CanLookAlike { get; set; }

        /// <summary>
        /// true 可以继续拷贝；
        /// false 不可拷贝
        /// </summary>
        public bool? CanCopy { get; set; }

        /// <summary>
        /// true 可以继续删除；
        /// false 不可删除
        /// </summary>
        public bool? CanDelete { get; set; }

        /// <summary>
        /// 是否可组合
        /// true 可以组合受众包；
        /// false 不可组合受众包；
        /// 目前自定义受众包暂时无法进行互相组合
        /// </summary>
        public bool? CanCombine { get; set; }

        /// <summary>
        /// 投放计划webids，英文逗号分隔
        /// </summary>
        public string WithSchedule { get; set; }

        /// <summary>
        /// 政策信息
        /// </summary>
        public string ConfContent { get; set; }

        /// <summary>
        /// 组合受众包组成
        /// </summary>
        public AudienceInfo[] TargetingAudienceVOList { get; set; }

        /// <summary>
        /// advertiser_ids共享人群目标账户列表
        /// </summary>
        public long[] ShareTargetAccountIdList { get; set; }

        /// <summary>
        /// 是否可以被共享
        /// true 可以被共享；false 不可共享；pharos 产品绑定的账户id不支持共享；
        /// </summary>
        public bool? CanShare { get; set; }

        /// <summary>
        /// 是否有数据报告
        /// </summary>
        public bool? HasDataReport { get; set; }

        /// <summary>
        /// ios有效受众量
        /// </summary>
        public int? IosCoverageSize { get; set; }

        /// <summary>
        /// android有效受众量
        /// </summary>
        public int? AndroidCoverageSize { get; set; }

        /// <summary>
        /// 受众包创建人。
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 受众包创建人角色
        /// </summary>
        public string CreatorRole { get; set; }

        /// <summary>
        /// 受众包大小计算异常原因
        /// </summary>
        public string ComputeErrorCause { get; set; }
    }
}
