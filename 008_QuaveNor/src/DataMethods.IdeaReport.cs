/*
 * Builds column-and-value parameter sets for the SEM keyword, idea and report tables, and writes
 * idea and idea-report rows through the Prilarix data layer. Each add or update entry point loops
 * over its input array and asks a private builder for two parameter sets per item. One set is for
 * a list table holding ids and descriptive text; the other is for the detail table or the daily
 * report table. The add methods write the list table first and write the second table only when
 * that first write returns zero or more. Report builders split the request date into year, month,
 * day and week columns and derive CTR, CPC and CPM from the raw counts. Deletion picks the idea
 * table by the caller's platform.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;
using Value = Prilarix.Data.V3.Value;
using Prilarix.Common;
using System.Collections.Generic;
using QuaveNor.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Data = Prilarix.Data;
namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region

        /// <summary>
        /// Returns the daily keyword report row and, through list, the KeywordList row (plan,
        /// group, keyword id and keyword text) that identifies the keyword. The two arrays target
        /// different tables, so a caller pairs them item by item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameter[] KeywordReportGetParameter(QuaveNor.Model.KeywordReport request, out Prilarix.Data.V3.Parameter[] list)
        {
            list = new Parameter[]
            {
                Data.SEM.KeywordList.PlanId == request.PlanId,
                Data.SEM.KeywordList.GroupId == request.GroupId,
                Data.SEM.KeywordList.KeywordId == request.KeywordId,
                Data.SEM.KeywordList.Keyword == request.Keyword
            };

            // Tools.GetDate turns request.Date into a value with Year, Month, Day and Week parts,
            // and each part is stored in its own report column.
            var date = Tools.GetDate(request.Date);
            var pa = new ParameterArray();
            pa.Add(Data.SEM.KeywordReport.KeywordId, request.KeywordId);
            pa.Add(Data.SEM.KeywordReport.Year, date.Year);
            pa.Add(Data.SEM.KeywordReport.Month, date.Month);
            pa.Add(Data.SEM.KeywordReport.Day, date.Day);
            pa.Add(Data.SEM.KeywordReport.Week, date.Week);
            pa.Add(Data.SEM.KeywordReport.Device, request.Device);
            pa.Add(Data.SEM.KeywordReport.Display, request.Display);
            pa.Add(Data.SEM.KeywordReport.Click, request.Click);
            pa.Add(Data.SEM.KeywordReport.Cost, request.Cost);
            pa.Add(Data.SEM.KeywordReport.AvgRank, request.AvgRank);

            // CTR as a percentage, with 4 passed as Division's last argument for all three ratios.
            // For example, 25 clicks over 1000 displays gives 25*100/1000 = 2.5.
            pa.Add(Data.SEM.KeywordReport.CTR, MyConvert.Division(request.Click * 100, request.Display, 4));

            // Cost per click: a cost of 50 over 25 clicks gives 2.
            pa.Add(Data.SEM.KeywordReport.CPC, MyConvert.Division(request.Cost, request.Click, 4));

            // Cost per thousand displays: a cost of 50 over 1000 displays gives 50*1000/1000 = 50.
            pa.Add(Data.SEM.KeywordReport.CPM, MyConvert.Division(request.Cost * 1000, request.Display, 4));

            // The conversion-detail, Bz and Zx columns from here to the end are copied straight
            // from the request with no computation.
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail1, request.OcpcConversionsDetail1);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail19, request.OcpcConversionsDetail19);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail17, request.OcpcConversionsDetail17);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail18, request.OcpcConversionsDetail18);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail43, request.OcpcConversionsDetail43);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail51, request.OcpcConversionsDetail51);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail5, request.OcpcConversionsDetail5);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail16, request.OcpcConversionsDetail16);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail3, request.OcpcConversionsDetail3);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail2, request.OcpcConversionsDetail2);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail30, request.OcpcConversionsDetail30);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail35, request.OcpcConversionsDetail35);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail32, request.OcpcConversionsDetail32);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail7, request.OcpcConversionsDetail7);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail10, request.OcpcConversionsDetail10);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail20, request.OcpcConversionsDetail20);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail6, request.OcpcConversionsDetail6);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail50, request.OcpcConversionsDetail50);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail41, request.OcpcConversionsDetail41);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail42, request.OcpcConversionsDetail42);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail8, request.OcpcConversionsDetail8);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail31, request.OcpcConversionsDetail31);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail33, request.OcpcConversionsDetail33);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail12, request.OcpcConversionsDetail12);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail34, request.OcpcConversionsDetail34);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail36, request.OcpcConversionsDetail36);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail40, request.OcpcConversionsDetail40);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail15, request.OcpcConversionsDetail15);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail9, request.OcpcConversionsDetail9);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail14, request.OcpcConversionsDetail14);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail27, request.OcpcConversionsDetail27);
            pa.Add(Data.SEM.KeywordReport.OcpcLandingPageConversionsDetail99, request.OcpcLandingPageConversionsDetail99);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail4, request.OcpcConversionsDetail4);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail25, request.OcpcConversionsDetail25);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail26, request.OcpcConversionsDetail26);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail52, request.OcpcConversionsDetail52);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail28, request.OcpcConversionsDetail28);
            pa.Add(Data.SEM.KeywordReport.OcpcConversionsDetail49, request.OcpcConversionsDetail49);
            pa.Add(Data.SEM.KeywordReport.OcpcAppConversionsDetail99, request.OcpcAppConversionsDetail99);
            pa.Add(Data.SEM.KeywordReport.BzTelClicks, request.BzTelClicks);
            pa.Add(Data.SEM.KeywordReport.BzMsgClicks, request.BzMsgClicks);
            pa.Add(Data.SEM.KeywordReport.BzFormSubmits, request.BzFormSubmits);
            pa.Add(Data.SEM.KeywordReport.BzValidConsultNum, request.BzValidConsultNum);
            pa.Add(Data.SEM.KeywordReport.BzHighqualityNum, request.BzHighqualityNum);
            pa.Add(Data.SEM.KeywordReport.ZxServiceOnlineNum, request.ZxServiceOnlineNum);
            pa.Add(Data.SEM.KeywordReport.ZxValidConsultNum, request.ZxValidConsultNum);
            pa.Add(Data.SEM.KeywordReport.ZxHighqualityNum, request.ZxHighqualityNum);
            pa.Add(Data.SEM.KeywordReport.ZxPhoneNum, request.ZxPhoneNum);
            pa.Add(Data.SEM.KeywordReport.ZxSiteClicks, request.ZxSiteClicks);
            pa.Add(Data.SEM.KeywordReport.ZxArticleClicks, request.ZxArticleClicks);

            return pa.ToArray();
        }

        /// <summary>
        /// Builds two sets from one KeywordInfo. repeatArray gets the four KeywordList identity
        /// columns, and the return value gets the Keyword detail columns keyed by KeywordId.
        /// ignoreNull is passed unchanged to every Add in both sets, so one flag sets the null
        /// handling for all columns at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameter[] KeywordInfoGetParameter(KeywordInfo request, out Parameter[] repeatArray, Boolean ignoreNull = false)
        {
            var pa = new ParameterArray();
            pa.Add(Data.SEM.KeywordList.PlanId, request.PlanId, ignoreNull);
            pa.Add(Data.SEM.KeywordList.GroupId, request.GroupId, ignoreNull);
            pa.Add(Data.SEM.KeywordList.KeywordId, request.KeywordId, ignoreNull);
            pa.Add(Data.SEM.KeywordList.Keyword, request.Keyword, ignoreNull);

            // repeatArray is taken before the second builder starts, so it holds only the four
            // identity columns and none of the detail columns.
            repeatArray = pa.ToArray();

            var pa2 = new ParameterArray();
            pa2.Add(Data.SEM.Keyword.KeywordId, request.KeywordId, ignoreNull);
            // Repeat is always written as 0 for every keyword that passes through here,
            // whatever the request holds.
            pa2.Add(Data.SEM.Keyword.Repeat, 0, ignoreNull);
            pa2.Add(Data.SEM.Keyword.Price, request.Price, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MobileDestinationUrl, request.MobileDestinationUrl, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MatchType, request.MatchType, ignoreNull);
            pa2.Add(Data.SEM.Keyword.Pause, request.Pause, ignoreNull);
            pa2.Add(Data.SEM.Keyword.Status, request.Status, ignoreNull);
            pa2.Add(Data.SEM.Keyword.PcDestinationUrl, request.PcDestinationUrl, ignoreNull);
            pa2.Add(Data.SEM.Keyword.PcQuality, request.PcQuality, ignoreNull);
            pa2.Add(Data.SEM.Keyword.Quality, request.Quality, ignoreNull);
            pa2.Add(Data.SEM.Keyword.PhraseType, request.PhraseType, ignoreNull);
            pa2.Add(Data.SEM.Keyword.WmatchPrefer, request.WmatchPrefer, ignoreNull);
            pa2.Add(Data.SEM.Keyword.PcReliable, request.PcReliable, ignoreNull);
            pa2.Add(Data.SEM.Keyword.PcReason, request.PcReason, ignoreNull);
            pa2.Add(Data.SEM.Keyword.PcScale, request.PcScale, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MobileQuality, request.MobileQuality, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MobileReliable, request.MobileReliable, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MobileReason, request.MobileReason, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MobileScale, request.MobileScale, ignoreNull);
            pa2.Add(Data.SEM.Keyword.Tabs, request.Tabs, ignoreNull);
            pa2.Add(Data.SEM.Keyword.LeftPriceGuide, request.LeftPriceGuide, ignoreNull);
            pa2.Add(Data.SEM.Keyword.Left3PriceGuide, request.Left3PriceGuide, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MPriceGuide, request.MPriceGuide, ignoreNull);
            pa2.Add(Data.SEM.Keyword.Opt, request.Opt, ignoreNull);
            pa2.Add(Data.SEM.Keyword.NegativeReason, request.NegativeReason, ignoreNull);
            pa2.Add(Data.SEM.Keyword.DeeplinkUrl, request.DeeplinkUrl, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MobileStatus, request.MobileStatus, ignoreNull);
            pa2.Add(Data.SEM.Keyword.Cause, request.Cause, ignoreNull);
            pa2.Add(Data.SEM.Keyword.PcLowestPrice, request.PcLowestPrice, ignoreNull);
            pa2.Add(Data.SEM.Keyword.WildcardTag, request.WildcardTag, ignoreNull);
            pa2.Add(Data.SEM.Keyword.TagCause, request.TagCause, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MiniProgramUrl, request.MiniProgramUrl, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MobileLowestPrice, request.MobileLowestPrice, ignoreNull);
            pa2.Add(Data.SEM.Keyword.PcDestinationUrl, request.Url, ignoreNull);
            pa2.Add(Data.SEM.Keyword.MobileDestinationUrl, request.MobileUrl, ignoreNull);
            pa2.Add(Data.SEM.Keyword.IsShow, request.IsShow, ignoreNull);
            // UpdateTime comes from the local clock when the set is built, not from the request,
            // so every call stamps a fresh time.
            pa2.Add(Data.SEM.Keyword.UpdateTime, DateTime.Now, ignoreNull);

            return pa2.ToArray();
        }

        #endregion

        /// <summary>
        /// Builds an Idea row and an IdeaList row per item with GetInsertIdeaListParameters,
        /// keeping both lists in input order. It then batch-inserts all IdeaList rows before any
        /// Idea row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArrayEvent(Auth auth, IdeaInfo[] infoArray)
        {
            var paList = new List<Parameter[]>();
            var ideaParameterList = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                var paKeyword = GetInsertIdeaListParameters(info, out var ideaParameter);
                paList.Add(paKeyword);
                ideaParameterList.Add(ideaParameter);

            }

            // The Idea insert runs only when the IdeaList insert returns zero or more, and its
            // affected-row count becomes the result. A negative IdeaList result skips the Idea
            // insert and the method returns -1. A null infoArray throws in the foreach before any
            // write.
            if (Data.SEM.IdeaList.Insert(Contact(auth), ideaParameterList.ToArray()).ExecuteNonQuery() >= 0)
                return Data.SEM.Idea.Insert(Contact(auth), paList.ToArray()).ExecuteNonQuery();


            return -1;
        }

        /// <summary>
        /// Unlike the add path, this passes true as the third argument to
        /// GetInsertIdeaListParameters. It queues two updates per item, Idea first and then
        /// IdeaList, both filtered by the item's IdeaId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArrayEvent(Auth auth, IdeaInfo[] infoArray)
        {
            var commandList = new List<Command>();
            foreach (var info in infoArray)
            {
                var paKeyword = GetInsertIdeaListParameters(info, out var ideaParameter, true);
                // info.IdeaId.Value is read for both filters, so every item must carry an IdeaId.
                commandList.Add(Data.SEM.Idea.Update(
                    Contact(auth),
                    paKeyword,
                    (Data.SEM.Idea.IdeaId == info.IdeaId.Value)));

                commandList.Add(Data.SEM.IdeaList.Update(
                    Contact(auth),
                    ideaParameter,
                    (Data.SEM.IdeaList.IdeaId == info.IdeaId.Value)));
            }
            // All queued commands go to Operation.ExecuteNonQuery in one call, and its return
            // value is passed back unchanged. Nothing is written while the loop is still building
            // commands.
            return Operation.ExecuteNonQuery(commandList.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_DeleteEvent(Auth auth, IdeaDelete data)
        {
            // A null request returns -1 without touching any table.
            if (data == null)
                return -1;

            var pb = new ParameterBuilder();
            // IsBaiduPlatform is tested before the specific platform comparisons, so any platform
            // it accepts is deleted from the SEM Idea table even if a later branch names it. A
            // platform matched by no branch falls through to Data.Feed.
            if (IsBaiduPlatform((int)auth.Plat))
            {
                pb = new ParameterBuilder();
                // Each id is cast to Value, and the whole array is compared with IdeaId to form
                // the filter. The filter is added only when the id array is non-null and
                // non-empty.
                if (data.IdeaIds != null && data.IdeaIds.Length != 0)
                    pb.And(Data.SEM.Idea.IdeaId == data.IdeaIds.Select(item => (Value)item).ToArray());

                return Data.SEM.Idea.Delete(Contact(auth), pb).ExecuteNonQuery();
            }
            else if (auth.Plat == EPlatform.HuiChuan)
            {
                // Each remaining branch repeats the same filter shape against its own platform's
                // Idea table and returns that table's Delete result directly.
                pb = new ParameterBuilder();
                if (data.IdeaIds != null && data.IdeaIds.Length != 0)
                    pb.And(Data.FeedHuiChuan.Idea.IdeaId == data.IdeaIds.Select(item => (Value)item).ToArray());

                return Data.FeedHuiChuan.Idea.Delete(Contact(auth), pb).ExecuteNonQuery();
            }
            else if (auth.Plat == EPlatform.BaiduFeed)
            {
                pb = new ParameterBuilder();
                if (data.IdeaIds != null && data.IdeaIds.Length != 0)
                    pb.And(Data.FeedBaiduFeed.Idea.IdeaId == data.IdeaIds.Select(item => (Value)item).ToArray());

                return Data.FeedBaiduFeed.Idea.Delete(Contact(auth), pb).ExecuteNonQuery();
            }
            else if (auth.Plat == EPlatform.KuaiShou)
            {
                pb = new ParameterBuilder();
                if (data.IdeaIds != null && data.IdeaIds.Length != 0)
                    pb.And(Data.FeedKuaiShou.Idea.IdeaId == data.IdeaIds.Select(item => (Value)item).ToArray());

                return Data.FeedKuaiShou.Idea.Delete(Contact(auth), pb).ExecuteNonQuery();
            }
            else if (auth.Plat == EPlatform.TouTiao)
            {
                pb = new ParameterBuilder();
                if (data.IdeaIds != null && data.IdeaIds.Length != 0)
                    pb.And(Data.FeedToutiao.Idea.IdeaId == data.IdeaIds.Select(item => (Value)item).ToArray());
                return Data.FeedToutiao.Idea.Delete(Contact(auth), pb).ExecuteNonQuery();
            }
            else
            {
                pb = new ParameterBuilder();
                if (data.IdeaIds != null && data.IdeaIds.Length != 0)
                    pb.And(Data.Feed.Idea.IdeaId == data.IdeaIds.Select(item => (Value)item).ToArray());
                return Data.Feed.Idea.Delete(Contact(auth), pb).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same two-step shape as IdeaInfo_AddArrayEvent, but here the IdeaList rows are written
        /// with InsertIgnore and the second insert goes to IdeaReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArrayEvent(Auth auth, IdeaReport[] infoArray)
        {
            var paList = new List<Parameter[]>();
            var ideaListParameterList = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                var pa = GetIdeaReportParameters(info, out var ideaListParameter);
                paList.Add(pa);
                ideaListParameterList.Add(ideaListParameter);
            }

            // The IdeaReport insert runs only when the InsertIgnore result is zero or more;
            // otherwise the method returns -1 and no report rows are written.
            if (Data.SEM.IdeaList.InsertIgnore(Contact(auth), ideaListParameterList.ToArray()).ExecuteNonQuery() >= 0)
                return Data.SEM.IdeaReport.Insert(Contact(auth), paList.ToArray()).ExecuteNonQuery();

            return -1;
        }

        /// <summary>
        /// Idea counterpart of KeywordReportGetParameter. ideaListRequest carries plan, group, idea
        /// id, title and the two descriptions, and the return value carries the daily report
        /// columns. Unlike the keyword report, it has no AvgRank and no conversion, Bz or Zx
        /// columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameter[] GetIdeaReportParameters(IdeaReport request, out Parameter[] ideaListRequest)
        {
            ideaListRequest = new Parameter[]
            {
                Data.SEM.IdeaList.PlanId == request.PlanId,
                Data.SEM.IdeaList.GroupId == request.GroupId,
                Data.SEM.IdeaList.IdeaId == request.IdeaId,
                Data.SEM.IdeaList.Title == request.IdeaTitle,
                Data.SEM.IdeaList.Description1 == request.IdeaDesc1,
                Data.SEM.IdeaList.Description2 == request.IdeaDesc2
            };

            // The date is split into the same four parts as in the keyword report, so both report
            // tables can be filtered on the same date columns.
            var date = Tools.GetDate(request.Date);
            var pa = new ParameterArray();
            pa.Add(Data.SEM.IdeaReport.IdeaId, request.IdeaId);
            pa.Add(Data.SEM.IdeaReport.Year, date.Year);
            pa.Add(Data.SEM.IdeaReport.Month, date.Month);
            pa.Add(Data.SEM.IdeaReport.Day, date.Day);
            pa.Add(Data.SEM.IdeaReport.Week, date.Week);
            pa.Add(Data.SEM.IdeaReport.Device, request.Device);
            pa.Add(Data.SEM.IdeaReport.Display, request.Display);
            pa.Add(Data.SEM.IdeaReport.Click, request.Click);
            pa.Add(Data.SEM.IdeaReport.Cost, request.Cost);

            // The three ratios use the same formulas and the same 4 argument as the keyword
            // report. For example, 10 clicks over 400 displays gives a CTR of 10*100/400 = 2.5.
            pa.Add(Data.SEM.IdeaReport.CTR, MyConvert.Division(request.Click * 100, request.Display, 4));

            // A cost of 20 over 10 clicks gives a CPC of 2.
            pa.Add(Data.SEM.IdeaReport.CPC, MyConvert.Division(request.Cost, request.Click, 4));

            // A cost of 20 over 400 displays gives a CPM of 20*1000/400 = 50.
            pa.Add(Data.SEM.IdeaReport.CPM, MyConvert.Division(request.Cost * 1000, request.Display, 4));

            return pa.ToArray();
        }
    }
}
