/*
 * Wraps a 360 group record from the GroupService API so it can be read through the shared group
 * interface and turned into the GroupInfo model, and turns edit requests back into the API's batch
 * add and update records. Reads pass through to the wrapped value, with comma-separated
 * negative-word strings split into arrays and the status string turned into a pause flag. Members
 * with no matching field on the 360 record throw NotSupportedException. The static converters
 * build one API record per GroupEdit, in the same order.
 */
using System;
using System.Collections.Generic;
using QuaveNor.QH360.Api;
using System.Web.Script.Serialization;
using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Interface;
using QuaveNor.Model;

namespace QuaveNor.QH360.Adapter
{
	public class AdapterGroup : BasicAdapterQH360<GroupService.groupInfo>, Interface.IGroupInfo, pDi89mjCLOnFV97TAqq.MhLvrJj7ZPGXbpswgiw<GroupInfo>
	{
		public AdapterGroup(GroupService.groupInfo value) : base(value)
        {

		}





		#region Property

		public long? GroupId => Value.id;
		public long? PlanId => Value.campaignId;
		public string GroupName => Value.name;
		public double? MaxPrice => Value.price;

		/// <summary>
		/// A null or empty string gives null, not an empty array; "a,b" becomes ["a","b"], and
		/// because empty entries are kept, "a,,b" gives three items.
		/// </summary>
		public string[] NegativeWords => Value.negativeWords == null || Value.negativeWords.Length <= 0 ? null : Value.negativeWords.Split(',');

		public string[] ExactNegativeWords => Value.exactNegativeWords == null || Value.exactNegativeWords.Length <= 0 ? null : Value.exactNegativeWords.Split(',');

		/// <summary>
		/// Only the exact string "start" means running, so any other non-null status such as
		/// "pause" gives true, and a null status gives null.
		/// </summary>
		public bool? Pause => Value.status != null ? Value.status != "start" : default(bool?);
		public DateTime? AddTime => MyConvert.ToDateTime(Value.addTime);

		#endregion

		#region Same

		/// <summary>
		/// The interface requires these members but the 360 record has no data for them, so reading
		/// any of them throws instead of returning a value.
		/// </summary>
		public double? AccuPriceFactor => throw new NotSupportedException();

		public int? AdPlatformOS => throw new NotSupportedException();

		public int? MatchPriceStatus => throw new NotSupportedException();

		public OptType Opt => throw new NotSupportedException();

		public double? PcPriceRatio => throw new NotSupportedException();

		public double? PriceRatio => throw new NotSupportedException();

		public int? Status => throw new NotSupportedException();

		public string UpdateTime => throw new NotSupportedException();

		public double? WidePriceFactor => throw new NotSupportedException();

		public double? WordPriceFactor => throw new NotSupportedException();

		#endregion

		#region Same - 360-29

		public double? AbroadRotio => throw new NotSupportedException();
		public double? ExactRotio => throw new NotSupportedException();
		public double? PhraseRotio => throw new NotSupportedException();
		#endregion





		/// <summary>
		/// PlatId is fixed at 1 for every model built here; the negative-word arrays are split
		/// afresh on each property read.
		/// </summary>
		public GroupInfo ToModel()
        {
			return new GroupInfo()
			{
				PlatId = 1,
				GroupId = GroupId,
				PlanId = PlanId,
				GroupName = GroupName,
				MaxPrice = MaxPrice,
				NegativeWords = NegativeWords,
				ExactNegativeWords = ExactNegativeWords,
				Pause = Pause,
				AddTime= AddTime
			};
        }

		#region Static
		/// <summary>
		/// A null PlanId or MaxPrice becomes 0. The negative-word object is sent when either list
		/// is present, with the exact and phrase lists copied separately. Pause false maps to
		/// "start", true to "pause", and null leaves status unset.
		/// </summary>
		internal static QH360.Api.GroupService.groupBatchAddInfo[] ToBatchAddInfos(Model.GroupEdit[] a)
		{
			var b = new QH360.Api.GroupService.groupBatchAddInfo[a.Length];
			for (var i = 0; i < a.Length; i++)
			{

				b[i] = new Api.GroupService.groupBatchAddInfo()
				{
					campaignId = a[i].PlanId ?? 0,
					name = a[i].GroupName,
					negativeWords = (a[i].ExactNegativeWords == null && a[i].NegativeWords == null) ? null :
					new Api.APICommon.negativeWordsItem()
					{
						exact = a[i].ExactNegativeWords == null ? null : new List<string>(a[i].ExactNegativeWords),
						phrase = a[i].NegativeWords == null ? null : new List<string>(a[i].NegativeWords),
					},
					price = a[i].MaxPrice ?? 0,
					status = a[i].Pause == null ? null : (a[i].Pause == false ? "start" : "pause"),
				};
			}
			return b;
		}


		/// <summary>
		/// Unlike the add mapping, the group is addressed by GroupId (null becomes 0), the
		/// negative-word object is serialized to a JSON string with MyJson, and a null MaxPrice
		/// stays null instead of becoming 0.
		/// </summary>
		internal static QH360.Api.GroupService.groupBatchUpdateInfo[] ToBatchUpdateInfos(Model.GroupEdit[] a)
		{
			var b = new QH360.Api.GroupService.groupBatchUpdateInfo[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				b[i] = new Api.GroupService.groupBatchUpdateInfo()
				{
					id = a[i].GroupId ?? 0,
					name = a[i].GroupName,
					negativeWords = (a[i].ExactNegativeWords == null && a[i].NegativeWords == null) ? null :
					MyJson.SerializeObject(new Api.APICommon.negativeWordsItem()
					{
						exact = a[i].ExactNegativeWords == null ? null : new List<string>(a[i].ExactNegativeWords),
						phrase = a[i].NegativeWords == null ? null : new List<string>(a[i].NegativeWords),
                    }, ""),

					price = a[i].MaxPrice,
					status = a[i].Pause == null ? null : (a[i].Pause == false ? "start" : "pause"),
				};
			}
			return b;
		}

		#endregion
	}
}
