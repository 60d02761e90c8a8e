namespace Prilarix.TouTiao.Client.Controls.Models
{
    /// <summary>
    /// 计划下的创意设置. Written from its callers: ProceduralIdeaCreateControl sets UnionVideoType from
    /// its union video group (null when that group is hidden), ModuleIdeaList reads it for each idea.
    /// </summary>
    public partial class ModelPlanIdea
    {
        /// <summary>
        /// 穿山甲视频类型
        /// </summary>
        public int? UnionVideoType { get; set; }
    }
}
