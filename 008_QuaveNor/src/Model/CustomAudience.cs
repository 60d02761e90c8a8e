using System;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定向人群
    /// </summary>
    public class CustomAudience
    {
        /// <summary>
        /// 主键id
        /// </summary>
        public Int64 CustomAudienceId { get; set; }

        /// <summary>
        /// 是否删除（未删除：0、已删除：1）
        /// </summary>
        public Int32? Isdel { get; set; }

        /// <summary>
        /// 广告主id
        /// </summary>
        public string DataSourceId { get; set; }

        /// <summary>
        /// 定向人群包名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 定向人群包来源（1人群包；2:dmp；3：相似受众）
        /// </summary>
        public ESource? Source { get; set; }

        /// <summary>
        /// 上传状态（2：处理中；3：已完成；4：失败）
        /// </summary>
        public ESourceOfCrowdPack? Status { get; set; }

        /// <summary>
        /// 投放状态（0：未投放；1：已投放）
        /// </summary>
        public EDeliveryStatus? DeliveryStatus { get; set; }

        /// <summary>
        /// 覆盖人群数
        /// </summary>
        public Int64? CoverNum { get; set; }

        /// <summary>
        /// 上传数量
        /// </summary>
        public Int64? UploadNum { get; set; }

        /// <summary>
        /// 自定义标签
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 编辑时间
        /// </summary>
        public DateTime? ModifyTime { get; set; }

        /// <summary>
        /// 第三方平台数据服务商侧人群包唯一标识
        /// </summary>
        public string ThirdPartyInfo { get; set; }

        /// <summary>
        /// 人群包推送状态
        /// </summary>
        public EPushStatus? PushStatus { get; set; }
    }
}
