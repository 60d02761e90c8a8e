/*
 * Holds the state of one highlight component as plain public fields, with no validation or logic.
 * Copy is the one method, and it makes a field-by-field duplicate of the object.
 */
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model.AddModel
{
    public class MComponentHighLights
    {
        public long ComponentTemplateId;

        /// <summary>
        /// 暂停状态(1-暂停,0-未暂停)
        /// </summary>
        public int Pause;

        /// <summary>
        /// 组件状态-0 未开始 1-审核中，2-审核通过，3-审批拒绝，4-投放中，5-暂停投放，11-投放已完成
        /// </summary> 
        public int Status;


        /// <summary>
        /// 转化组件等级；1-普通 10-深度（广点通的平台的深度转化），20-精益
        /// </summary>
        public int ComponentLevel;


        public string ComponentBindings;
        public string Negativereason;

        /// <summary>
        /// 标签
        /// </summary>
        public int Tag;

        public string LocalStatus;

        public long Repeat;
        public long ComponentId;
        public string ImageUrl;
        public long ImageId;
        public long Accid;

        /// <summary>
        /// These lists stay null unless a caller sets them. Copy carries over whatever reference is
        /// stored here, including null.
        /// </summary>
        public List<long> PlanIds;
        public List<long> GroupIds;

        /// <summary>
        /// Every field is copied into a new instance. PlanIds and GroupIds are assigned by
        /// reference, so the copy and the original share the same List objects, and adding to or
        /// removing from one list shows in both.
        /// </summary>
        public MComponentHighLights Copy()
        {
            return new MComponentHighLights
            {
                ComponentTemplateId = ComponentTemplateId,
                ComponentId = ComponentId,
                ComponentBindings = ComponentBindings,
                ComponentLevel = ComponentLevel,
                ImageId = ImageId,
                ImageUrl = ImageUrl,
                LocalStatus = LocalStatus,
                Negativereason = Negativereason,
                Pause = Pause,
                Repeat = Repeat,
                Status = Status,
                Tag = Tag,
                Accid = Accid,
                PlanIds = PlanIds,
                GroupIds = GroupIds
            };
        }
    }
}
