/*
 * Defines plain serializable data classes nested in Campaign, holding values only, with no methods
 * or checks. RecommendDeliveryType holds RecommendType entries, and each of those holds ItemType
 * entries.
 */
using System;

namespace QuaveNor.BelnoDex
{
	public partial class Campaign
	{
		[Serializable]
		public class AudienceType
		{
			/// <summary>
			/// Both properties are nullable, so an unset value stays null and is kept apart from
			/// zero.
			/// </summary>
			public long? audience { get; set; }
			public int? mode { get; set; }
		}

		[Serializable]
		public class IdIndex
		{
			public long id { get; set; }
			public int index { get; set; }
		}

		[Serializable]
		public class Word
		{
			public int source { get; set; }
			public string word { get; set; }
		}

		[Serializable]
		public class TUrl
		{
			public int source { get; set; }
			public string url { get; set; }
		}

		[Serializable]
		public class RecommendDeliveryType
		{
			public long convertChainId { get; set; }
			/// <summary>
			/// No array here or in RecommendType is initialized, so either level can be null until
			/// assigned.
			/// </summary>
			public RecommendType[] recommendList { get; set; }
		}

		[Serializable]
		public class RecommendType
		{
			public ItemType[] items { get; set; }
			public string desc { get; set; }
		}

		[Serializable]
		public class ItemType
		{
			public int convertType { get; set; }
			public string convertTypeName { get; set; }
			public int optTarget { get; set; }
			public int deliveryType { get; set; }
			public string deliveryTypeName { get; set; }
			public int roi { get; set; }
			public int ratio { get; set; }
		}
	}
}
