/*
 * Copies a feed's stored words and keywords to the TouTiao service. UpdatePrivativeWord reads the
 * phrase and precise word lists kept as JSON for a group or plan. It sends them as a campaign
 * update when isPlan is true and as an ad update otherwise, with planId as the campaign or ad id.
 * KeyWordAdd turns each stored keyword row into a KeyWords entry and submits them all in one
 * KeyWordEdit.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Bll;
using Tools = QuaveNor.Toutiao.Tools;

namespace Prilarix.TouTiao.Client
{
	internal partial class Feed
	{
		// The log the client's screens write to through Feed.Logger: the TouTiao client log.
		internal static log4net.ILog Logger => Prilarix.TouTiao.Log.Logger;

		public static void UpdatePrivativeWord(long feedId, long? groupId, long accountId, long? planId, bool isPlan)
		{
			List<string> list = new List<string>();
			List<string> list2 = new List<string>();
			if (isPlan)
			{
				// A planId of 0 returns even when groupId is set, and both ids must be non-null to
				// pass.
				if (!groupId.HasValue || !planId.HasValue || planId == 0L)
				{
					return;
				}
				// Each row overwrites both lists, so when several rows come back only the last
				// row's words are sent.
				foreach (DataReaderItem item in BGroup.SelectWords(feedId, groupId.Value).Read())
				{
					list = MyJson.Deserialize((string)item[GroupPrivativeWord.PhraseWords], new List<string>());
					list2 = MyJson.Deserialize((string)item[GroupPrivativeWord.PreciseWords], new List<string>());
				}
				if (list != null || list.Count > 0 || list2.Count > 0)
				{
					Tools.UpdatePrivativeWordGroup(accountId, new PrivativeWordCampaignUpdate
					{
						AccountId = accountId,
						CampaignId = planId.Value,
						PhraseWords = list?.ToArray(),
						PreciseWords = list2?.ToArray()
					});
				}
				return;
			}
			// The ad path needs the same ids as the campaign path, and planId becomes the AdId
			// below.
			if (!groupId.HasValue || !planId.HasValue || planId == 0L)
			{
				return;
			}
			foreach (DataReaderItem item2 in BPlan.SelectWords(feedId, groupId.Value).Read())
			{
				// A row holding JSON null leaves an empty list here.
				list = MyJson.Deserialize((string)item2[PlanPrivativeWord.PhraseWords], new List<string>());
				list2 = MyJson.Deserialize((string)item2[PlanPrivativeWord.PreciseWords], new List<string>());
			}
			// Nothing is sent when both lists are empty, for example when no row was read.
			if (list.Count > 0 || list2.Count > 0)
			{
				Tools.UpdatePrivativeWordAd(accountId, new PrivativeWordAdUpdate
				{
					AccountId = accountId,
					AdId = planId.Value,
					PhraseWords = list?.ToArray(),
					PreciseWords = list2?.ToArray()
				});
			}
		}

		public static void KeyWordAdd(long feedId, long? groupId, long accountId, long? planId, long video_Shape)
		{
			KeyWordEdit keyWordEdit = new KeyWordEdit();
			List<KeyWords> list = new List<KeyWords>();
			keyWordEdit.AccountId = accountId;
			// planId and groupId are read with .Value, so a null for either throws
			// InvalidOperationException before any keyword row is read.
			keyWordEdit.PlanId = planId.Value;
			keyWordEdit.GroupId = video_Shape;
			foreach (DataReaderItem item in BKeyword.SelectKeywordList(feedId, groupId.Value).Read())
			{
				KeyWords item2 = new KeyWords
				{
					Bid = MyConvert.ToDouble((string)item[global::Prilarix.Data.V3.TouTiao.Keyword.Bid], 0d),
					BidType = (EKeywordBidType)MyConvert.ToInt((string)item[global::Prilarix.Data.V3.TouTiao.Keyword.BidType], 0),
					Word = item[global::Prilarix.Data.V3.TouTiao.Keyword.Word].ToString(),
					MatchType = (EMatchType)MyConvert.ToInt((string)item[global::Prilarix.Data.V3.TouTiao.Keyword.MatchType], 0)
				};
				list.Add(item2);
			}
			keyWordEdit.Keywords = list;
			// No request is made when the query returned no rows.
			if (keyWordEdit.Keywords.Count > 0)
			{
				// The edit is sent as a one-element batch for the given account.
				KeyWord.Add(accountId, new KeyWordEdit[1]
				{
					keyWordEdit
				});
			}
		}
	}
}
