using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model.AddModel
{
    /// <summary>
    /// Settings shared across many creatives in the bulk editor. Unlike MIdea, Industry and Label
    /// are arrays here, and there is no GroupId, so these values apply at plan level.
    /// </summary>
    public class MIdeaPubEditor
    {
        /// <summary>
        /// 推广计划的id
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 点击类型。参考文档（推广计划）中“1：访问URL；2：快站”
        /// </summary>
        public EShowMode ShowMode { get; set; }
        /// <summary>
        /// 点击监控
        /// </summary>
        public string ClickMonitorUrl { get; set; }
        /// <summary>
        /// 品牌logo
        /// </summary>
        public long LogoId { get; set; }
        /// <summary>
        /// 行业css编码，最多传3个
        /// </summary>
        public int[] Industry { get; set; }
        /// <summary>
        /// 标签编码，最多可传3个
        /// </summary>
        public string[] Label { get; set; }
        /// <summary>
        /// 通用信息来源
        /// </summary>
        public string CommonSource { get; set; }

        /// <summary>
        /// Editor tag written to IdeaPubEdit.EditorTag (BIdeaPubEdit): a plan whose creatives are procedural.
        /// </summary>
        public enum IdeaEditType
        {
            Custom = EIdeaType.Custom,
            Proceduralized = EIdeaType.Procedural,
        }

        /// <summary>
        /// Show mode written to IdeaPubEdit.ShowMode for a new plan (BIdeaPubEdit.UpdatePublic).
        /// </summary>
        public enum IdeaShowModeType
        {
            Normal = EShowMode.Preferred,
        }

        /// <summary>
        /// Shallow copy. Industry and Label are array references, so both instances point to the
        /// same arrays. Changing an element through one shows up in the other; assign a new array
        /// to keep them apart.
        /// </summary>
        public MIdeaPubEditor Copy()
        {
            // Only these seven settings exist on the editor, so nothing else needs copying.
            return new MIdeaPubEditor
            {
                PlanId = this.PlanId,//推广计划ID
                ShowMode = this.ShowMode,//创意点击链接类型
                ClickMonitorUrl = this.ClickMonitorUrl,//点击监控URL
                LogoId=this.LogoId,
                Industry=this.Industry,
                Label=this.Label,
                CommonSource=this.CommonSource,
            };
        }
    }
}
