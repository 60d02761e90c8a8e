/*
 * Saves edited plan-level creative settings and their child rows (images, titles, commerce cards,
 * a promotion card, creatives) into the TouTiao tables, and offers deletes by plan or idea id.
 * EditEvent first looks up each plan's group and restores stored creative status values. It then
 * calls MakeParameterArray for each idea to split it into one plan row plus lists of child rows.
 * Child tables are rewritten in a fixed order by deleting rows for the affected ids and inserting
 * the new rows, and each step runs only while every earlier step affected rows. Plan-row updates
 * are queued and executed last; ListEvent2 only inserts, using rows built by BuildIdeaParameters.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor.Model;
using PlanIdeaInfo = QuaveNor.Model.IdeaTtInfo;
using EIdeaStatus = QuaveNor.EIdeaStatus;
using EIdeaOperateStatus = QuaveNor.EIdeaOperateStatus;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        /// <summary>
        /// Rewrites the stored detail of every idea in ideas. It returns the row count of the plan
        /// updates, ideas.Length when no plan update was queued, or -1 once any delete or insert
        /// affects zero rows. The input objects are changed in place: GroupId and each creative's
        /// Status and OptStatus are overwritten before rows are built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, PlanIdeaInfo[] ideas)
        {
            // Rows are gathered across all ideas, one list per target table, so each table gets a
            // single batched insert.
            List<Parameters> ideaParams = new List<Parameters>();
            List<Parameters> imageParams = new List<Parameters>();
            List<Parameters> titleParams = new List<Parameters>();
            List<Parameters> commerceCardsParams = new List<Parameters>();
            List<Parameters> promotionCardsParams = new List<Parameters>();

            List<Parameters> ideaIdParams = new List<Parameters>();
            // Plan ids whose image, title, commerce card or promotion card rows are replaced. A
            // plan is added only if its idea produced rows of that kind, so plans without new rows
            // keep their stored ones.
            List<long> imageIdArr = new List<long>();
            List<long> titleIdArr = new List<long>();
            List<long> commerceCardIdArr = new List<long>();
            List<long> promotionCardIdArr = new List<long>();
            // Plan-row updates, held back until every child table has been rewritten successfully.
            List<Command> commands = new List<Command>();

            // Looks up the group id of each plan being edited; it is later copied onto the ideas
            // so that their IdeaList rows carry it.
            var select = TouTiao.PlanList.Select(TouTiao.PlanList.PlanId, TouTiao.PlanList.GroupId);
            //取得所有旧的对应ID

            select.WhereBuilder = TouTiao.PlanList.PlanId == ideas.Select(i => i.PlanId).ToArray();

            var reader = select.ExecuteDataReader(GetDataAuth(auth));
            // If no PlanList row matches, the lookup falls back to IdeaList rows matched by the
            // ideas' IdeaId values.
            if (reader.Read().Count() == 0)
            {
                select = TouTiao.IdeaList.Select(TouTiao.IdeaList.PlanId, TouTiao.IdeaList.GroupId);
                select.WhereBuilder = TouTiao.IdeaList.IdeaId == ideas.Select(i => i.IdeaId).ToArray();
                reader = select.ExecuteDataReader(GetDataAuth(auth));
            }
            var oldPlanGroupDic = new Dictionary<long, long>();
            foreach (var row in reader.Read())
            {
                // Assigning through the indexer means a plan id seen twice keeps the group id of
                // the last row read.
                oldPlanGroupDic[row[TouTiao.PlanList.PlanId].ToLong(0L)] = row[TouTiao.PlanList.GroupId].ToLong(0L);
            }

            foreach (var idea in ideas)
            {
                TouTiao.IdeaList.Select(TouTiao.Idea.IdeaId, TouTiao.Idea.Status, TouTiao.Idea.Pause).WhereBuilder
                    = TouTiao.IdeaList.IdeaId == idea.IdeaId;     //获取旧的创意ID
                var rdr = select.ExecuteDataReader(GetDataAuth(auth));
                // Built fresh for each idea: it maps each IdeaId in the rows read to its Status
                // and Pause as ints, which are later cast back to EIdeaStatus and
                // EIdeaOperateStatus.
                var oldCreatureDic = new Dictionary<long, int[]>();
                foreach (var row in rdr.Read())
                {
                    oldCreatureDic[row[TouTiao.Idea.IdeaId].ToLong(0L)] = new int[] {
                        row[TouTiao.Idea.Status].ToInt(0),
                        row[TouTiao.Idea.Pause].ToInt(0)
                    };
                }

                // A null PlanId is looked up as 0, and with no match the idea keeps its own
                // GroupId. This must run before MakeParameterArray, which copies idea.GroupId into
                // every IdeaList row.
                if (oldPlanGroupDic.TryGetValue(idea.PlanId.GetValueOrDefault(), out var groupId))
                {
                    idea.GroupId = groupId;
                }
                // Creatives must be non-null here, and every CreativeId must have a value, because
                // .Value throws InvalidOperationException on null. A creative with a stored entry
                // keeps its stored status and pause state; any other is treated as new and gets
                // Draft and Normal.
                foreach (var item in idea.Creatives)
                {
                    int[] arr;
                    if (oldCreatureDic.TryGetValue(item.CreativeId.Value, out arr))
                    {
                        item.Status = (EIdeaStatus)arr[0];
                        item.OptStatus = (EIdeaOperateStatus)arr[1];
                    }
                    else
                    {
                        item.Status = EIdeaStatus.Draft;
                        item.OptStatus = EIdeaOperateStatus.Normal;
                    }
                }


                // The out values are matched by position: ideaParam2 receives the IdeaList rows,
                // ideaIdParam receives the Idea rows, and the return value is the PlanIdea row.
                ParameterArray ideaParam = MakeParameterArray(idea,
                    out List<ParameterArray> imageParam,
                    out List<ParameterArray> titleParam,
                    out List<ParameterArray> commerceCardsParam,
                    out List<ParameterArray> ideaParam2,
                    out List<ParameterArray> promotionCardsParam,
                    out List<ParameterArray> ideaIdParam);
                // The plan row is empty when IgronNull is set, so no update is queued. Otherwise
                // it holds every plan column, and an UpdateIgnoreNull keyed on this PlanId is
                // queued.
                if (ideaParam.Count > 1)
                {
                    commands.Add(TouTiao.PlanIdea.UpdateIgnoreNull(ideaParam, TouTiao.PlanIdea.PlanId == idea.PlanId));
                }


                // A null PlanId is recorded as 0 in the id lists, so the later delete targets plan
                // 0.
                if (imageParam.Count > 0) imageParams.AddRange(imageParam.Select(p => (Parameters)p));
                if (imageParam.Count > 0) imageIdArr.Add(idea.PlanId.GetValueOrDefault());
                if (ideaParam2.Count > 0) ideaParams.AddRange(ideaParam2.Select(p => (Parameters)p));

                if (titleParam.Count > 0) titleParams.AddRange(titleParam.Select(p => (Parameters)p));
                if (titleParam.Count > 0) titleIdArr.Add(idea.PlanId.GetValueOrDefault());
                if (commerceCardsParam.Count > 0) commerceCardsParams.AddRange(commerceCardsParam.Select(p => (Parameters)p));
                if (commerceCardsParam.Count > 0) commerceCardIdArr.Add(idea.PlanId.GetValueOrDefault());
                // Idea rows get no plan-id list. Their delete uses idea ids read back from
                // IdeaList after that table has been rewritten.
                if (ideaIdParam.Count > 0) ideaIdParams.AddRange(ideaIdParam.Select(p => (Parameters)p));
                if (promotionCardsParam.Count > 0) promotionCardsParams.AddRange(promotionCardsParam.Select(p => (Parameters)p));
                if (promotionCardsParam.Count > 0) promotionCardIdArr.Add(idea.PlanId.GetValueOrDefault());

            }

            // Each block below runs only while isSuccess is true and deletes before it inserts.
            // Because && short-circuits, the insert is skipped when the delete hits no rows.
            // Example: a plan with no stored titles but two new ones gives a delete count of 0.
            // isSuccess becomes false, the titles are not inserted, and every later block and the
            // queued plan updates are skipped, so the method returns -1.
            bool isSuccess = true;
            if (isSuccess && ideaParams.Count > 0)
            {
                // IdeaList rows are deleted for the id of every edited plan, not only for the
                // plans that produced creatives.
                isSuccess = TouTiao.IdeaList.Delete(TouTiao.IdeaList.PlanId == ideas.Select(i => (Value)i.PlanId).ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0 &&
                TouTiao.IdeaList.Insert(ideaParams.ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0;       //插入广告  
            }
            if (isSuccess && imageParams.Count > 0)
            {
                isSuccess = TouTiao.PlanIdeaImageList.Delete(TouTiao.PlanIdeaImageList.PlanId == imageIdArr.Select(i => (Value)i).ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0 &&
                TouTiao.PlanIdeaImageList.Insert(imageParams.ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0;       //插入广告  
            }
            if (isSuccess && titleParams.Count > 0)
            {
                isSuccess = TouTiao.PlanIdeaTitleList.Delete(TouTiao.PlanIdeaTitleList.PlanId == titleIdArr.Select(i => (Value)i).ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0 &&
               TouTiao.PlanIdeaTitleList.Insert(titleParams.ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0;       //插入广告  
            }
            if (isSuccess && commerceCardsParams.Count > 0)
            {
                isSuccess = TouTiao.PlanIdeaCommerceCards.Delete(TouTiao.PlanIdeaCommerceCards.PlanId == commerceCardIdArr.Select(i => (Value)i).ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0 &&
                TouTiao.PlanIdeaCommerceCards.Insert(commerceCardsParams.ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0;       //插入广告  
            }

            // This query runs after the IdeaList rewrite. For the edited plans it therefore
            // returns the idea ids just inserted, or the stored ones when that block was skipped,
            // and those ids decide which Idea rows are replaced below.
            var select2 = TouTiao.IdeaList.Select(TouTiao.IdeaList.IdeaId);
            select2.WhereBuilder = TouTiao.IdeaList.PlanId == ideas.Select(i => (Value)i.PlanId).ToArray();     //所有的计划
            var rdr2 = select2.ExecuteDataReader(GetDataAuth(auth));

            if (rdr2 != null)
            {

                long[] oldIdeaIds = rdr2.Read().Select(i => i.AsInt64(TouTiao.IdeaList.IdeaId)).ToArray();
                long[] oldIdeaIds2 = rdr2.Read().Select(i => i.AsInt64(TouTiao.IdeaList.IdeaId)).ToArray();
                // Idea rows are deleted by id rather than by plan, because the Idea rows built by
                // MakeParameterArray hold no PlanId.
                if (isSuccess && ideaIdParams.Count > 0)
                {
                    isSuccess = TouTiao.Idea.Delete(TouTiao.Idea.IdeaId == oldIdeaIds.Select(i => (Value)i).ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0 &&
                TouTiao.Idea.Insert(ideaIdParams.ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0;       //插入广告  
                }
            }

            if (isSuccess && promotionCardsParams.Count > 0)
            {
                isSuccess = TouTiao.PlanIdeaPromotionCard.Delete(TouTiao.PlanIdeaPromotionCard.PlanId == promotionCardIdArr.Select(i => (Value)i).ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0 &&
               TouTiao.PlanIdeaPromotionCard.Insert(promotionCardsParams.ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0;       //插入广告  
            }
            // The queued plan updates run together in one Operation.ExecuteNonQuery call, and its
            // result becomes the return value.
            if (isSuccess)
            {
                if (commands.Count > 0)
                {
                    return Operation.ExecuteNonQuery(GetDataAuth(auth), commands.ToArray());
                }
                else
                {
                    // Nothing was queued at plan level, for example when every idea had IgronNull
                    // set, so the number of ideas processed is returned.
                    return ideas.Length;
                }
            }

            return -1;
        }

        /// <summary>
        /// Deletes PlanIdea rows whose PlanId is in plans and returns the number of affected rows.
        /// An empty array passes a null condition to Delete instead of an empty list of values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeletePlanIdeaEvent(Auth auth, long[] plans)
        {
            return TouTiao.PlanIdea.Delete(plans.Length == 0 ? null : TouTiao.PlanIdea.PlanId == plans.Select(i => (Value)i).ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        /// <summary>
        /// Follows the same pattern for PlanIdeaImageList rows, and an empty array again gives a
        /// null condition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeletePlanIdeaImageListEvent(Auth auth, long[] plans)
        {
            return TouTiao.PlanIdeaImageList.Delete(plans.Length == 0 ? null : TouTiao.PlanIdea.PlanId == plans.Select(i => (Value)i).ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        /// <summary>
        /// Follows the same pattern for PlanIdeaTitleList rows, with a null condition for an empty
        /// array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeletePlanIdeaTitleListEvent(Auth auth, long[] plans)
        {
            return TouTiao.PlanIdeaTitleList.Delete(plans.Length == 0 ? null : TouTiao.PlanIdea.PlanId == plans.Select(i => (Value)i).ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        /// <summary>
        /// Deletes Idea rows whose IdeaId is in ideas and returns the affected count; an empty
        /// array gives a null condition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteIdeaEvent(Auth auth, long[] ideas)
        {
            return TouTiao.Idea.Delete(ideas.Length == 0 ? null : TouTiao.Idea.IdeaId == ideas.Select(i => (Value)i).ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        /// <summary>
        /// Splits one PlanIdeaInfo into the PlanIdea row, which it returns, and the child rows,
        /// which go through the out lists; it only reads item and does no database access. Every
        /// out list is created even when its source is null or empty, so callers can test Count
        /// directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray MakeParameterArray(PlanIdeaInfo item,
            out List<ParameterArray> imageParams,
            out List<ParameterArray> titleParams,
            out List<ParameterArray> commerceCardsParams,
            out List<ParameterArray> ideaParams,
            out List<ParameterArray> promotionCardsParams,
            out List<ParameterArray> ideaIdParams)
        {
            imageParams = new List<ParameterArray>();
            if (item.ImageList != null && item.ImageList.Count > 0)
            {
                for (int i = 0; i < item.ImageList.Count; i++)
                {
                    // One row per image. ArrIndex is the position in ImageList, so the order
                    // survives the delete and insert; three images, for example, get indexes 0, 1
                    // and 2.
                    var kvp = new ParameterArray();
                    kvp.Add(TouTiao.PlanIdeaImageList.PlanId, item.PlanId);
                    kvp.Add(TouTiao.PlanIdeaImageList.ArrIndex, i);
                    kvp.Add(TouTiao.PlanIdeaImageList.ImageId, item.ImageList[i].ImageId);
                    kvp.Add(TouTiao.PlanIdeaImageList.ImageMode, item.ImageList[i].ImageMode);
                    kvp.Add(TouTiao.PlanIdeaImageList.Videoid, item.ImageList[i].VideoId);
                    kvp.Add(TouTiao.PlanIdeaImageList.ImageIds, item.ImageList[i].ImageIds);
                    kvp.Add(TouTiao.PlanIdeaImageList.TemplateIds, item.ImageList[i].TemplateIds);
                    imageParams.Add(kvp);
                }
            }

            titleParams = new List<ParameterArray>();
            if (item.TitleList != null && item.TitleList.Count > 0)
            {
                for (int i = 0; i < item.TitleList.Count; i++)
                {
                    var kvp = new ParameterArray();
                    kvp.Add(TouTiao.PlanIdeaTitleList.PlanId, item.PlanId);
                    kvp.Add(TouTiao.PlanIdeaTitleList.ArrIndex, i);
                    kvp.Add(TouTiao.PlanIdeaTitleList.Title, item.TitleList[i].Title);
                    kvp.Add(TouTiao.PlanIdeaTitleList.CreativeWordIds, item.TitleList[i].CreativeWordIds);
                    kvp.Add(TouTiao.PlanIdeaTitleList.DpaDictIds, item.TitleList[i].DpaDictIds);

                    titleParams.Add(kvp);
                }
            }

            commerceCardsParams = new List<ParameterArray>();
            // Only null is checked here; an empty list just adds no rows.
            if (item.CommerceCards != null)
            {
                for (int i = 0; i < item.CommerceCards.Count; i++)
                {
                    var kvp = new ParameterArray();
                    kvp.Add(TouTiao.PlanIdeaCommerceCards.PlanId, item.PlanId);
                    kvp.Add(TouTiao.PlanIdeaCommerceCards.ArrIndex, i);
                    kvp.Add(TouTiao.PlanIdeaCommerceCards.Title, item.CommerceCards[i].Title);
                    kvp.Add(TouTiao.PlanIdeaCommerceCards.ImageInfo, item.CommerceCards[i].ImageInfo);
                    kvp.Add(TouTiao.PlanIdeaCommerceCards.Source, item.CommerceCards[i].Source);
                    commerceCardsParams.Add(kvp);
                }
            }
            promotionCardsParams = new List<ParameterArray>();
            // At most one promotion card row is built per plan, and it carries no ArrIndex.
            if (item.PromotionCard != null)
            {
                var kvp = new ParameterArray();
                kvp.Add(TouTiao.PlanIdeaPromotionCard.PlanId, item.PlanId);
                kvp.Add(TouTiao.PlanIdeaPromotionCard.EnableStorePack, item.PromotionCard.EnableStorePack);
                kvp.Add(TouTiao.PlanIdeaPromotionCard.ProductSellingPoints, item.PromotionCard.ProductSellingPoints);
                kvp.Add(TouTiao.PlanIdeaPromotionCard.ProductDescription, item.PromotionCard.ProductDescription);
                kvp.Add(TouTiao.PlanIdeaPromotionCard.CallToAction, item.PromotionCard.CallToAction);

                kvp.Add(TouTiao.PlanIdeaPromotionCard.EnablePersonalAction, item.PromotionCard.EnablePersonalAction);
                kvp.Add(TouTiao.PlanIdeaPromotionCard.ProductImageId, item.PromotionCard.ProductImageId);
                promotionCardsParams.Add(kvp);
            }

            ideaParams = new List<ParameterArray>();
            ideaIdParams = new List<ParameterArray>();
            // Each creative yields two rows: a short IdeaList row that links its id to GroupId and
            // PlanId, and a full Idea row. Both lists end with the same length and order.
            if (item.Creatives != null && item.Creatives.Count > 0)
            {      //创意重建
                for (int i = 0; i < item.Creatives.Count; i++)             //IdeaList   基本信息
                {

                    var parIdList = new ParameterArray();
                    parIdList.Add(TouTiao.IdeaList.IdeaId, item.Creatives[i].CreativeId);
                    // GroupId comes from item, which EditEvent has already replaced with the
                    // plan's stored group when one was found.
                    parIdList.Add(TouTiao.IdeaList.GroupId, item.GroupId);
                    parIdList.Add(TouTiao.IdeaList.PlanId, item.PlanId);
                    parIdList.Add(TouTiao.IdeaList.Title, item.Creatives[i].Title);
                    ideaParams.Add(parIdList);

                    var par = new ParameterArray();
                    par.Add(TouTiao.Idea.IdeaId, item.Creatives[i].CreativeId);
                    par.Add(TouTiao.Idea.Title, item.Creatives[i].Title);
                    par.Add(TouTiao.Idea.CreativeWordIds, item.Creatives[i].CreativeWordIds);
                    par.Add(TouTiao.Idea.DpaDictIds, item.Creatives[i].DpaDictIds);
                    par.Add(TouTiao.Idea.ImageMode, item.Creatives[i].ImageMode);
                    par.Add(TouTiao.Idea.ImageIds, item.Creatives[i].ImageIds);
                    par.Add(TouTiao.Idea.ImageId, item.Creatives[i].ImageId);
                    par.Add(TouTiao.Idea.Videoid, item.Creatives[i].VideoId);
                    par.Add(TouTiao.Idea.PlayableInfo, item.Creatives[i].PlayableInfo);
                    par.Add(TouTiao.Idea.DerivePosterCid, item.Creatives[i].DerivePosterCid);
                    par.Add(TouTiao.Idea.ThirdPartyId, item.Creatives[i].ThirdPartyId);
                    par.Add(TouTiao.Idea.TemplateId, item.Creatives[i].TemplateIds);
                    par.Add(TouTiao.Idea.TemplateImageId, item.Creatives[i].TemplateImageId);
                    par.Add(TouTiao.Idea.DpaTemplate, item.Creatives[i].DpaTemplate);
                    par.Add(TouTiao.Idea.DpaVideoTaskIds, item.Creatives[i].DpaVideoTaskIds);
                    par.Add(TouTiao.Idea.DpaVideoTemplateType, item.Creatives[i].DpaVideoTemplateType);
                    // A null Status is stored as Draft. EditEvent sets Status for each creative
                    // before calling here.
                    par.Add(TouTiao.Idea.Status, item.Creatives[i].Status ?? EIdeaStatus.Draft);
                    // The Pause column stores OptStatus, matching how EditEvent reads Pause back
                    // into OptStatus.
                    par.Add(TouTiao.Idea.Pause, item.Creatives[i].OptStatus);
                    par.Add(TouTiao.Idea.ComponentInfo, item.Creatives[i].ComponentInfo);
                    par.Add(TouTiao.Idea.TextAbstractInfo, item.Creatives[i].TextAbstractInfo);
                    par.Add(TouTiao.Idea.StructAbstractInfo, item.Creatives[i].StructAbstractInfo);
                    ideaIdParams.Add(par);
                }
            }

            // Left empty when IgronNull is true; EditEvent treats a row with at most one entry as
            // nothing to update.
            var kvp1 = new ParameterArray();
            if (!item.IgronNull)
            {
                // PlanId is written among the values, and EditEvent also uses it as the update
                // condition.
                kvp1.Add(TouTiao.PlanIdea.PlanId, item.PlanId);
                kvp1.Add(TouTiao.PlanIdea.ModifyTime, item.ModifyTime);
                kvp1.Add(TouTiao.PlanIdea.InventoryType, item.InventoryType);
                kvp1.Add(TouTiao.PlanIdea.ExternalUrl, item.ExternalUrl);

                kvp1.Add(TouTiao.PlanIdea.AdDownloadStatus, item.AdDownloadStatus);
                kvp1.Add(TouTiao.PlanIdea.SmartInventory, item.SmartInventory);
                kvp1.Add(TouTiao.PlanIdea.ComponentInfo, item.ComponentInfo);
                kvp1.Add(TouTiao.PlanIdea.SceneInventory, item.SceneInventory);
                kvp1.Add(TouTiao.PlanIdea.CreativeMaterialMode, item.CreativeMaterialMode);
                kvp1.Add(TouTiao.PlanIdea.ProceduralPackageId, item.ProceduralPackageId);
                kvp1.Add(TouTiao.PlanIdea.ProceduralPackageVersion, item.ProceduralPackageVersion);
                kvp1.Add(TouTiao.PlanIdea.IsPresentedVideo, item.IsPresentedVideo);
                kvp1.Add(TouTiao.PlanIdea.GenerateDerivedAd, item.GenerateDerivedAd);
                kvp1.Add(TouTiao.PlanIdea.Source, item.Source);
                kvp1.Add(TouTiao.PlanIdea.IesCoreUserId, item.IesCoreUserId);
                kvp1.Add(TouTiao.PlanIdea.IsFeedAndFavSee, item.IsFeedAndFavSee);
                kvp1.Add(TouTiao.PlanIdea.CreativeAutoGenerateSwitch, item.CreativeAutoGenerateSwitch);
                kvp1.Add(TouTiao.PlanIdea.AppName, item.AppName);
                kvp1.Add(TouTiao.PlanIdea.SubTitle, item.SubTitle);
                kvp1.Add(TouTiao.PlanIdea.WebUrl, item.WebUrl);
                kvp1.Add(TouTiao.PlanIdea.ActionText, item.ActionText);
                kvp1.Add(TouTiao.PlanIdea.PlayableUrl, item.PlayableUrl);
                kvp1.Add(TouTiao.PlanIdea.IsCommentDisable, item.IsCommentDisable);
                kvp1.Add(TouTiao.PlanIdea.CloseVideoDetail, item.CloseVideoDetail);
                kvp1.Add(TouTiao.PlanIdea.CreativeDisplayMode, item.CreativeDisplayMode);
                kvp1.Add(TouTiao.PlanIdea.AdvancedCreativeType, item.AdvancedCreativeType);
                kvp1.Add(TouTiao.PlanIdea.AdvancedCreativeTitle, item.AdvancedCreativeTitle);
                kvp1.Add(TouTiao.PlanIdea.PhoneNumber, item.PhoneNumber);
                kvp1.Add(TouTiao.PlanIdea.ButtonText, item.ButtonText);
                kvp1.Add(TouTiao.PlanIdea.FormUrl, item.FormUrl);
                kvp1.Add(TouTiao.PlanIdea.ThirdIndustryId, item.ThirdIndustryId);
                kvp1.Add(TouTiao.PlanIdea.AdKeywords, item.AdKeywords);
                kvp1.Add(TouTiao.PlanIdea.TrackUrl, item.TrackUrl);
                kvp1.Add(TouTiao.PlanIdea.ActionTrackUrl, item.ActionTrackUrl);
                kvp1.Add(TouTiao.PlanIdea.VideoPlayEffectiveTrackUrl, item.VideoPlayEffectiveTrackUrl);
                kvp1.Add(TouTiao.PlanIdea.VideoPlayDoneTrackUrl, item.VideoPlayDoneTrackUrl);
                kvp1.Add(TouTiao.PlanIdea.VideoPlayTrackUrl, item.VideoPlayTrackUrl);
                kvp1.Add(TouTiao.PlanIdea.TrackUrlSendType, item.TrackUrlSendType);
                // The Creatives collection is also written as a plan-level column, in addition to
                // the per-creative rows built above.
                kvp1.Add(TouTiao.PlanIdea.Creatives, item.Creatives);
                kvp1.Add(TouTiao.PlanIdea.Supplements, item.Supplements);
                kvp1.Add(TouTiao.PlanIdea.IdeaMaterialsCount, item.IdeaMaterialsCount);
                kvp1.Add(TouTiao.PlanIdea.DynamicCreativeSwitch, item.DynamicCreativeSwitch);
                kvp1.Add(TouTiao.PlanIdea.AbstractList, item.AbstractList);

            }
            return kvp1;
        }

        /// <summary>
        /// Inserts new ideas without deleting anything. For each info, BuildIdeaParameters returns
        /// an Idea row and gives back an IdeaList row (par) and IdeaMetarials rows (kvps). The
        /// method returns the Idea insert count, or -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent2(Auth auth, PlanIdeaInfo[] infoArray)
        {
            List<Parameters> ideaParams = new List<Parameters>();
            List<Parameters> ideaIdInfoParams = new List<Parameters>();
            List<Parameters> ideaMetarialsParams = new List<Parameters>();
            foreach (var item in infoArray)
            {
                Parameter[] par;
                List<ParameterArray> kvps;
                ideaParams.Add(BuildIdeaParameters(item, out par, out kvps));
                ideaMetarialsParams.AddRange(kvps.Select(p => (Parameters)p));
                ideaIdInfoParams.Add(par);
            }
            bool isSuccess = true;
            // isSuccess keeps only the result of the last insert that ran. When IdeaMetarials rows
            // exist, their insert decides and replaces the IdeaList outcome.
            if (ideaIdInfoParams.Count > 0)
            {
                isSuccess = TouTiao.IdeaList.Insert(ideaIdInfoParams.ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0;
            }
            if (ideaMetarialsParams.Count > 0)
            {
                isSuccess = TouTiao.IdeaMetarials.Insert(ideaMetarialsParams.ToArray()).ExecuteNonQuery(GetDataAuth(auth)) > 0;
            }

            // Idea rows are inserted last, only when the earlier insert step reported rows, and
            // their row count is returned directly.
            if (isSuccess)
            {        //插入
                return TouTiao.Idea.Insert(ideaParams.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
            }
            return -1;
        }

    }
}
