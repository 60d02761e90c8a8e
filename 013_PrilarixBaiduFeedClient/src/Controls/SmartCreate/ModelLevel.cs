/*
 * Groups the enum choices for a smart-create run with five sub-models. Copy shares the sub-models
 * with the original, while NewCopy builds each one again through that sub-model's own Copy.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
    using Enum;
    using QuaveNor.Feed.Baidu;
    using Modules.SmartCreateCommon;
    using System;

    [Serializable]
    public class ModelLevel
    {
        public EOperation Operation { get; set; }
        public EDistributionLevel DistributionLevel { get; set; }
        public EType.ESubjectType SubjectType { get; set; }
        public EType.ECampaignType CampaignType { get; set; }
        public EOptTarget OptType { get; set; }

        public SmartCreatePlanModel PlanModel { get; set; }
        public SmartCreateTargetingModel TargetingModel { get; set; }
        public SmartCreateIdeaModel IdeaModel { get; set; }
        public SmartCreateGroupModel GroupModel { get; set; }
        public SmartCreatePublicModel PublicModel { get; set; }

        /// <summary>
        /// 复制
        /// </summary>
        public ModelLevel Copy()
        {
            // The sub-models are assigned as they are, so a reference-type sub-model is the same
            // instance in both objects, and a change through one shows in the other.
            return new ModelLevel()
            {
                DistributionLevel = DistributionLevel,
                CampaignType = CampaignType,
                OptType = OptType,
                Operation = Operation,
                PlanModel = PlanModel,
                IdeaModel = IdeaModel,
                GroupModel = GroupModel,
                TargetingModel = TargetingModel,
                PublicModel = PublicModel,
                SubjectType = SubjectType,
            };
        }

        /// <summary>
        /// 完全复制
        /// </summary>
        public ModelLevel NewCopy()
        {
            // Each sub-model is passed through its own Copy; the ?. leaves a null sub-model null
            // instead of throwing.
            return new ModelLevel()
            {
                DistributionLevel = DistributionLevel,
                CampaignType = CampaignType,
                OptType = OptType,
                Operation = Operation,
                PlanModel = this.PlanModel?.Copy(),
                IdeaModel = IdeaModel?.Copy(),
                GroupModel = GroupModel?.Copy(),
                TargetingModel = TargetingModel?.Copy(),
                PublicModel = PublicModel?.Copy(),
                SubjectType = SubjectType,
            };
        }
    }
}
