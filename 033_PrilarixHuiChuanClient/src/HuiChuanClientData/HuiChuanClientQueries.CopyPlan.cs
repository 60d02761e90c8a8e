// ModuleCopyPlan's lookups in the source and target accounts: site, convert,
// package, audience, idea, keyword and logo readers. The name/id lookups hand on to UCAddPlan's readers;
// the idea/keyword/plan reads are written on the 021 HuiChuan tables (the columns the copy children read).
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia.Model;
using HC = Prilarix.Data.V3.HuiChuan;
using UCAddPlan = Prilarix.HuiChuan.Client.Control.UCAddPlan;

namespace HuiChuanClientData
{
	internal partial class HuiChuanClientQueries
	{
		// The target account's app with the source's app name (and its newest channel package).
		internal static Objective GetObjectiveByApp(long accountId, string appName, string packageName) => GetObjective(accountId, appName, packageName);

		internal static string ReadSitePageName(long accountId, long siteId) => UCAddPlan.GetSitePageName(accountId, siteId);

		internal static string ReadConvertMonitorName(long accountId, int convertType) => UCAddPlan.GetConvertMonitorName(accountId, convertType);

		internal static string ReadAdConvertName(long accountId, long adConvertId) => UCAddPlan.GetAdConvertName(accountId, adConvertId);

		internal static string ReadTargetingPackageName(long accountId, long packageId) => UCAddPlan.GetTargetingPackageName(accountId, packageId);

		internal static List<string> ReadAudienceNames(long accountId, List<long> audienceIds) => UCAddPlan.GetAudienceNames(accountId, audienceIds);

		internal static string ReadLogoName(long accountId, long logoId) => UCAddPlan.GetLogoName(accountId, logoId);

		internal static long ReadSitePageId(long accountId, string sitePageName) => UCAddPlan.GetSitePageId(accountId, sitePageName);

		internal static long ReadAdConvertId(long accountId, string convertName) => UCAddPlan.GetAdConvertId(accountId, convertName);

		internal static long ReadTargetingPackageId(long accountId, string packageName) => UCAddPlan.GetTargetingPackageId(accountId, packageName);

		// The convert track (monitor) of that name in the target account; 0 when none.
		internal static long ReadConvertMonitorId(long accountId, string convertName) => UCAddPlan.GetConvertMonitorId(accountId, convertName);

		internal static List<long> ReadAudienceIds(long accountId, List<string> audienceNames) => UCAddPlan.GetAudienceIds(accountId, audienceNames);

		internal static ImageFileInfo ReadLogoByMd5(long accountId, string md5) => UCAddPlan.GetLogoByMd5(accountId, md5);

		// The plan of that name in the target group (PlanList.PlanId and Plan.Type), or null.
		internal static DataReaderItem? ReadPlanByName(long accountId, long groupId, string planName)
		{
			Command command = HC.PlanList.Select(HC.PlanList.PlanId, HC.Plan.Type);
			command.InnerJoin(HC.PlanList, HC.Plan, new ColumnPair(HC.PlanList.PlanId, HC.Plan.PlanId));
			command.WhereBuilder = HC.PlanList.GroupId == groupId & HC.PlanList.PlanName == planName;
			DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
			if (reader == null || reader.Count <= 0)
			{
				return null;
			}
			foreach (DataReaderItem item in reader.Read())
			{
				return item;
			}
			return null;
		}

		// The plan's feed creatives (styles up to 64), as the copy children edit them.
		internal static List<IdeaEdit> ReadFeedIdeaEdits(long accountId, long groupId, long planId)
		{
			List<IdeaEdit> list = new List<IdeaEdit>();
			try
			{
				Command command = HC.IdeaList.Select(HC.IdeaList.IdeaId, HC.IdeaList.Title, HC.Idea.AttachCreative, HC.Idea.ClickMonitorUrl, HC.Idea.ExposureMonitorUrl,
					HC.Idea.Description, HC.Idea.SubTitle, HC.Idea.Pic1Img, HC.Idea.Pic2Img, HC.Idea.Pic3Img, HC.Idea.Source, HC.Idea.Industry, HC.Idea.Label,
					HC.Idea.LogoId, HC.Idea.Pause, HC.Idea.ShowMode, HC.Idea.Style, HC.Idea.VideoId, HC.Idea.Wildcards);
				command.InnerJoin(HC.IdeaList, HC.Idea, new ColumnPair(HC.IdeaList.IdeaId, HC.Idea.IdeaId));
				command.WhereBuilder = HC.IdeaList.PlanId == planId & HC.Idea.Style <= 64;
				DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				if (reader == null || reader.Count <= 0)
				{
					return list;
				}
				foreach (DataReaderItem item in reader.Read())
				{
					list.Add(new IdeaEdit
					{
						GroupId = groupId,
						PlanId = planId,
						IdeaId = MyConvert.ToLong((string)item[HC.IdeaList.IdeaId], 0),
						AttachCreative = Str(item[HC.Idea.AttachCreative]),
						ClickMonitorUrl = Str(item[HC.Idea.ClickMonitorUrl]),
						ExposureMonitorUrl = Str(item[HC.Idea.ExposureMonitorUrl]),
						Content = new IdeaContent
						{
							Title = Str(item[HC.IdeaList.Title]),
							HalfTitle = Str(item[HC.Idea.SubTitle]),
							Description = Str(item[HC.Idea.Description]),
							Pic1Img = Str(item[HC.Idea.Pic1Img]),
							Pic2Img = Str(item[HC.Idea.Pic2Img]),
							Pic3Img = Str(item[HC.Idea.Pic3Img]),
							Source = Str(item[HC.Idea.Source])
						},
						Index = 0,
						Industry = MyJson.Deserialize<int[]>(Str(item[HC.Idea.Industry])),
						Label = MyJson.Deserialize<string[]>(Str(item[HC.Idea.Label])),
						LogoId = MyConvert.ToNullableLong(item[HC.Idea.LogoId].Value),
						Paused = MyConvert.ToNullableInt(item[HC.Idea.Pause].Value) == 1,
						ShowMode = MyConvert.ToNullableInt(item[HC.Idea.ShowMode].Value),
						Style = MyConvert.ToNullableInt(item[HC.Idea.Style].Value).GetValueOrDefault(),
						VideoId = MyConvert.ToNullableLong(item[HC.Idea.VideoId].Value),
						Wildcards = Str(item[HC.Idea.Wildcards])
					});
				}
			}
			catch (System.Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8700), ex);
				list.Clear();
			}
			return list;
		}

		// The plan's search creatives (editor style 10000).
		internal static List<IdeaEdit> ReadSEMIdeaEdits(long accountId, long planId)
		{
			List<IdeaEdit> list = new List<IdeaEdit>();
			try
			{
				Command command = HC.IdeaList.Select(HC.IdeaList.IdeaId, HC.SEMIdeaEditor.ClickMonitorUrl, HC.SEMIdeaEditor.Pause, HC.SEMIdeaEditor.Style, HC.SEMIdeaEditor.ShowMode,
					HC.SEMIdeaEditor.Title, HC.SEMIdeaEditor.Showurl, HC.SEMIdeaEditor.Targeturl, HC.SEMIdeaEditor.Desctext);
				command.InnerJoin(HC.IdeaList, HC.SEMIdeaEditor, new ColumnPair(HC.IdeaList.IdeaId, HC.SEMIdeaEditor.IdeaId));
				command.WhereBuilder = HC.IdeaList.PlanId == planId & HC.SEMIdeaEditor.Style == 10000;
				DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				if (reader == null || reader.Count <= 0)
				{
					return list;
				}
				foreach (DataReaderItem item in reader.Read())
				{
					list.Add(new IdeaEdit
					{
						IdeaId = MyConvert.ToLong((string)item[HC.IdeaList.IdeaId], 0),
						ClickMonitorUrl = Str(item[HC.SEMIdeaEditor.ClickMonitorUrl]),
						Content = new IdeaContent
						{
							Title = Str(item[HC.SEMIdeaEditor.Title]),
							ShowUrl = Str(item[HC.SEMIdeaEditor.Showurl]),
							TargetUrl = Str(item[HC.SEMIdeaEditor.Targeturl]),
							Desctext = Str(item[HC.SEMIdeaEditor.Desctext])
						},
						Index = 0,
						Paused = MyConvert.ToNullableInt(item[HC.SEMIdeaEditor.Pause].Value) == 1,
						ShowMode = MyConvert.ToNullableInt(item[HC.SEMIdeaEditor.ShowMode].Value),
						Style = MyConvert.ToNullableInt(item[HC.SEMIdeaEditor.Style].Value).GetValueOrDefault()
					});
				}
			}
			catch (System.Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8700), ex);
				list.Clear();
			}
			return list;
		}

		// The plan's keywords (every group under it).
		internal static List<KeywordEdit> ReadKeywordEdits(long accountId, long planId)
		{
			List<KeywordEdit> list = new List<KeywordEdit>();
			try
			{
				Command command = HC.KeywordList.Select(HC.KeywordList.KeywordId, HC.KeywordEditor.Keyword, HC.KeywordEditor.Price,
					HC.KeywordEditor.DestinationUrl, HC.KeywordEditor.MatchType, HC.KeywordEditor.Pause);
				command.InnerJoin(HC.KeywordList, HC.KeywordEditor, new ColumnPair(HC.KeywordList.KeywordId, HC.KeywordEditor.KeywordId));
				command.WhereBuilder = HC.KeywordList.PlanId == planId;
				DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				if (reader == null || reader.Count <= 0)
				{
					return list;
				}
				foreach (DataReaderItem item in reader.Read())
				{
					list.Add(new KeywordEdit
					{
						PlanId = planId,
						KeywordId = MyConvert.ToLong((string)item[HC.KeywordList.KeywordId], 0),
						Keyword = Str(item[HC.KeywordEditor.Keyword]),
						Price = MyConvert.ToNullableDouble(item[HC.KeywordEditor.Price].Value),
						DestinationUrl = Str(item[HC.KeywordEditor.DestinationUrl]),
						MatchType = MyConvert.ToNullableInt(item[HC.KeywordEditor.MatchType].Value),
						Pause = MyConvert.ToNullableInt(item[HC.KeywordEditor.Pause].Value) == 1
					});
				}
			}
			catch (System.Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8746), ex);
				list.Clear();
			}
			return list;
		}

		// The creative's tag text: the industry tree names of its industry ids, then its labels.
		internal static string ReadIdeaTagText(long accountId, string[] label, int[] industry)
		{
			if (label == null || label.Length == 0 || industry == null || industry.Length == 0)
			{
				return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8922);
			}
			List<string> names = new List<string>();
			Command command = HC.MaterialCreativeIndustryTree.Select(HC.MaterialCreativeIndustryTree.Name);
			command.WhereBuilder = HC.MaterialCreativeIndustryTree.Id == industry.Select(i => (long)i).ToArray();
			DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
			if (reader != null)
			{
				foreach (DataReaderItem item in reader.Read())
				{
					names.Add(Str(item[HC.MaterialCreativeIndustryTree.Name]));
				}
			}
			string text = string.Empty;
			if (names.Count > 0)
			{
				text += GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8932) + string.Join(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8942), names);
			}
			text += GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8948) + string.Join(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8942), label);
			return text.Trim();
		}

		// A column's text, null for a null/DBNull value.
		private static string Str(DataReaderValue value) => value.Value == null || value.Value is System.DBNull ? null : value.Value.ToString();
	}
}
