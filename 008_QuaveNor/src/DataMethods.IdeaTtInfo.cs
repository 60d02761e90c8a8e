/*
 * Converts creative ("idea") and plan models into rows of database parameters and writes those
 * rows to several tables in batches. Builder methods map one model onto a returned main row plus
 * out lists of child rows (images, titles, cards, materials). Child rows are keyed by the parent
 * id and usually by an ArrIndex holding the item's list position. The isUpdate flag is passed
 * unchanged to every ParameterArray.Add call. The public batch methods build rows for each model,
 * write child tables first and the main table last, and return -1 instead of the main write's
 * count when their success flag ends false.
 */
using System.Linq;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;
using Data = Prilarix.Data;
namespace QuaveNor
{
	public partial class DataMethods : IDataMethods
	{
		/// <summary>
		/// Flattens a plan-level creative model into one Plan_Idea row, which it returns, and six
		/// out lists of child rows. Each out list is created before its source is read, so an empty
		/// or absent source collection yields an empty list rather than null. Image, title and
		/// commerce-card rows carry PlanId plus ArrIndex; a model with three titles yields title
		/// rows with ArrIndex 0, 1 and 2. The promotion card contributes at most one row, keyed
		/// only by PlanId.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Prilarix.Data.V3.Parameter[] BuildPlanIdeaParameters(Model.IdeaTtInfo info, out System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> ideaListRows, out System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> imageListRows, out System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> titleListRows, out System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> commerceCardRows, out System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> promotionCardRows, out System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> ideaRows, bool isUpdate = false)
		{
			imageListRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			// A null or empty ImageList leaves imageListRows empty. The loop index is stored as
			// ArrIndex, so row order and index match the model list order.
			if (info.ImageList != null && info.ImageList.Count > 0)
			{
				for (int index = 0; index < info.ImageList.Count; index++)
				{
					Prilarix.Data.V3.ParameterArray imageRow = new Prilarix.Data.V3.ParameterArray();
					imageRow.Add(Data.FeedToutiao.Plan_Idea_ImageList.PlanId, info.PlanId, isUpdate);
					imageRow.Add(Data.FeedToutiao.Plan_Idea_ImageList.ArrIndex, index, isUpdate);
					imageRow.Add(Data.FeedToutiao.Plan_Idea_ImageList.ImageId, info.ImageList[index].ImageId, isUpdate);
					imageRow.Add(Data.FeedToutiao.Plan_Idea_ImageList.ImageMode, info.ImageList[index].ImageMode, isUpdate);
					imageRow.Add(Data.FeedToutiao.Plan_Idea_ImageList.Videoid, info.ImageList[index].VideoId, isUpdate);
					imageRow.Add(Data.FeedToutiao.Plan_Idea_ImageList.ImageIds, info.ImageList[index].ImageIds, isUpdate);
					imageRow.Add(Data.FeedToutiao.Plan_Idea_ImageList.TemplateIds, info.ImageList[index].TemplateIds, isUpdate);
					imageListRows.Add(imageRow.ToArray());
				}
			}
			titleListRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			if (info.TitleList.Count > 0)
			{
				for (int index = 0; index < info.TitleList.Count; index++)
				{
					Prilarix.Data.V3.ParameterArray titleRow = new Prilarix.Data.V3.ParameterArray();
					titleRow.Add(Data.FeedToutiao.Plan_Idea_TitleList.PlanId, info.PlanId, isUpdate);
					titleRow.Add(Data.FeedToutiao.Plan_Idea_TitleList.ArrIndex, index, isUpdate);
					titleRow.Add(Data.FeedToutiao.Plan_Idea_TitleList.Title, info.TitleList[index].Title, isUpdate);
					titleRow.Add(Data.FeedToutiao.Plan_Idea_TitleList.CreativeWordIds, info.TitleList[index].CreativeWordIds, isUpdate);
					titleRow.Add(Data.FeedToutiao.Plan_Idea_TitleList.DpaDictIds, info.TitleList[index].DpaDictIds, isUpdate);
					titleListRows.Add(titleRow.ToArray());
				}
			}
			commerceCardRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			// A null CommerceCards list produces no rows, and an empty one also produces none
			// because the loop runs zero times.
			if (info.CommerceCards != null)
			{
				for (int index = 0; index < info.CommerceCards.Count; index++)
				{
					Prilarix.Data.V3.ParameterArray cardRow = new Prilarix.Data.V3.ParameterArray();
					cardRow.Add(Data.FeedToutiao.Plan_Idea_CommerceCards.PlanId, info.PlanId, isUpdate);
					cardRow.Add(Data.FeedToutiao.Plan_Idea_CommerceCards.ArrIndex, index, isUpdate);
					cardRow.Add(Data.FeedToutiao.Plan_Idea_CommerceCards.Title, info.CommerceCards[index].Title, isUpdate);
					cardRow.Add(Data.FeedToutiao.Plan_Idea_CommerceCards.ImageId, info.CommerceCards[index].ImageId, isUpdate);
					cardRow.Add(Data.FeedToutiao.Plan_Idea_CommerceCards.Source, info.CommerceCards[index].Source, isUpdate);
					// Width, Height and WebUri are copied from each card's nested ImageInfo into
					// columns of the same flat row.
					cardRow.Add(Data.FeedToutiao.Plan_Idea_CommerceCards.Width, info.CommerceCards[index].ImageInfo.Width, isUpdate);
					cardRow.Add(Data.FeedToutiao.Plan_Idea_CommerceCards.Height, info.CommerceCards[index].ImageInfo.Height, isUpdate);
					cardRow.Add(Data.FeedToutiao.Plan_Idea_CommerceCards.WebUri, info.CommerceCards[index].ImageInfo.WebUri, isUpdate);
					commerceCardRows.Add(cardRow.ToArray());
				}
			}
			promotionCardRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			// PromotionCard is a single object rather than a list, so promotionCardRows holds
			// either zero rows or exactly one, and that row has no ArrIndex column.
			if (info.PromotionCard != null)
			{
				Prilarix.Data.V3.ParameterArray promotionRow = new Prilarix.Data.V3.ParameterArray();
				promotionRow.Add(Data.FeedToutiao.Plan_Idea_PromotionCard.PlanId, info.PlanId, isUpdate);
				promotionRow.Add(Data.FeedToutiao.Plan_Idea_PromotionCard.EnableStorePack, info.PromotionCard.EnableStorePack, isUpdate);
				promotionRow.Add(Data.FeedToutiao.Plan_Idea_PromotionCard.ProductSellingPoints, info.PromotionCard.ProductSellingPoints, isUpdate);
				promotionRow.Add(Data.FeedToutiao.Plan_Idea_PromotionCard.ProductDescription, info.PromotionCard.ProductDescription, isUpdate);
				promotionRow.Add(Data.FeedToutiao.Plan_Idea_PromotionCard.CallToAction, info.PromotionCard.CallToAction, isUpdate);
				promotionRow.Add(Data.FeedToutiao.Plan_Idea_PromotionCard.EnablePersonalAction, info.PromotionCard.EnablePersonalAction, isUpdate);
				promotionRow.Add(Data.FeedToutiao.Plan_Idea_PromotionCard.ProductImageId, info.PromotionCard.ProductImageId, isUpdate);
				promotionCardRows.Add(promotionRow.ToArray());
			}
			// Both lists are filled in the same loop iteration, so ideaListRows[i] and ideaRows[i]
			// always describe the same creative, and the two lists always end with equal counts.
			ideaListRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			ideaRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			if (info.Creatives.Count > 0)
			{
				for (int index = 0; index < info.Creatives.Count; index++)
				{
					Prilarix.Data.V3.ParameterArray ideaListRow = new Prilarix.Data.V3.ParameterArray();
					// IdeaId is taken from the creative's CreativeId, while GroupId and PlanId
					// come from the parent model, so every creative in the list shares the same
					// group and plan.
					ideaListRow.Add(Data.FeedToutiao.IdeaList.IdeaId, info.Creatives[index].CreativeId, isUpdate);
					ideaListRow.Add(Data.FeedToutiao.IdeaList.GroupId, info.GroupId, isUpdate);
					ideaListRow.Add(Data.FeedToutiao.IdeaList.PlanId, info.PlanId, isUpdate);
					ideaListRow.Add(Data.FeedToutiao.IdeaList.Title, info.Creatives[index].Title, isUpdate);
					ideaListRows.Add(ideaListRow.ToArray());
					Prilarix.Data.V3.ParameterArray ideaRow = new Prilarix.Data.V3.ParameterArray();
					ideaRow.Add(Data.FeedToutiao.Idea.IdeaId, info.Creatives[index].CreativeId, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.Title, info.Creatives[index].Title, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.CreativeWordIds, info.Creatives[index].CreativeWordIds, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.DpaDictIds, info.Creatives[index].DpaDictIds, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.ImageMode, info.Creatives[index].ImageMode, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.ImageIds, info.Creatives[index].ImageIds, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.ImageId, info.Creatives[index].ImageId, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.Videoid, info.Creatives[index].VideoId, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.DerivePosterCid, info.Creatives[index].DerivePosterCid, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.ThirdPartyId, info.Creatives[index].ThirdPartyId, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.TemplateId, info.Creatives[index].TemplateIds, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.TemplateImageId, info.Creatives[index].TemplateImageId, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.DpaTemplate, info.Creatives[index].DpaTemplate, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.DpaVideoTaskIds, info.Creatives[index].DpaVideoTaskIds, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.DpaVideoTemplateType, info.Creatives[index].DpaVideoTemplateType, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.Status, info.Creatives[index].Status, isUpdate);
					// The creative's OptStatus is stored in the Pause column, next to Status,
					// which keeps its own value.
					ideaRow.Add(Data.FeedToutiao.Idea.Pause, info.Creatives[index].OptStatus, isUpdate);
					// When PlayableInfo is null, this column and the next two receive null instead
					// of a dereference. Otherwise each of the three columns is read from the same
					// PlayableInfo object.
					ideaRow.Add(Data.FeedToutiao.Idea.PlayableUrlBasic, (info.Creatives[index].PlayableInfo == null) ? null : info.Creatives[index].PlayableInfo.PlayableUrlBasic, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.PlayableOrientation, (info.Creatives[index].PlayableInfo == null) ? null : info.Creatives[index].PlayableInfo.PlayableOrientation, isUpdate);
					ideaRow.Add(Data.FeedToutiao.Idea.PreviewUrl, (info.Creatives[index].PlayableInfo == null) ? null : info.Creatives[index].PlayableInfo.PreviewUrl, isUpdate);
					// The ComponentId column receives the creative's ComponentInfo value.
					ideaRow.Add(Data.FeedToutiao.Idea.ComponentId, info.Creatives[index].ComponentInfo, isUpdate);
					ideaRows.Add(ideaRow.ToArray());
				}
			}
			// The plan-level row is built last from scalar fields of the model. Its contents do
			// not depend on whether any of the child lists above came out empty.
			Prilarix.Data.V3.ParameterArray planIdeaRow = new Prilarix.Data.V3.ParameterArray();
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.PlanId, info.PlanId, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ModifyTime, info.ModifyTime, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.CreativeWordIds, info.CreativeWordIds, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ImageMode, info.ImageMode, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ImageIds, info.ImageIds, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ImageId, info.ImageId, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.Videoid, info.VideoId, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ProceduralPackageVersion, info.ProceduralPackageVersion, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ThirdPartyId, info.ThirdPartyId, isUpdate);
			// ActionTrackUrl fills the ClickTrackUrl column here and is written again to the
			// ActionTrackUrl column further down.
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ClickTrackUrl, info.ActionTrackUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.DpaDictIds, info.DpaDictIds, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.DerivePosterCid, info.DerivePosterCid, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.TemplateId, info.TemplateId, isUpdate);
			// AdvancedCreativeTitle fills SubTitle here and is written again to the
			// AdvancedCreativeTitle column further down.
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.SubTitle, info.AdvancedCreativeTitle, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.InventoryType, info.InventoryType, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.SmartInventory, info.SmartInventory, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.SceneInventory, info.SceneInventory, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.CreativeMaterialMode, info.CreativeMaterialMode, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ProceduralPackageId, info.ProceduralPackageId, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.IsPresentedVideo, info.IsPresentedVideo, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.GenerateDerivedAd, info.GenerateDerivedAd, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.Source, info.Source, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.IesCoreUserId, info.IesCoreUserId, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.IsFeedAndFavSee, info.IsFeedAndFavSee, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.CreativeAutoGenerateSwitch, info.CreativeAutoGenerateSwitch, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.AppName, info.AppName, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.WebUrl, info.WebUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ActionText, info.ActionText, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.PlayableUrl, info.PlayableUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.IsCommentDisable, info.IsCommentDisable, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.CreativeDisplayMode, info.CreativeDisplayMode, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.AdvancedCreativeType, info.AdvancedCreativeType, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.AdvancedCreativeTitle, info.AdvancedCreativeTitle, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.PhoneNumber, info.PhoneNumber, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ButtonText, info.ButtonText, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.FormUrl, info.FormUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ThirdIndustryId, info.ThirdIndustryId, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.AdKeywords, info.AdKeywords, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.TrackUrl, info.TrackUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ActionTrackUrl, info.ActionTrackUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.VideoPlayEffectiveTrackUrl, info.VideoPlayEffectiveTrackUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.VideoPlayDoneTrackUrl, info.VideoPlayDoneTrackUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.VideoPlayTrackUrl, info.VideoPlayTrackUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.TrackUrlSendType, info.TrackUrlSendType, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ExternalUrl, info.ExternalUrl, isUpdate);
			planIdeaRow.Add(Data.FeedToutiao.Plan_Idea.ComponentInfo, info.ComponentInfo, isUpdate);
			return planIdeaRow.ToArray();
		}

		/// <summary>
		/// Inserts a batch of ideas. Rows are built with isUpdate false, then IdeaList rows,
		/// material rows and Idea rows are inserted in that order. The Idea insert's row count is
		/// returned, or -1 when the success flag is false after the child inserts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int IdeaInfo_AddArrayEvent(Auth auth, Model.IdeaTtInfo[] infoArray)
		{
			System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> ideaRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> ideaListRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> metarialRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			Model.IdeaTtInfo[] array = infoArray;
			for (int i = 0; i < array.Length; i++)
			{
				Model.IdeaTtInfo ideaTtInfo = array[i];
				// Building with isUpdate false replaces a null Metarials list on the model with an
				// empty list, so the caller's models are modified as a side effect.
				ideaRows.Add(BuildIdeaParameters(ideaTtInfo, out var ideaListRow, out var ideaMetarialRows, false));
				metarialRows.AddRange(ideaMetarialRows);
				// Each model contributes exactly one IdeaList row, so ideaListRows.Count equals
				// infoArray.Length.
				ideaListRows.Add(ideaListRow);
			}
			// succeeded is reassigned by each child insert that runs, without reading its earlier
			// value. When material rows exist, the material insert's result alone decides whether
			// the Idea rows are inserted.
			bool succeeded = true;
			// Because every model adds one IdeaList row, this branch is skipped only for an empty
			// input array.
			if (ideaListRows.Count > 0)
			{
				succeeded = (Data.FeedToutiao.IdeaList.Insert(GetAccountDbIndex(auth), ideaListRows.ToArray()).ExecuteNonQuery() > 0);
			}
			if (metarialRows.Count > 0)
			{
				succeeded = (Data.FeedToutiao.Idea_Metarials.Insert(GetAccountDbIndex(auth), metarialRows.ToArray()).ExecuteNonQuery() > 0);
			}
			if (succeeded)
			{
				return Data.FeedToutiao.Idea.Insert(GetAccountDbIndex(auth), ideaRows.ToArray()).ExecuteNonQuery();
			}
			return -1;
		}

		/// <summary>
		/// Updates a batch of ideas. Idea and IdeaList updates, each filtered by IdeaId, are queued
		/// as commands. Materials are replaced immediately by a delete followed by an insert. The
		/// queued commands then run together through Operation.ExecuteNonQuery, whose result is
		/// returned. The method returns -1 when the material replacement fails or when no commands
		/// were queued.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int IdeaInfo_UpdateArrayEvent(Auth auth, Model.IdeaTtInfo[] ideas)
		{
			System.Collections.Generic.List<Prilarix.Data.V3.Command> commands = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
			System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> metarialRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			foreach (Model.IdeaTtInfo ideaTtInfo in ideas)
			{
				// With isUpdate true, BuildIdeaParameters leaves a null Metarials list as null, so
				// such an idea adds no material rows. Each idea queues two commands, so three
				// ideas give six.
				commands.Add(Data.FeedToutiao.Idea.Update(GetAccountDbIndex(auth), BuildIdeaParameters(ideaTtInfo, out var ideaListRow, out var ideaMetarialRows, true), Data.FeedToutiao.Idea.IdeaId == ideaTtInfo.IdeaId));
				commands.Add(Data.FeedToutiao.IdeaList.Update(GetAccountDbIndex(auth), ideaListRow, Data.FeedToutiao.IdeaList.IdeaId == ideaTtInfo.IdeaId));
				if (ideaMetarialRows.Count > 0)
				{
					metarialRows.AddRange(ideaMetarialRows);
				}
			}
			// succeeded starts true, so when no idea brought materials the replacement step is
			// skipped and only the queued commands decide the result.
			bool succeeded = true;
			if (succeeded && metarialRows.Count > 0)
			{
				// Old material rows are removed for every idea in the batch, not only those that
				// brought materials. The delete may remove no rows, but the insert must report at
				// least one row added; otherwise the method returns -1 without running the idea updates.
				succeeded = ((Data.FeedToutiao.Idea_Metarials.Delete(GetAccountDbIndex(auth), Data.FeedToutiao.Idea_Metarials.IdeaId == ideas.Select((Model.IdeaTtInfo idea) => (Prilarix.Data.V3.Value)idea.IdeaId).ToArray()).ExecuteNonQuery() >= 0) && Data.FeedToutiao.Idea_Metarials.Insert(GetAccountDbIndex(auth), metarialRows.ToArray()).ExecuteNonQuery() > 0);
			}
			// Each idea adds two commands, so commands.Count is zero only when ideas is empty. In
			// that case the method returns -1.
			if (succeeded && commands.Count > 0)
			{
				return Prilarix.Data.V3.Operation.ExecuteNonQuery(commands.ToArray());
			}
			return -1;
		}

		/// <summary>
		/// Builds one idea's rows: the returned Idea row, the IdeaList row through an out
		/// parameter, and one material row per entry in Metarials. Here IdeaId comes from
		/// info.IdeaId, whereas BuildPlanIdeaParameters takes it from each creative's CreativeId.
		/// Material rows carry IdeaId and ArrIndex; two materials give ArrIndex 0 and 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Prilarix.Data.V3.Parameter[] BuildIdeaParameters(Model.IdeaTtInfo info, out Prilarix.Data.V3.Parameter[] ideaListRow, out System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> metarialRows, bool isUpdate = false)
		{
			Prilarix.Data.V3.ParameterArray ideaListArray = new Prilarix.Data.V3.ParameterArray();
			ideaListArray.Add(Data.FeedToutiao.IdeaList.IdeaId, info.IdeaId, isUpdate);
			ideaListArray.Add(Data.FeedToutiao.IdeaList.GroupId, info.GroupId, isUpdate);
			ideaListArray.Add(Data.FeedToutiao.IdeaList.PlanId, info.PlanId, isUpdate);
			ideaListArray.Add(Data.FeedToutiao.IdeaList.Title, info.Title, isUpdate);
			ideaListRow = ideaListArray.ToArray();
			metarialRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			// Only the insert path replaces a null list. The replacement is stored on the caller's
			// model, so the model keeps the empty list after the call.
			if (!isUpdate && info.Metarials == null)
			{
				info.Metarials = new System.Collections.Generic.List<Model.Metarial>();
			}
			// The null check is still needed because the update path leaves a null Metarials in
			// place.
			if (info.Metarials != null && info.Metarials.Count > 0)
			{
				for (int index = 0; index < info.Metarials.Count; index++)
				{
					Prilarix.Data.V3.ParameterArray metarialRow = new Prilarix.Data.V3.ParameterArray();
					metarialRow.Add(Data.FeedToutiao.Idea_Metarials.IdeaId, info.IdeaId, isUpdate);
					metarialRow.Add(Data.FeedToutiao.Idea_Metarials.ArrIndex, index, isUpdate);
					metarialRow.Add(Data.FeedToutiao.Idea_Metarials.Title, info.Metarials[index].Title, isUpdate);
					metarialRow.Add(Data.FeedToutiao.Idea_Metarials.ImageId, info.Metarials[index].ImageId, isUpdate);
					metarialRow.Add(Data.FeedToutiao.Idea_Metarials.Videoid, info.Metarials[index].VideoId, isUpdate);
					metarialRows.Add(metarialRow.ToArray());
				}
			}
			// The Idea row holds fewer columns than the creative rows built in
			// BuildPlanIdeaParameters. As there, OptStatus is written to the Pause column.
			Prilarix.Data.V3.ParameterArray ideaArray = new Prilarix.Data.V3.ParameterArray();
			ideaArray.Add(Data.FeedToutiao.Idea.IdeaId, info.IdeaId, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.Status, info.Status, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.Pause, info.OptStatus, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.CreativeWordIds, info.CreativeWordIds, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.Title, info.Title, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.ImageMode, info.ImageMode, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.ImageIds, info.ImageIds, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.ImageId, info.ImageId, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.Videoid, info.VideoId, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.ThirdPartyId, info.ThirdPartyId, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.DpaDictIds, info.DpaDictIds, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.DerivePosterCid, info.DerivePosterCid, isUpdate);
			ideaArray.Add(Data.FeedToutiao.Idea.TemplateId, info.TemplateId, isUpdate);
			return ideaArray.ToArray();
		}

		/// <summary>
		/// Inserts a batch of plans. Rows are built through BuildPlanV2Parameters with isUpdate
		/// false. PlanList, Plan_DpaProductTarget, Material_Targeting and Plan_Geolocation are then
		/// inserted in that order, and the PlanV2 rows are inserted last. The PlanV2 insert's row
		/// count is returned, or -1 when any earlier insert stopped the chain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PlanInfo_V2_AddArrayEvent(Auth auth, Model.PlanTtInfo[] infoArray)
		{
			System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> planRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> dpaProductTargetRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> materialTargetingRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> geolocationRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> planListRows = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
			Model.PlanTtInfo[] array = infoArray;
			foreach (Model.PlanTtInfo info in array)
			{
				// Each plan contributes one PlanV2 row and one PlanList row. It may also
				// contribute any number of DPA product-target and geolocation rows.
				planRows.Add(BuildPlanV2Parameters(auth, info, out var planListRow, out var planDpaProductTargetRows, out var materialTargetingRow, out var planGeolocationRows, false));
				dpaProductTargetRows.AddRange(planDpaProductTargetRows);
				// The material-targeting output is a single row that can be null. Plans without it
				// add nothing, so this list can be shorter than the number of plans.
				if (materialTargetingRow != null)
				{
					materialTargetingRows.Add(materialTargetingRow);
				}
				geolocationRows.AddRange(planGeolocationRows);
				planListRows.Add(planListRow);
			}
			bool succeeded = true;
			if (planListRows.Count > 0)
			{
				succeeded = (Data.FeedToutiao.PlanList.Insert(GetAccountDbIndex(auth), planListRows.ToArray()).ExecuteNonQuery() > 0);
			}
			// Each later insert runs only while succeeded is still true. The first insert that
			// reports zero rows skips the remaining child inserts and the PlanV2 insert, and rows
			// inserted before it stay in place.
			if (succeeded && dpaProductTargetRows.Count > 0)
			{
				succeeded = (Data.FeedToutiao.Plan_DpaProductTarget.Insert(GetAccountDbIndex(auth), dpaProductTargetRows.ToArray()).ExecuteNonQuery() > 0);
			}
			if (succeeded && materialTargetingRows.Count > 0)
			{
				succeeded = (Data.FeedToutiao.Material_Targeting.Insert(GetAccountDbIndex(auth), materialTargetingRows.ToArray()).ExecuteNonQuery() > 0);
			}
			if (succeeded && geolocationRows.Count > 0)
			{
				succeeded = (Data.FeedToutiao.Plan_Geolocation.Insert(GetAccountDbIndex(auth), geolocationRows.ToArray()).ExecuteNonQuery() > 0);
			}
			if (succeeded)
			{
				return Data.FeedToutiao.PlanV2.Insert(GetAccountDbIndex(auth), planRows.ToArray()).ExecuteNonQuery();
			}
			return -1;
		}

	}
}
