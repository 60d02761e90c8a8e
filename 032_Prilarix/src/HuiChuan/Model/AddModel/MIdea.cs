using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model.AddModel
{
    /// <summary>
    /// 创意修改
    /// </summary>
    public class MIdea
    {

        /// <summary>
        /// 创意命名，利于区分
        /// </summary>
        public string IdeaTitle { get; set; }

        /// <summary>
        /// 副标题，可选
        /// </summary>
        public string SubTitle { get; set; }

        /// <summary>
        /// 描述，可选
        /// </summary>
        public string Desc1 { get; set; }

        /// <summary>
        /// 创意样式。参考创意样式编码
        /// </summary>
        public long Style { get; set; }

        /// <summary>
        /// 点击链接类型为访问URL时，传入点击跳转链接。	
        /// </summary>
        public string VisitUrl { get; set; }

        /// <summary>
        /// 点击链接类型为快站时，传入快消页Id。
        /// </summary>
        public string ShowUrl { get; set; }

        /// <summary>
        /// 推广创意状态。1为暂停，2为启用
        /// </summary>
        public EPause Pause { get; set; }

        /// <summary>
        /// 推广计划的ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 推广单元的ID
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 点击链接类型。1为访问URL，2为快站
        /// </summary>
        public EShowMode ShowMode { get; set; }

        /// <summary>
        /// 更新后，返回给客户端的创意本地状态。NORMAL-正常;DICT_NOT_ENOUGH-资质不符合;ADDED-新添加;NEW-新获取
        /// </summary>
        public string LocalStatus { get; set; }

        /// <summary>
        /// 图片Id1（305：320*50；307：88*31）	
        /// </summary>
        public string Image1 { get; set; }

        /// <summary>
        /// 图片Id2（306：200*200；308：150*150）
        /// </summary>
        public string Image2 { get; set; }

        /// <summary>
        /// 图片Id3（304：600*600）	
        /// </summary>
        public string Image3 { get; set; }

        /// <summary>
        /// 视频ID
        /// </summary>
        public long VideoId { get; set; }

        /// <summary>
        /// 点击监控
        /// </summary>
        public string ClickMonitorUrl { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 备用信息来源
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// 通用信息来源
        /// </summary>
        public string CommonSource { get; set; }

        /// <summary>
        /// 品牌logo
        /// </summary>
        public long LogoId { get; set; }

        /// <summary>
        /// 行业css编码，最多3个
        /// </summary>
        public string Industry { get; set; }

        /// <summary>
        /// 标签编码，最多3个
        /// </summary>
        public long Label { get; set; }

        /// <summary>
        /// 通配符
        /// </summary>
        public string Wildcards { get; set; }

        /// <summary>
        /// Returns a field-by-field copy that can be edited without touching this instance. Every
        /// property except LocalStatus is carried over, so a copy always starts with LocalStatus
        /// null. A property added to this class stays unset on copies unless it is also added here.
        /// </summary>
        public MIdea Copy()
        {
            // All string members are immutable and all others are value types, so the copy shares
            // no mutable state with the source.
            return new MIdea
            {
                IdeaTitle = this.IdeaTitle,
                Desc1 = this.Desc1,
                SubTitle = this.SubTitle,//副标题
                VisitUrl = this.VisitUrl,//跳转URL
                ShowUrl = this.ShowUrl,//快站ID
                Pause = this.Pause,//推广创意状态
                PlanId = this.PlanId,//推广计划ID
                GroupId = this.GroupId,//推广单元ID
                ShowMode = this.ShowMode,//创意点击链接类型
                Style = this.Style,//创意样式
                Image1 = this.Image1,//图片文件ID
                Image2 = this.Image2,
                Image3 = this.Image3,
                VideoId = this.VideoId,//视频文件ID
                ClickMonitorUrl = this.ClickMonitorUrl,//点击监控URL
                Wildcards = this.Wildcards,
                State = this.State,
                Source = this.Source,//信息来源
                CommonSource = this.CommonSource,
                LogoId = this.LogoId,
                Industry = this.Industry,
                Label = this.Label,
            };
        }
    }
}
