/*
 * Reads one ad group's bid, bid type, OCPC settings and audience targeting from the account's
 * database and maps the raw column values onto model objects. The Convert methods select a row
 * through BGroup.Select with one of the two static column lists, then pass the first
 * DataReaderItem to a private mapper. The mappers turn JSON-text columns into arrays or objects
 * through small helpers that fall back to a per-field default when a column is null or DBNull. The
 * two Convert methods and their mappers log any exception and return null, so callers get null
 * both for a missing row and for a failure; GetBid and GetBidType catch nothing and let exceptions
 * reach the caller.
 */
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls.Group
{
	public class AudienceTypeHelper
	{
		/// <summary>
		/// Single element of the fallback array given to several audience fields when their column
		/// is empty, so an empty ArticleType column becomes { "0" } instead of null.
		/// </summary>
		private const string DefaultItem = "0";

		/// <summary>
		/// Columns selected by ConvertAudienceType. AtpFeedId comes first and is read by
		/// ToAudienceContent to decide whether the rest are mapped at all. Keep this list in step
		/// with the fields read in ToAudienceContent.
		/// </summary>
		private static SqlColumn[] AudienceColumns = new SqlColumn[]
		{
			(SqlColumn)BaiduFeed.GroupTargeting.AtpFeedId,
			(SqlColumn)BaiduFeed.MaterialAudience.Age,
			(SqlColumn)BaiduFeed.MaterialAudience.Sex,
			(SqlColumn)BaiduFeed.MaterialAudience.Education,
			(SqlColumn)BaiduFeed.MaterialAudience.Region,
			(SqlColumn)BaiduFeed.MaterialAudience.IntentTag,
			(SqlColumn)BaiduFeed.MaterialAudience.IntentIntension,
			(SqlColumn)BaiduFeed.MaterialAudience.Keywords,
			(SqlColumn)BaiduFeed.MaterialAudience.KeywordsExtend,
			(SqlColumn)BaiduFeed.MaterialAudience.ArticleType,
			(SqlColumn)BaiduFeed.MaterialAudience.Place,
			(SqlColumn)BaiduFeed.MaterialAudience.BizArea,
			(SqlColumn)BaiduFeed.MaterialAudience.CustomArea,
			(SqlColumn)BaiduFeed.MaterialAudience.Useractiontype,
			(SqlColumn)BaiduFeed.MaterialAudience.Device,
			(SqlColumn)BaiduFeed.MaterialAudience.Net,
			(SqlColumn)BaiduFeed.MaterialAudience.App,
			(SqlColumn)BaiduFeed.MaterialAudience.Crowd,
			(SqlColumn)BaiduFeed.MaterialAudience.ExcludeCrowd,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaBindType,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaCategoriesBindType,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaCategories,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaidsBindType,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaPackage,
			(SqlColumn)BaiduFeed.MaterialAudience.Mediaids,
			(SqlColumn)BaiduFeed.MaterialAudience.NewInterests,
			(SqlColumn)BaiduFeed.MaterialAudience.AndroidVersion,
			(SqlColumn)BaiduFeed.MaterialAudience.IosVersion,
			(SqlColumn)BaiduFeed.MaterialAudience.LifeStage,
			(SqlColumn)BaiduFeed.MaterialAudience.CustomMediaPackage,
			(SqlColumn)BaiduFeed.MaterialAudience.CustomAge,
			(SqlColumn)BaiduFeed.MaterialAudience.AutoExpansion,
			(SqlColumn)BaiduFeed.MaterialAudience.DeeplinkOnly,
			(SqlColumn)BaiduFeed.MaterialAudience.ExcludeTrans,
			(SqlColumn)BaiduFeed.MaterialAudience.ExcludeTransFilterTime,
			(SqlColumn)BaiduFeed.MaterialAudience.AndroidBrands,
			(SqlColumn)BaiduFeed.MaterialAudience.MobilePhonePrice
		};

		/// <summary>
		/// Columns selected by ConvertOcpcType for ToGroupEdit: the GroupOcpcSetting fields, the
		/// same MaterialAudience fields as AudienceColumns, and Group.Bid. AtpFeedId is not
		/// included because ToGroupEdit never reads it.
		/// </summary>
		private static SqlColumn[] OcpcColumns = new SqlColumn[]
		{
			(SqlColumn)BaiduFeed.GroupOcpcSetting.OcpcLevel,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.OcpcBid,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.AppTransId,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.TransType,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.TransFrom,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.DeepOcpcBid,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.DeepTransType,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.IsSkipStageOne,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.LpUrl,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.OptimizeDeepTrans,
			(SqlColumn)BaiduFeed.GroupOcpcSetting.PayMode,
			(SqlColumn)BaiduFeed.MaterialAudience.Age,
			(SqlColumn)BaiduFeed.MaterialAudience.Sex,
			(SqlColumn)BaiduFeed.MaterialAudience.Education,
			(SqlColumn)BaiduFeed.MaterialAudience.Region,
			(SqlColumn)BaiduFeed.MaterialAudience.IntentTag,
			(SqlColumn)BaiduFeed.MaterialAudience.IntentIntension,
			(SqlColumn)BaiduFeed.MaterialAudience.Keywords,
			(SqlColumn)BaiduFeed.MaterialAudience.KeywordsExtend,
			(SqlColumn)BaiduFeed.MaterialAudience.ArticleType,
			(SqlColumn)BaiduFeed.MaterialAudience.Place,
			(SqlColumn)BaiduFeed.MaterialAudience.BizArea,
			(SqlColumn)BaiduFeed.MaterialAudience.CustomArea,
			(SqlColumn)BaiduFeed.MaterialAudience.Useractiontype,
			(SqlColumn)BaiduFeed.MaterialAudience.Device,
			(SqlColumn)BaiduFeed.MaterialAudience.Net,
			(SqlColumn)BaiduFeed.MaterialAudience.App,
			(SqlColumn)BaiduFeed.MaterialAudience.Crowd,
			(SqlColumn)BaiduFeed.MaterialAudience.ExcludeCrowd,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaBindType,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaCategoriesBindType,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaCategories,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaidsBindType,
			(SqlColumn)BaiduFeed.MaterialAudience.MediaPackage,
			(SqlColumn)BaiduFeed.MaterialAudience.Mediaids,
			(SqlColumn)BaiduFeed.MaterialAudience.NewInterests,
			(SqlColumn)BaiduFeed.MaterialAudience.AndroidVersion,
			(SqlColumn)BaiduFeed.MaterialAudience.IosVersion,
			(SqlColumn)BaiduFeed.MaterialAudience.LifeStage,
			(SqlColumn)BaiduFeed.MaterialAudience.CustomMediaPackage,
			(SqlColumn)BaiduFeed.MaterialAudience.CustomAge,
			(SqlColumn)BaiduFeed.MaterialAudience.AutoExpansion,
			(SqlColumn)BaiduFeed.MaterialAudience.DeeplinkOnly,
			(SqlColumn)BaiduFeed.MaterialAudience.ExcludeTrans,
			(SqlColumn)BaiduFeed.MaterialAudience.ExcludeTransFilterTime,
			(SqlColumn)BaiduFeed.Group.Bid,
			(SqlColumn)BaiduFeed.MaterialAudience.AndroidBrands,
			(SqlColumn)BaiduFeed.MaterialAudience.MobilePhonePrice
		};

		/// <summary>
		/// Builds its own query instead of going through BGroup.Select. It selects only Group.Bid
		/// where GroupId equals aItemId and reads the single scalar. It returns 0.0 when the query
		/// yields null and otherwise converts the raw object, again falling back to 0.0. A row that
		/// exists with an unconvertible bid therefore looks the same as no row.
		/// </summary>
		public static double GetBid(long aAccId, long aItemId)
		{
			Command command = BaiduFeed.Group.Select(new SqlColumn[] { (SqlColumn)BaiduFeed.Group.Bid });
			command.WhereBuilder = (WhereBuilder)(BaiduFeed.Group.GroupId == (Value)aItemId);
			// The account id is used only to choose the database index, and the filter is on the
			// group id alone, so the group must live in that account's database.
			object obj = command.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccId));
			if (obj == null)
			{
				return 0.0;
			}
			return MyConvert.ToDouble(obj, 0.0);
		}

		/// <summary>
		/// Selects the OCPC column set for one group and maps it with ToGroupEdit. It returns null
		/// when the first item carries no Data, and also when the select or the mapping throws,
		/// after logging.
		/// </summary>
		public static GroupEdit ConvertOcpcType(int aPlat, long aAccId, long aItemId)
		{
			try
			{
				DataReaderItem dataReaderItem = BGroup.Select(aPlat, aAccId, aItemId, OcpcColumns).FirstOrDefault();
				// An empty result is detected through the item's Data being null, not through the
				// item itself.
				if (dataReaderItem.Data == null)
				{
					return null;
				}
				return ToGroupEdit(dataReaderItem);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("ConvertOcpcType error", ex);
				return null;
			}
		}

		/// <summary>
		/// Reads only the Bidtype column. The value is unboxed straight to int?, so the column must
		/// come back as a boxed int or null. Nothing is caught here, unlike the Convert methods.
		/// </summary>
		public static int? GetBidType(int platId, long accountId, long groupId)
		{
			DataReaderItem dataReaderItem = BGroup.Select(platId, accountId, groupId, new SqlColumn[] { (SqlColumn)BaiduFeed.Group.Bidtype }).FirstOrDefault();
			if (dataReaderItem.Data == null)
			{
				return null;
			}
			return (int?)dataReaderItem[BaiduFeed.Group.Bidtype];
		}

		/// <summary>
		/// Fills a GroupEdit in three parts: the OCPC fields are unboxed directly from the row, the
		/// audience fields go through the JSON and int helpers with per-field defaults, and Bid is
		/// parsed from text. Any cast or deserialization failure is logged and the whole result
		/// becomes null; no partially filled object is returned.
		/// </summary>
		private static GroupEdit ToGroupEdit(DataReaderItem dataReaderItem)
		{
			try
			{
				GroupEdit result = new GroupEdit();
				OCPCType ocpc = new OCPCType();
				ocpc.OcpcLevel = (int?)dataReaderItem[BaiduFeed.GroupOcpcSetting.OcpcLevel];
				ocpc.OcpcBid = (double?)dataReaderItem[BaiduFeed.GroupOcpcSetting.OcpcBid];
				ocpc.AppTransId = (long?)dataReaderItem[BaiduFeed.GroupOcpcSetting.AppTransId];
				ocpc.TransType = (int?)dataReaderItem[BaiduFeed.GroupOcpcSetting.TransType];
				ocpc.TransFrom = (int?)dataReaderItem[BaiduFeed.GroupOcpcSetting.TransFrom];
				ocpc.DeepOcpcBid = (double?)dataReaderItem[BaiduFeed.GroupOcpcSetting.DeepOcpcBid];
				ocpc.DeepTransType = (int?)dataReaderItem[BaiduFeed.GroupOcpcSetting.DeepTransType];
				// IsSkipStageOne and OptimizeDeepTrans are unboxed as non-nullable int and
				// compared with 1, so 0, 2 or any value other than 1 gives false. A null in either
				// column makes the unbox throw, and the method then returns null.
				ocpc.IsSkipStageOne = (int)dataReaderItem[BaiduFeed.GroupOcpcSetting.IsSkipStageOne] == 1;
				ocpc.LpUrl = (string)dataReaderItem[BaiduFeed.GroupOcpcSetting.LpUrl];
				ocpc.OptimizeDeepTrans = (int)dataReaderItem[BaiduFeed.GroupOcpcSetting.OptimizeDeepTrans] == 1;
				ocpc.PayMode = (int?)dataReaderItem[BaiduFeed.GroupOcpcSetting.PayMode];
				result.Ocpc = ocpc;
				AudienceType audience = new AudienceType();
				// The defaults differ by field and are kept as they are. Age, Sex and Education
				// stay null when empty, Keywords becomes an empty array, and ArticleType, Place
				// and BizArea become { DefaultItem }.
				audience.Age = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Age], null);
				audience.Sex = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.Sex], null);
				audience.Education = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Education], null);
				audience.Region = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Region], null);
				audience.IntentTag = DeserializeArray<IntentTag>(dataReaderItem[BaiduFeed.MaterialAudience.IntentTag]);
				audience.IntentIntension = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.IntentIntension], null);
				audience.Keywords = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Keywords], new string[0]);
				audience.KeywordsExtend = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.KeywordsExtend], null);
				audience.ArticleType = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.ArticleType], new string[] { DefaultItem });
				audience.Place = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Place], new string[] { DefaultItem });
				audience.BizArea = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.BizArea], new string[] { DefaultItem });
				audience.CustomArea = DeserializeArray<CustomArea>(dataReaderItem[BaiduFeed.MaterialAudience.CustomArea]);
				audience.Useractiontype = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Useractiontype], null);
				audience.Device = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Device], null);
				// Net and the three bind-type fields default to 0 rather than null when their
				// column is empty.
				audience.Net = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.Net], 0);
				// App is cast to string and deserialized as one object rather than an array, and
				// it skips the HasValue check the helper-based fields get.
				audience.App = MyJson.Deserialize<QuaveNor.Baidu.Feed.Model.App>((string)dataReaderItem[BaiduFeed.MaterialAudience.App]);
				audience.Crowd = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Crowd], new string[0]);
				audience.ExcludeCrowd = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.ExcludeCrowd], new string[0]);
				audience.MediaBindType = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.MediaBindType], 0);
				audience.MediaCategoriesBindType = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.MediaCategoriesBindType], 0);
				audience.MediaCategories = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.MediaCategories], new string[0]);
				audience.MediaidsBindType = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.MediaidsBindType], 0);
				audience.MediaPackage = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.MediaPackage], new string[] { DefaultItem });
				audience.Mediaids = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Mediaids], new string[0]);
				audience.NewInterests = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.NewInterests], new string[] { DefaultItem });
				audience.AndroidVersion = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.AndroidVersion], new string[] { DefaultItem });
				audience.IosVersion = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.IosVersion], new string[] { DefaultItem });
				audience.LifeStage = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.LifeStage], new string[] { DefaultItem });
				audience.CustomMediaPackage = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.CustomMediaPackage], null);
				// CustomAge is copied as the raw column text here, whereas ToAudienceContent joins
				// it. A stored "[18,25]" stays "[18,25]" in this method but becomes "18,25" there.
				audience.CustomAge = (string)dataReaderItem[BaiduFeed.MaterialAudience.CustomAge];
				audience.AutoExpansion = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.AutoExpansion], null);
				audience.DeeplinkOnly = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.DeeplinkOnly], null);
				// AndroidBrands and MobilePhonePrice default to null here but to { DefaultItem }
				// in ToAudienceContent.
				audience.AndroidBrands = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.AndroidBrands], null);
				audience.MobilePhonePrice = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.MobilePhonePrice], null);
				audience.ExcludeTrans = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.ExcludeTrans], null);
				audience.ExcludeTransFilterTime = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.ExcludeTransFilterTime], null);
				result.Audience = audience;
				// Bid is cast to string before conversion, so the column must come back as text.
				// Unparsable text yields 0.0.
				result.Bid = MyConvert.ToDouble((string)dataReaderItem[BaiduFeed.Group.Bid], 0.0);
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("ToGroupEdit error", ex);
				return null;
			}
		}

		/// <summary>
		/// Audience-only counterpart of ConvertOcpcType. It selects AudienceColumns and maps the
		/// row with ToAudienceContent, with the same null result for a missing row or a logged
		/// exception.
		/// </summary>
		public static AudienceContent ConvertAudienceType(int aPlat, long aAccId, long aItemId)
		{
			try
			{
				DataReaderItem dataReaderItem = BGroup.Select(aPlat, aAccId, aItemId, AudienceColumns).FirstOrDefault();
				if (dataReaderItem.Data == null)
				{
					return null;
				}
				return ToAudienceContent(dataReaderItem);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("ConvertAudienceType error", ex);
				return null;
			}
		}

		/// <summary>
		/// Returns an AudienceContent whose AudienceId comes from AtpFeedId. Only when that id is 0
		/// are the inline MaterialAudience columns mapped. Any other id gives a fresh AudienceType
		/// with every property at its type default.
		/// </summary>
		private static AudienceContent ToAudienceContent(DataReaderItem dataReaderItem)
		{
			try
			{
				AudienceContent result = new AudienceContent();
				// A non-nullable unbox, so a null AtpFeedId throws and the caught exception turns
				// the result into null.
				result.AudienceId = (long)dataReaderItem[BaiduFeed.GroupTargeting.AtpFeedId];
				result.Audience = new AudienceType();
				// An id of 0 selects the inline audience taken from the MaterialAudience columns.
				// For example, AtpFeedId 0 fills Age, Region and the other fields, while AtpFeedId
				// 123 leaves them all unset.
				if (result.AudienceId == 0)
				{
					result.Audience.Age = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Age], null);
					result.Audience.Sex = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.Sex], null);
					result.Audience.Education = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Education], null);
					result.Audience.Region = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Region], null);
					result.Audience.IntentTag = DeserializeArray<IntentTag>(dataReaderItem[BaiduFeed.MaterialAudience.IntentTag]);
					result.Audience.IntentIntension = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.IntentIntension], null);
					result.Audience.Keywords = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Keywords], new string[0]);
					result.Audience.KeywordsExtend = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.KeywordsExtend], null);
					result.Audience.ArticleType = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.ArticleType], new string[] { DefaultItem });
					result.Audience.Place = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Place], new string[] { DefaultItem });
					result.Audience.BizArea = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.BizArea], new string[] { DefaultItem });
					result.Audience.CustomArea = DeserializeArray<CustomArea>(dataReaderItem[BaiduFeed.MaterialAudience.CustomArea]);
					result.Audience.Useractiontype = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Useractiontype], null);
					result.Audience.Device = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Device], null);
					result.Audience.Net = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.Net], 0);
					// The field mapping matches ToGroupEdit's, apart from CustomAge, AndroidBrands
					// and MobilePhonePrice below. ExcludeTrans and ExcludeTransFilterTime are
					// simply set earlier in the sequence.
					result.Audience.ExcludeTrans = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.ExcludeTrans], null);
					result.Audience.ExcludeTransFilterTime = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.ExcludeTransFilterTime], null);
					result.Audience.App = MyJson.Deserialize<QuaveNor.Baidu.Feed.Model.App>((string)dataReaderItem[BaiduFeed.MaterialAudience.App]);
					result.Audience.Crowd = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Crowd], new string[0]);
					result.Audience.ExcludeCrowd = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.ExcludeCrowd], new string[0]);
					result.Audience.MediaBindType = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.MediaBindType], 0);
					result.Audience.MediaCategoriesBindType = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.MediaCategoriesBindType], 0);
					result.Audience.MediaCategories = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.MediaCategories], new string[0]);
					result.Audience.MediaidsBindType = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.MediaidsBindType], 0);
					result.Audience.MediaPackage = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.MediaPackage], new string[] { DefaultItem });
					result.Audience.Mediaids = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.Mediaids], new string[0]);
					result.Audience.NewInterests = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.NewInterests], new string[] { DefaultItem });
					result.Audience.AndroidVersion = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.AndroidVersion], new string[] { DefaultItem });
					result.Audience.IosVersion = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.IosVersion], new string[] { DefaultItem });
					result.Audience.LifeStage = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.LifeStage], new string[] { DefaultItem });
					result.Audience.CustomMediaPackage = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.CustomMediaPackage], null);
					// CustomAge is stored as a JSON int list and handed out as comma-separated
					// text.
					result.Audience.CustomAge = JoinIntList(dataReaderItem[BaiduFeed.MaterialAudience.CustomAge]);
					result.Audience.AutoExpansion = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.AutoExpansion], null);
					result.Audience.DeeplinkOnly = ToNullableInt(dataReaderItem[BaiduFeed.MaterialAudience.DeeplinkOnly], null);
					// Unlike ToGroupEdit, these two fall back to { DefaultItem } rather than null
					// when their column is empty.
					result.Audience.AndroidBrands = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.AndroidBrands], new string[] { DefaultItem });
					result.Audience.MobilePhonePrice = ToStringArray(dataReaderItem[BaiduFeed.MaterialAudience.MobilePhonePrice], new string[] { DefaultItem });
				}
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("ToAudienceContent error", ex);
				return null;
			}
		}

		/// <summary>
		/// Treats both a CLR null and DBNull as no value. Every helper below relies on this to
		/// choose between parsing and returning its default.
		/// </summary>
		private static bool HasValue(object value)
		{
			return value != null && !DBNull.Value.Equals(value);
		}

		/// <summary>
		/// The default is used only when the value is missing. A value that is present is parsed
		/// from its text with a fallback of 0, so "7" gives 7 but "abc" gives 0, not defaultValue.
		/// A DBNull with a default of null gives null.
		/// </summary>
		private static int? ToNullableInt(object value, int? defaultValue = null)
		{
			if (HasValue(value))
			{
				return MyConvert.ToInt(value.ToString(), 0);
			}
			return defaultValue;
		}

		/// <summary>
		/// Deserializes a JSON int list and joins it with commas. For example, "[18,25,40]" builds
		/// "18,25,40," in the loop, and the Substring drops the trailing comma to give "18,25,40".
		/// A missing value, a null list or an empty list returns null. That early return also keeps
		/// the Substring from running on an empty string, where a length of -1 would throw.
		/// </summary>
		private static string JoinIntList(object value)
		{
			if (!HasValue(value))
			{
				return null;
			}
			List<int> list = MyJson.Deserialize<List<int>>(value.ToString());
			if (list == null || list.Count == 0)
			{
				return null;
			}
			string text = "";
			foreach (int item in list)
			{
				text += item.ToString();
				text += ",";
			}
			// Removes the single trailing comma added after the last item.
			text = text.Substring(0, text.Length - 1);
			return text;
		}

		/// <summary>
		/// Passes the raw object, not its ToString, to MyJson.Deserialize. The default is returned
		/// only when the column is null or DBNull, so a stored "[]" gives an empty array rather
		/// than defaultValue. The callers build a new default array on each call, so a returned
		/// default is not shared between results.
		/// </summary>
		private static string[] ToStringArray(object value, string[] defaultValue = null)
		{
			if (HasValue(value))
			{
				return MyJson.Deserialize<string[]>(value);
			}
			return defaultValue;
		}

		/// <summary>
		/// Generic version for element types other than string, such as IntentTag and CustomArea.
		/// It has no caller-supplied default: a missing value always gives null.
		/// </summary>
		private static T[] DeserializeArray<T>(object value)
		{
			if (HasValue(value))
			{
				return MyJson.Deserialize<T[]>(value);
			}
			return null;
		}
	}
}
