using System;
using QuaveNor.Lanmenia;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaveNor.Model
{
    /// <summary>
    /// 百度信息流创意
    /// </summary>
    public class IdeaHcInfo
    {
        /// <summary>
        /// 创意Id
        /// </summary>
        public long? IdeaId { get; set; }

        /// <summary>
        /// 单元id
        /// </summary>
        public long? PlanId { get; set; }

        /// <summary>
        /// 计划id
        /// </summary>
        public long? GroupId { get; set; }

        /// <summary>
        /// 创意样式
        /// 0	连接跳转-图文推广，当设置为外链跳转时可采用此类型。
        /// 1	连接跳转-组图推广(百青藤只支持大图)，当设置外链跳转时可采用此类型。
        /// 3	下载跳转-移动应用(API参数包引用不填)，当计划为下载类应用，创意为样式1-无背景操作按钮组图样式时，采用此类型。
        /// 4	下载跳转-移动应用(API由参考包引用填写)，当计划为下载类应用时可采用此类型。
        /// 13	下载跳转-应用创意(同样式3，区别是API填写)，当计划为下载类应用时可采用此类型。
        /// 14	电话咨询创意（目前仅支持获取点评、58、聚美）
        /// 20  下载跳转-移动应用，当计划为下载类应用，创意为新版样式1类型时，采用此类型
        /// 21  微信应用，当创意需要创建关联微信应用时,采用此类型
        /// 22  营销组件创意，创建关联组件创意时，采用此类型
        /// 23  视频推广创意，采用视频创意时，采用此类型
        /// 24  图文推广创意，采用富媒体样式、创意包、普通图文(组图创意当大图处理)时，采用此类型
        /// </summary>
        public int Style { get; set; }

        /// <summary>
        /// 样式类型
        /// 枚举值标识创意渲染的样式编号。样式类型不同，可填充的素材型字段会有区别。具体样式请参考创意样式开发指南。
        /// </summary>
        public int? ShowMode { get; set; }

        /// <summary>
        /// a标签中的监测地址
        /// </summary>
        public string ClickMonitorUrl { get; set; }

        /// <summary>
        /// 拒绝原因
        /// </summary>
        public string RefuseReason { get; set; }

        /// <summary>
        /// 创意素材
        /// </summary>
        public IdeaContent Content { get; set; }

        /// <summary>
        /// 是否处于暂停状态
        /// true为处于暂停推广状态，false为非暂停推广状态
        /// </summary>
        public bool? Paused { get; set; }

        /// <summary>
        /// 百青藤视频ID
        /// </summary>
        public long? VideoId { get; set; }

        /// <summary>
        /// URL通配符键（可以为空）
        /// 传入UrlWildcards时，该取值将会和UrlWildcards中的value进行匹配，如果匹配成功则会使用创意URL做跳转。若匹配失败则会根据逻辑删除掉百度返回的不合法wildcard值，通知开发者。
        /// 若不传入UrlWildcards，则该值会被忽略。
        /// </summary>
        public string Wildcards { get; set; }

        /// <summary>
        /// 相关创意信息详细
        /// </summary>
        public object AttachCreative { get; set; }
        
        
        /// <summary>
        /// 创意当前状态(只读)
        /// </summary>
        public QuaveNor.Lanmenia.EIdeaStatus? State { get; set; }
        /// <summary>
        /// 审核失败原因编码（只读，状态为3时有值）
        /// 0表示图片违规，1表示标题违规，2表示描述违规，3表示视频违规
        /// </summary>
        public string[] InvalidReasonList { get; set; }

        /// <summary>
        /// 推广版位样式(枚举值,默认值=1,全部样式=0)
        /// 枚举取值含义请参见创意版位样式
        /// 注意：如果选用的是全部创意样式类型，则API返回的对应的样式属性（例如：标题，描述，图片，视频等）均为样式属性集合的第一位；如果不是全部创意样式类型，则按照所传的类型进行传值-
        /// </summary>
        public int? Index { get; set; }

        /// <summary>
        /// 创意标签
        /// </summary>
        public string[] Label { get; set; }

        /// <summary>
        /// (已不再维护更新该字段，弃用)
        /// 创意行业
        /// 行业如果没有3级，2级行业传空，2级和3级行业组成的数组为这个新的索引，其他字段以此类推。行业的定向开启后，才会有该字段。发起行业索引修改之前需要注意，投放行业和定向行业之间的关系，具体请查看(http://dwz.cn/47qy9T)品牌专区。
        /// </summary>
        public int[] Industry { get; set; }

        /// <summary>
        /// 聊天机器人配图id
        /// </summary>
        public long? LogoId { get; set; }

        /// <summary>
        /// 转换为创意编辑对象
        /// </summary>
        public IdeaHcEdit ToEdit()
        {
            // GroupId and PlanId go through GetValueOrDefault, so a creative read back without
            // them yields an edit object carrying 0 for either id rather than null, while IdeaId,
            // ShowMode, Paused, VideoId, Index and LogoId keep their null.
            return new IdeaHcEdit
            {
                IdeaId = IdeaId,
                GroupId = GroupId.GetValueOrDefault(),
                PlanId = PlanId.GetValueOrDefault(),
                Style = Style,
                ShowMode = ShowMode,
                ClickMonitorUrl = ClickMonitorUrl,
                Content = Content,
                Paused = Paused,
                VideoId = VideoId,
                Wildcards = Wildcards,
                AttachCreative = AttachCreative,
                Index = Index,
                Label = Label,
                Industry = Industry,
                LogoId = LogoId
            };
        }

    }

}
