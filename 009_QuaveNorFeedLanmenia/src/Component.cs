/*
 * Wraps the component endpoints of the Huichuan platform API. Static methods take an account id,
 * obtain an Auth and delegate to a shared instance, whose methods convert model objects to request
 * objects, post them and map the response back. Add, Edit and Delete go through
 * OperManager.BatchOper, which receives a per-batch lambda along with the material and operation
 * type. When a static wrapper gets data back, it raises the matching static event through a small
 * helper. Each helper returns the subscriber's int result, or 0 when nothing is subscribed.
 */
namespace QuaveNor.Feed.Lanmenia
{
	using System.Collections.Generic;
	using System.Linq;

	public class Component : BasicApi
	{
		/// <summary>
		/// The one shared instance that every static wrapper uses for the actual API calls.
		/// </summary>
		static Component inapp = new Component();

		/// <summary>
		/// Raised after both List and Add with the component infos the API returned.
		/// </summary>
		public static event DataRoutedEventHandler<QuaveNor.Feed.Lanmenia.Model.ComponentInfo> ListEvent;

		public static event DataRoutedEventHandler<QuaveNor.Feed.Lanmenia.Model.ComponentInfo> EditEvent;

		/// <summary>
		/// Raised after Delete with the ids that were requested, not the ids the API reported back.
		/// </summary>
		public static event DataRoutedEventHandler<long> DeleteEvent;

		public static event DataRoutedEventHandler<long> DeleteEditEvent;

		public static ReturnArray<QuaveNor.Feed.Lanmenia.Model.ComponentInfo> List(long accountId, QuaveNor.Feed.Lanmenia.Model.ComponentList tlist)
		{
			// The same read-scoped auth serves both the query and the ListEvent notification.
			var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Huichuan, accountId, DataOperation.Read, 0);
			var result = inapp.List(auth, tlist);
			// Subscribers are notified only when the query returned at least one component, so a
			// null or empty result raises nothing.
			if (result.Datas != null && result.Datas.Length > 0)
			{
				List(auth, result.Datas);
			}
			return result;
		}

		public static ReturnArray<QuaveNor.Feed.Lanmenia.Model.DeleteReturnItem> Delete(long accountId, params long[] ComponentIds)
		{
			// Each batch first deletes all of its ids in one request, and OperManager.Check also
			// receives a fallback that deletes a single id per request.
			var result = OperManager.BatchOper((EPlatform)Prilarix.Common.EPlatform.Huichuan, accountId, ComponentIds, (auth, edits) => OperManager.Check(inapp.Delete(auth, new Model.ComponentDelete { ComponentIds = edits }), edits, _del => inapp.Delete(auth, new Model.ComponentDelete { ComponentIds = new long[] { _del } })), EMaterialType.Component, EOperationType.Delete, null);
			// DeleteEvent fires after the batch with every id passed in, whichever deletions
			// succeeded, using a read-scoped auth.
			Delete(Auth.GetAuth(Prilarix.Common.EPlatform.Huichuan, accountId, DataOperation.Read, 0), ComponentIds);
			return result;
		}

		public static ReturnArray<QuaveNor.Feed.Lanmenia.Model.ComponentInfo> Add(long accountId, Model.ComponentEdit[] datas, int style)
		{
			// The style value is passed unchanged into the Add call for every batch.
			var result = OperManager.BatchOper((EPlatform)Prilarix.Common.EPlatform.Huichuan, accountId, datas, (auth, edits) => inapp.Add(auth, edits, style), EMaterialType.Component, EOperationType.Add, null);
			if (result.Datas != null && result.Datas.Length > 0)
			{
				// Added components are reported through ListEvent, the same event List raises,
				// rather than through EditEvent.
				List(Auth.GetAuth(Prilarix.Common.EPlatform.Huichuan, accountId, DataOperation.Read, 0), result.Datas);
			}
			return result;
		}

		public static ReturnArray<QuaveNor.Feed.Lanmenia.Model.ComponentInfo> Edit(long accountId, Model.ComponentEdit[] datas, int style)
		{
			var result = OperManager.BatchOper((EPlatform)Prilarix.Common.EPlatform.Huichuan, accountId, datas, (auth, edits) => inapp.Edit(auth, edits, style), EMaterialType.Component, EOperationType.Edit, null);
			if (result.Datas != null && result.Datas.Length > 0)
			{
				// Only components the update call returned reach EditEvent, so a null or empty
				// result raises nothing.
				Edit(Auth.GetAuth(Prilarix.Common.EPlatform.Huichuan, accountId, DataOperation.Read, 0), result.Datas);
			}
			return result;
		}

		/// <summary>
		/// Reads campaign component switches directly, with no batching and no event.
		/// </summary>
		public static ReturnArray<QuaveNor.Feed.Lanmenia.Model.ComponentSwitchInfo> ListComponentSwitchByCampaignIds(long accountId, params long[] campaignIds)
		{
			return inapp.ListComponentSwitchByCampaignIds(Auth.GetAuth(Prilarix.Common.EPlatform.Huichuan, accountId, DataOperation.Read, 0), campaignIds);
		}

		/// <summary>
		/// ResultArray wraps two steps: posting the converted ComponentApi array with the style,
		/// and converting the returned components back to ComponentInfo.
		/// </summary>
		internal ReturnArray<QuaveNor.Feed.Lanmenia.Model.ComponentInfo> Add(Auth auth, Model.ComponentEdit[] datas, int style)
		{
			// A null response, or one without components, maps to a null Datas array, which the
			// static callers treat as nothing to announce.
			return ResultArray(auth, () => QuaveNor.BelnoDex.Component.AddComponent.Post(auth, datas.Select(_ => new QuaveNor.BelnoDex.Component.ComponentApi
			{
				appLibRelations = _.AppLibRelations,
				componentAdgroupTypeScope = _.ComponentAdgroupTypeScope,
				componentCampaignScope = _.ComponentCampaignScope,
				componentContent = _.ComponentContent,
				componentId = _.ComponentId,
				componentLevel = _.ComponentLevel,
				pause = _.Pause,
				componentTemplateType = _.ComponentTemplateType,
				imageLibRelations = _.ImageLibRelations,
				negativeReason = _.NegativeReason,
				phoneLibRelations = _.PhoneLibRelations,
				status = _.Status,
				styleType = _.StyleType,
				videoLibRelations = _.VideoLibRelations
			}).ToArray(), style), data => data == null || data.components == null ? null : data.components.Select(_ => new Model.ComponentInfo
			{
				AppLibRelations = _.appLibRelations,
				ComponentAdgroupTypeScope = _.componentAdgroupTypeScope,
				ComponentCampaignScope = _.componentCampaignScope,
				ComponentContent = _.componentContent,
				ComponentId = _.componentId,
				ComponentLevel = _.componentLevel,
				Pause = _.pause,
				ComponentTemplateType = _.componentTemplateType,
				ImageLibRelations = _.imageLibRelations,
				NegativeReason = _.negativeReason,
				PhoneLibRelations = _.phoneLibRelations,
				Status = _.status,
				StyleType = _.styleType,
				VideoLibRelations = _.videoLibRelations
			}).ToArray());
		}

		/// <summary>
		/// Uses the same field mapping as Add but posts to the update endpoint, so a field added to
		/// the models has to be mapped in Add, Edit and List alike.
		/// </summary>
		public ReturnArray<QuaveNor.Feed.Lanmenia.Model.ComponentInfo> Edit(Auth auth, Model.ComponentEdit[] datas, int style)
		{
			return ResultArray(auth, () => QuaveNor.BelnoDex.Component.UpdateComponent.Post(auth, datas.Select(_ => new QuaveNor.BelnoDex.Component.ComponentApi
			{
				appLibRelations = _.AppLibRelations,
				componentAdgroupTypeScope = _.ComponentAdgroupTypeScope,
				componentCampaignScope = _.ComponentCampaignScope,
				componentContent = _.ComponentContent,
				componentId = _.ComponentId,
				componentLevel = _.ComponentLevel,
				pause = _.Pause,
				componentTemplateType = _.ComponentTemplateType,
				imageLibRelations = _.ImageLibRelations,
				negativeReason = _.NegativeReason,
				phoneLibRelations = _.PhoneLibRelations,
				status = _.Status,
				styleType = _.StyleType,
				videoLibRelations = _.VideoLibRelations
			}).ToArray(), style), data => data == null || data.components == null ? null : data.components.Select(_ => new Model.ComponentInfo
			{
				AppLibRelations = _.appLibRelations,
				ComponentAdgroupTypeScope = _.componentAdgroupTypeScope,
				ComponentCampaignScope = _.componentCampaignScope,
				ComponentContent = _.componentContent,
				ComponentId = _.componentId,
				ComponentLevel = _.componentLevel,
				Pause = _.pause,
				ComponentTemplateType = _.componentTemplateType,
				ImageLibRelations = _.imageLibRelations,
				NegativeReason = _.negativeReason,
				PhoneLibRelations = _.phoneLibRelations,
				Status = _.status,
				StyleType = _.styleType,
				VideoLibRelations = _.videoLibRelations
			}).ToArray());
		}

		public ReturnArray<QuaveNor.Feed.Lanmenia.Model.DeleteReturnItem> Delete(Auth auth, Model.ComponentDelete ddata)
		{
			// The response ids and the requested ids are combined through OperManager.Select, and
			// each pair becomes a DeleteReturnItem whose Id is the first element of the pair.
			return ResultArray(auth, () => QuaveNor.BelnoDex.Component.DeleteComponent.Post(auth, ddata.ComponentIds), data => OperManager.Select(data.componentIds, ddata.ComponentIds, (ti1, ti2) => new Model.DeleteReturnItem { Id = ti1 }));
		}

		public ReturnArray<QuaveNor.Feed.Lanmenia.Model.ComponentInfo> List(Auth auth, Model.ComponentList tlist)
		{
			// Both the ids and the style come from the ComponentList, and the response mapping
			// matches Add and Edit.
			return ResultArray(auth, () => QuaveNor.BelnoDex.Component.GetComponentByComponentIds.Post(auth, tlist.Ids, tlist.Style), data => data == null || data.components == null ? null : data.components.Select(_ => new Model.ComponentInfo
			{
				AppLibRelations = _.appLibRelations,
				ComponentAdgroupTypeScope = _.componentAdgroupTypeScope,
				ComponentCampaignScope = _.componentCampaignScope,
				ComponentContent = _.componentContent,
				ComponentId = _.componentId,
				ComponentLevel = _.componentLevel,
				Pause = _.pause,
				ComponentTemplateType = _.componentTemplateType,
				ImageLibRelations = _.imageLibRelations,
				NegativeReason = _.negativeReason,
				PhoneLibRelations = _.phoneLibRelations,
				Status = _.status,
				StyleType = _.styleType,
				VideoLibRelations = _.videoLibRelations
			}).ToArray());
		}

		public ReturnArray<QuaveNor.Feed.Lanmenia.Model.ComponentSwitchInfo> ListComponentSwitchByCampaignIds(Auth auth, params long[] campaignIds)
		{
			// Each flag entry becomes a ComponentSwitchInfo holding a campaign id and its
			// component flag, and a null response or null list yields null.
			return ResultArray(auth, () => QuaveNor.BelnoDex.Component.GetComponentSwitchByCampaignIds.Post(auth, campaignIds), data => data == null || data.planComponentFlagList == null ? null : data.planComponentFlagList.Select(_ => new Model.ComponentSwitchInfo
			{
				CampaignId = _.campaignId,
				ComponentFlag = _.componentFlag,
			}).ToArray());
		}

		/// <summary>
		/// Returns 0 for null or empty input or when ListEvent has no subscriber, and otherwise
		/// returns the handler's value. With several subscribers, the multicast invocation returns
		/// the last handler's result. For example, one subscriber returning 2 for two infos gives
		/// 2.
		/// </summary>
		public static int List(Auth auth, params Model.ComponentInfo[] datas)
		{
			if (datas == null || datas.Length == 0)
			{
				return 0;
			}
			return ListEvent == null ? 0 : ListEvent(auth, datas);
		}

		public static int Edit(Auth auth, params Model.ComponentInfo[] datas)
		{
			if (datas == null || datas.Length == 0)
			{
				return 0;
			}
			// Uses the same guards as List but raises EditEvent.
			return EditEvent == null ? 0 : EditEvent(auth, datas);
		}

		public static int Delete(Auth auth, params long[] datas)
		{
			// Only null is rejected here, so unlike List and Edit, an empty id array still raises
			// DeleteEvent.
			if (datas == null)
			{
				return 0;
			}
			return DeleteEvent == null ? 0 : DeleteEvent(auth, datas);
		}

		public static int DeleteEdit(Auth auth, params long[] datas)
		{
			// Uses the same guard as Delete but raises DeleteEditEvent instead.
			if (datas == null)
			{
				return 0;
			}
			return DeleteEditEvent == null ? 0 : DeleteEditEvent(auth, datas);
		}
	}
}
