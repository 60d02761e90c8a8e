using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Column set for horizontal video creatives. EditorTag and CommonEditorTag use the same 0/1
    /// coding, and RepeatTag codes the extra component as 0 to 6, from title to video. Repeat holds
    /// the repeated creative content as JSON.
    /// </summary>
    public partial class IdeaHorVideoEditor : Table
    {
        /// <summary>
        /// IdeaId
        /// </summary>
        public Column IdeaId { get; }
        /// <summary>
        /// LocalStatus
        /// </summary>
        public Column LocalStatus { get; }
        /// <summary>
        /// 0：橙子 1：Editor
        /// </summary>
        public Column EditorTag { get; }
        /// <summary>
        /// 0：橙子 1：Editor
        /// </summary>
        public Column CommonEditorTag { get; }
        /// <summary>
        /// 额外组件Tag0-标题;1-等效标题；2-描述;3-公司名称;4-图标;5-首屏图;6-视频
        /// </summary>
        public Column RepeatTag { get; }
        /// <summary>
        /// 重复创意内容JSON信息
        /// </summary>
        public Column Repeat { get; }
        /// <summary>
        /// 审核失败理由
        /// </summary>
        public Column ErroInfo { get; }
        /// <summary>
        /// 样式
        /// </summary>
        public Column Style { get; }
        /// <summary>
        /// ShowMode
        /// </summary>
        public Column ShowMode { get; }
        /// <summary>
        /// ClickMonitorUrl
        /// </summary>
        public Column ClickMonitorUrl { get; }
        /// <summary>
        /// ExposureMonitorUrl
        /// </summary>
        public Column ExposureMonitorUrl { get; }
        /// <summary>
        /// Pause
        /// </summary>
        public Column Pause { get; }
        /// <summary>
        /// Wildcards
        /// </summary>
        public Column Wildcards { get; }
        /// <summary>
        /// 状态
        /// </summary>
        public Column State { get; }
        /// <summary>
        /// 屏蔽原因列表
        /// </summary>
        public Column InvalidReasonList { get; }
        /// <summary>
        /// Label
        /// </summary>
        public Column Label { get; }
        /// <summary>
        /// 行业
        /// </summary>
        public Column Industry { get; }
        /// <summary>
        /// LogoId
        /// </summary>
        public Column LogoId { get; }
        /// <summary>
        /// 标题
        /// </summary>
        public Column Title { get; }
        /// <summary>
        /// 创意描述文本
        /// </summary>
        public Column SubTitle { get; }
        /// <summary>
        /// 视频ID
        /// </summary>
        public Column VideoId { get; }
        /// <summary>
        /// Source
        /// </summary>
        public Column Source { get; }
        /// <summary>
        /// Pic1Img
        /// </summary>
        public Column Pic1Img { get; }
        /// <summary>
        /// Pic2Img
        /// </summary>
        public Column Pic2Img { get; }
    }
}
