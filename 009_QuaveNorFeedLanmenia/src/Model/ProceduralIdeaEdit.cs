/*
 * Carries an edit request for a procedurally built creative under a plan and a unit, including its
 * component entries, click monitor URL, labels, industry ids and logo. ToInfo turns the request
 * into a ProceduralIdeaInfo, and both classes here are marked Serializable.
 */
using System;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia.Model
{
    [Serializable]
    public class ProceduralIdeaEdit
    {
        /// <summary>
        /// 创意下标，可选
        /// </summary>
        public int? Index { get; set; }
        /// <summary>
        /// 投放计划ID
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 投放单元ID
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 创意类型
        /// </summary>
        public ComponentTypes[] ComponentTypes { get; set; }
        /// <summary>
        /// 点击检测地址，用于接入第三方点击监测
        /// </summary>
        public string ClickMonitorUrl { get; set; }
        /// <summary>
        /// 创意标签，投放标签
        /// </summary>
        public string[] Label { get; set; }
        /// <summary>
        /// 创意行业类型id
        /// </summary>
        public int[] Industry { get; set; }

        public long? LogoId { get; set; }

        /// <summary>
        /// Index is not carried over. ComponentTypes must not be null, because ToArray throws on
        /// null. The new array still shares the same ComponentTypes objects, and Label and Industry
        /// are passed on as the same arrays.
        /// </summary>
        internal ProceduralIdeaInfo ToInfo()
        {
            return new ProceduralIdeaInfo()
            {
                ClickMonitorUrl = ClickMonitorUrl,
                ComponentTypes = ComponentTypes.ToArray(),
                GroupId = GroupId,
                Industry = Industry,
                Label = Label,
                LogoId=LogoId,
                PlanId = PlanId
            };
        }
    }

    [Serializable]
    public class ComponentTypes
    {
        public long? Id { get; set; }
        public int StyleType { get; set; }
        public string Content { get; set; }
        public EOperateType? OperateType { get; set; }
    }
}
