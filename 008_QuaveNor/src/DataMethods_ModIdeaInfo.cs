/*
 * Writes a batch of plan ideas to the database. For each idea it looks up the plan's group and the
 * stored status of each creative, and copies these onto the idea. BuildPlanIdeaParameters then
 * turns the idea into parameter rows for the plan record and its child tables. Each child table is
 * replaced by deleting rows by plan ID and inserting the new ones, in a fixed chain that stops at
 * the first failure. The queued plan record updates run last, as one batch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using QuaveNor.Toutiao;

using DataRow = Prilarix.Data.V3.DataReaderItem;
namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Returns -1 when any replacement step fails. Otherwise it returns the result of the
        /// batched plan updates, or the number of ideas when no plan update was built. Every idea
        /// must carry a PlanId and every creative a CreativeId, because .Value on a null one
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Plan_IdeaInfo_UpdateArrayEvent(Auth auth, IdeaTtInfo[] ideas)
        {
            // Each of these lists gathers, across the whole batch, the rows to insert into one
            // child table. The long lists below hold the plan IDs whose old rows must be deleted
            // before that insert.
            List<Parameter[]> ideaC = new List<Parameter[]>();
            List<Parameter[]> ideaImgC = new List<Parameter[]>();
            List<Parameter[]> ideaTitleC = new List<Parameter[]>();
            List<Parameter[]> ideaCommerceC = new List<Parameter[]>();
            List<Parameter[]> ideaUpdateC = new List<Parameter[]>();
            List<Parameter[]> ideaPromotionC = new List<Parameter[]>();

            List<long> ideaImg = new List<long>();
            List<long> ideaTitle = new List<long>();
            List<long> ideaCommerce = new List<long>();
            List<long> ideaPromotion = new List<long>();
			List<Command> commands_plan_idea = new List<Command>();

            ParameterBuilder builder = new ParameterBuilder();
            builder.And(FeedToutiao.PlanList.PlanId == ideas.Select(s => (Value)s.PlanId).ToArray());

            // One query covers the plan IDs of the whole batch. A plan with no row here leaves the
            // idea's GroupId as it was.
            List<DataRow> dt = FeedToutiao.PlanList.Select(GetDbAuth(auth), new[] { FeedToutiao.PlanList.PlanId, FeedToutiao.PlanList.GroupId }, builder).ExecuteDataRows();

            Dictionary<long, long[]> adMap = new Dictionary<long, long[]>();
            foreach (DataRow row in dt)
            {
                // The map is keyed by plan ID. A repeated plan ID keeps the group of the last row,
                // and a missing value reads as 0.
                adMap[row[FeedToutiao.PlanList.PlanId].ToLong(0)] = new long[]
                {
                    row[FeedToutiao.PlanList.GroupId].ToLong(0)
                };
            }

            foreach (var idea in ideas)
            {
                builder = new ParameterBuilder();
                builder.And(FeedToutiao.IdeaList.IdeaId == idea.Creatives.Select(s => (Value)s.CreativeId).ToArray());
                // This query runs once per idea and reads the current status and pause flag of
                // that idea's creatives.
                List<DataRow> ideadt = FeedToutiao.IdeaList.Select(GetDbAuth(auth), new[] { FeedToutiao.Idea.IdeaId, FeedToutiao.Idea.Status, FeedToutiao.Idea.Pause }, builder).ExecuteDataRows();

                Dictionary<long, int[]> ideaMap = new Dictionary<long, int[]>();
                foreach (DataRow row in ideadt)
                {
                    ideaMap[row[FeedToutiao.Idea.IdeaId].ToLong(0)] = new int[]
                    {
                        row[FeedToutiao.Idea.Status].ToInt(0),
                        row[FeedToutiao.Idea.Pause].ToInt(0)
                    };
                }

                if (adMap.TryGetValue(idea.PlanId.Value, out long[] ids))
                    idea.GroupId = ids[0];
                foreach (var creative in idea.Creatives)
                {
                    if (ideaMap.TryGetValue(creative.CreativeId.Value, out int[] idss))
                    {
                        // A creative already stored keeps its saved status and pause flag, so the
                        // rows built below carry them over.
                        creative.Status = (EIdeaStatus)idss[0];
                        creative.OptStatus = (EIdeaOperateStatus)idss[1];
                    }
                    else
                    {
                        // A creative with no stored row gets the audit status and the enabled flag
                        // before its rows are built.
                        creative.Status = EIdeaStatus.CREATIVE_STATUS_AD_AUDIT;
                        creative.OptStatus = EIdeaOperateStatus.CREATIVE_STATUS_ENABLE;
                    }
                }

                {
                    Parameter[] values = BuildPlanIdeaParameters(idea, out List<Parameter[]> outputs, out List<Parameter[]> outputs2, out List<Parameter[]> outputs3,
                    out List<Parameter[]> outputs5, out List<Parameter[]> outputs6, out List<Parameter[]> outputs7, false);
                    if (values.Length > 1)
                        commands_plan_idea.Add(FeedToutiao.Plan_Idea.Update(GetDbAuth(auth), values, FeedToutiao.Plan_Idea.PlanId == idea.PlanId));
                    if (outputs.Count > 0)
                        ideaC.AddRange(outputs);
                    if (outputs2.Count > 0)
                    {
                        ideaImgC.AddRange(outputs2);
                        // Only plans that produced image rows are recorded, so a plan with none
                        // keeps its stored images. For example, if plans 10 and 11 are in a batch
                        // and only plan 10 yields image rows, images are deleted and reinserted
                        // for plan 10 alone.
                        ideaImg.Add(idea.PlanId.Value);
                    }
                    if (outputs3.Count > 0)
                    {
                        ideaTitleC.AddRange(outputs3);
                        ideaTitle.Add(idea.PlanId.Value);
                    }
                    if (outputs5.Count > 0)
                    {
                        ideaCommerceC.AddRange(outputs5);
                        ideaCommerce.Add(idea.PlanId.Value);
                    }
                    if (outputs7.Count > 0)
                        ideaUpdateC.AddRange(outputs7);
                    if (outputs6.Count > 0)
                    {
                        ideaPromotionC.AddRange(outputs6);
                        ideaPromotion.Add(idea.PlanId.Value);
                    }
                }
            }
            // The idea list delete uses every plan ID in the batch. The image, title, commerce and
            // promotion deletes use only the plans that produced rows. In those steps a delete may
            // remove zero rows, but the insert must affect at least one row or rt becomes false.
            bool rt = true;
            // Each replacement below runs only while rt is still true. A step that fails skips
            // every later step and the plan updates.
            if (rt && ideaC.Count > 0)
                rt = FeedToutiao.IdeaList.Delete(GetDbAuth(auth), FeedToutiao.IdeaList.PlanId == ideas.Select(s => (Value)s.PlanId).ToArray()).ExecuteNonQuery() >= 0
                    && FeedToutiao.IdeaList.Insert(GetDbAuth(auth), ideaC.ToArray()).ExecuteNonQuery() > 0;
            if (rt && ideaImgC.Count > 0)
                rt = FeedToutiao.Plan_Idea_ImageList.Delete(GetDbAuth(auth), FeedToutiao.Plan_Idea_ImageList.PlanId == ideaImg.Select(s => (Value)s).ToArray()).ExecuteNonQuery() >= 0
                    && FeedToutiao.Plan_Idea_ImageList.Insert(GetDbAuth(auth), ideaImgC.ToArray()).ExecuteNonQuery() > 0;
            if (rt && ideaTitleC.Count > 0)
                rt = FeedToutiao.Plan_Idea_TitleList.Delete(GetDbAuth(auth), FeedToutiao.Plan_Idea_TitleList.PlanId == ideaTitle.Select(s => (Value)s).ToArray()).ExecuteNonQuery() >= 0
                    && FeedToutiao.Plan_Idea_TitleList.Insert(GetDbAuth(auth), ideaTitleC.ToArray()).ExecuteNonQuery() > 0;
            if (rt && ideaCommerceC.Count > 0)
                rt = FeedToutiao.Plan_Idea_CommerceCards.Delete(GetDbAuth(auth), FeedToutiao.Plan_Idea_CommerceCards.PlanId == ideaCommerce.Select(s => (Value)s).ToArray()).ExecuteNonQuery() >= 0 
                     && FeedToutiao.Plan_Idea_CommerceCards.Insert(GetDbAuth(auth), ideaCommerceC.ToArray()).ExecuteNonQuery() > 0;

            {
                builder = new ParameterBuilder();
                builder.And(FeedToutiao.IdeaList.PlanId == ideas.Select(s => (Value)s.PlanId).ToArray());
                // Idea IDs are read after the idea list step above, so the Idea rows deleted below
                // are the ones linked to the batch's plans as that list now stands.
                List<DataRow> ideadt = FeedToutiao.IdeaList.Select(GetDbAuth(auth), new[] { FeedToutiao.IdeaList.IdeaId }, builder).ExecuteDataRows();
                if (ideadt != null)
                {
                    long[] ids = ideadt.Select(s => s[FeedToutiao.IdeaList.IdeaId].ToLong()).ToArray();
                    // Unlike the other deletes, this one must remove at least one row for rt to
                    // stay true.
                    if (rt && ideaUpdateC.Count > 0)
                        rt = FeedToutiao.Idea.Delete(GetDbAuth(auth), FeedToutiao.Idea.IdeaId == ids.Select(s => (Value)s).ToArray()).ExecuteNonQuery() > 0 
                            && FeedToutiao.Idea.Insert(GetDbAuth(auth), ideaUpdateC.ToArray()).ExecuteNonQuery() > 0;
                }
            }
            if (rt && ideaPromotionC.Count > 0)
                rt = FeedToutiao.Plan_Idea_PromotionCard.Delete(GetDbAuth(auth), FeedToutiao.Plan_Idea_PromotionCard.PlanId == ideaPromotion.Select(s => (Value)s).ToArray()).ExecuteNonQuery() >= 0 
                    && FeedToutiao.Plan_Idea_PromotionCard.Insert(GetDbAuth(auth), ideaPromotionC.ToArray()).ExecuteNonQuery() > 0;

            if (rt)
            {
			    if (commands_plan_idea.Count > 0)
			    {
					// All queued plan updates run together, and this call's result is returned in
					// place of the idea count.
					return Prilarix.Data.V3.Operation.ExecuteNonQuery(commands_plan_idea.ToArray());
				}

                // This is reached when every step succeeded but no idea built a plan update.
                return ideas.Length;
            }
            else
                return -1;
        }
    }
}
