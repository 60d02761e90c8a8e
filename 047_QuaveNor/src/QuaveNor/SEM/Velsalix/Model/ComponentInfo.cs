/*
 * A serializable component record with the same fourteen properties as ComponentEdit.
 * EditComponentData uses it as the element type of its Components array. ToEdit maps it back to
 * the edit-input type, and ComponentEdit.ToInfo maps the other way. A round trip through both
 * methods yields equal values and the very same array instances.
 */
using System;

namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    ///     组件信息
    /// </summary>
    [Serializable]
    public class ComponentInfo
    {
        /// <summary>
        ///     物料与方案已应用的应用关系
        /// </summary>
        public long[] AppLibRelations { get; set; }

        /// <summary>
        ///     物料与组件允许使用的创意类型范围
        /// </summary>
        public long[] ComponentAdgroupTypeScope { get; set; }

        /// <summary>
        ///     物料与方案已安排的使用范围
        /// </summary>
        public long[] ComponentCampaignScope { get; set; }

        /// <summary>
        ///     组件内容
        /// </summary>
        public string ComponentContent { get; set; }

        /// <summary>
        ///     组件ID
        /// </summary>
        public long ComponentId { get; set; }

        /// <summary>
        ///     允许组件更新使用范围的层级。0：允许编辑的使用范围；1：允许更新使用范围
        /// </summary>
        public int ComponentLevel { get; set; }

        /// <summary>
        ///     组件是否暂停 0：组件启用 1:组件暂停
        /// </summary>
        public int Pause { get; set; }

        /// <summary>
        ///     物料组件类型
        /// </summary>
        public string ComponentTemplateType { get; set; }

        /// <summary>
        ///     物料与图片图库的关联关系
        /// </summary>
        public long[] ImageLibRelations { get; set; }

        /// <summary>
        ///     仅当组件启用物料否词时有效。传入空表示使用原有物料否词
        /// </summary>
        public string NegativeReason { get; set; }

        /// <summary>
        ///     物料与绑定号码物料库的关联关系
        /// </summary>
        public long[] PhoneLibRelations { get; set; }

        /// <summary>
        ///     组件状态 0：有效 1：无效
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        ///     样式类型 0：标准样式
        /// </summary>
        public int StyleType { get; set; }

        /// <summary>
        ///     物料与视频图库的关联关系
        /// </summary>
        public long[] VideoLibRelations { get; set; }

        /// <summary>
        /// Creates a ComponentEdit by plain property assignment. Value fields such as ComponentId
        /// are copied. Arrays are passed by reference, so editing the returned object's array
        /// elements also alters this record. Nulls carry over unchanged.
        /// </summary>
        public ComponentEdit ToEdit()
        {
            // Mirrors the list in ComponentEdit.ToInfo. Both must name every property, so keep the
            // two in step.
            return new ComponentEdit
            {
                AppLibRelations = AppLibRelations,
                ComponentAdgroupTypeScope = ComponentAdgroupTypeScope,
                ComponentCampaignScope = ComponentCampaignScope,
                ComponentContent = ComponentContent,
                ComponentId = ComponentId,
                ComponentLevel = ComponentLevel,
                Pause = Pause,
                ComponentTemplateType = ComponentTemplateType,
                ImageLibRelations = ImageLibRelations,
                NegativeReason = NegativeReason,
                PhoneLibRelations = PhoneLibRelations,
                Status = Status,
                StyleType = StyleType,
                VideoLibRelations = VideoLibRelations
            };
        }
    }
}
