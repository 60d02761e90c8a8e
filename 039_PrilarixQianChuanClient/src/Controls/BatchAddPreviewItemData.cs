/*
 * Shared state for a batch-add preview sits in static members: rule and marketing modules, plan,
 * audience, idea and category lookups, and a publish info list. Each static collection is created
 * once and is shared by every user of the class. Each public method raises its matching event with
 * the arguments unchanged, and does nothing when no handler is attached. The instance events fire
 * only for handlers attached to that same instance. CloseEvent is the one static event.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.QianChuan.Client.Controls
{
	public class BatchAddPreviewItemData
	{
		/// <summary>
		/// This is null until some code assigns it. Handlers attached to one instance are not
		/// raised by calls made on another instance.
		/// </summary>
		public static BatchAddPreviewItemData BatchAddPreviewItem { get; set; }

		public static ModuleBatchMarketing ModuleBatchMarketing = new ModuleBatchMarketing();

		public static ModuleBatchAddRule ModuleBatchAddRule = new ModuleBatchAddRule();

		public static Dictionary<string, BatchAddPlanData> PlanData = new Dictionary<string, BatchAddPlanData>();

		public static List<BatchAddAudienceData> AudienceData = new List<BatchAddAudienceData>();

		/// <summary>
		/// Audience lists are grouped under a long key. The map starts empty and is shared
		/// process-wide.
		/// </summary>
		public static Dictionary<long, List<BatchAddAudienceData>> AudienceByAccountIdDataItems = new Dictionary<long, List<BatchAddAudienceData>>();

		public static Dictionary<string, List<BatchAddIdeaItem>> IdeaData = new Dictionary<string, List<BatchAddIdeaItem>>();

		public static Dictionary<string, BatchAddCategoryLable> CategoryData = new Dictionary<string, BatchAddCategoryLable>();

		public event Action PlanItemNameChangedEvent;

		public event Action<long, string, string, EDistributionLevel> EditPreviewItemChangedEvent;

		public event Action<string> AudienceItemNameChangedEvent;

		public event Action<ModuleBatchMarketing> BatchAddTargetChangedEvent;

		public event Action<ModuleBatchMarketing, string> BatchEditTargetChangedEvent;

		public event Action<long, string> BatchShowTargetChangedEvent;

		public event Action<BatchAddAudienceData> EditTargetDataChangedEvent;

		public event Action<BatchAddTemp> BatchAddTargetNameChangedEvent;

		public event Action<Dictionary<long, List<string>>> AudienceNameChangedEvent;

		public event Action CategoryChangedEvent;

		public event Action ShowIdeaGroupImagesEvent;

		public event Action ShowDistributionModeCountEvent;

		public static List<BatchAddPublishInfo> BatchAddPublishInfos = new List<BatchAddPublishInfo>();

		/// <summary>
		/// Because the event is static, the class keeps a reference to every subscribed handler
		/// until that handler is removed.
		/// </summary>
		public static event Action CloseEvent;

		public static void CloseChanged()
		{
			BatchAddPreviewItemData.CloseEvent?.Invoke();
		}

		public void PlanItemNameChanged()
		{
			this.PlanItemNameChangedEvent?.Invoke();
		}

		/// <summary>
		/// The four arguments reach handlers in this same order: the long, the old name, the new
		/// data, then the distribution level.
		/// </summary>
		public void EditPreviewItemChanged(long accId, string oldName, string Data, EDistributionLevel eDistributionLevel)
		{
			this.EditPreviewItemChangedEvent?.Invoke(accId, oldName, Data, eDistributionLevel);
		}

		public void AudienceItemNameChanged(string data)
		{
			this.AudienceItemNameChangedEvent?.Invoke(data);
		}

		public void TargetItemNameChanged(ModuleBatchMarketing obj)
		{
			this.BatchAddTargetChangedEvent?.Invoke(obj);
		}

		public void EditTargetItemChanged(ModuleBatchMarketing obj, string audienceType)
		{
			this.BatchEditTargetChangedEvent?.Invoke(obj, audienceType);
		}

		public void ShowTargetItemChanged(long accid, string audiencename)
		{
			this.BatchShowTargetChangedEvent?.Invoke(accid, audiencename);
		}

		public void EditTargetDataChanged(BatchAddAudienceData audience)
		{
			this.EditTargetDataChangedEvent?.Invoke(audience);
		}

		public void TargetAddItemNameChanged(BatchAddTemp obj)
		{
			this.BatchAddTargetNameChangedEvent?.Invoke(obj);
		}

		public void AudienceNameListChanged(Dictionary<long, List<string>> obj)
		{
			this.AudienceNameChangedEvent?.Invoke(obj);
		}

		public void CategoryChanged()
		{
			this.CategoryChangedEvent?.Invoke();
		}

		public void ShowIdeaGroupImages()
		{
			this.ShowIdeaGroupImagesEvent?.Invoke();
		}

		public void ShowDistributionModeCount()
		{
			this.ShowDistributionModeCountEvent?.Invoke();
		}

		/// <summary>
		/// Handlers receive only the long passed in. The method does not remove anything from the
		/// static collections itself.
		/// </summary>
		public event Action<long> AudiencesDeleteEvent;

		public void AudiencesDelete(long obj)
		{
			this.AudiencesDeleteEvent?.Invoke(obj);
		}
	}
}
