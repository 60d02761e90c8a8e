/*
 * Writes keyword, idea-edit and industry URL records for an account to the database chosen by
 * GetDbIndex(auth). A keyword insert or edit spreads one KeywordInfo over Sem.Keyword,
 * ReportTables.KeywordList and TabsList, and also KeywordUrlList when SDK.Config.IsDeWeight is
 * set; BuildKeywordParameters and BuildKeywordUrlParameters build those rows. Inserts run as
 * separate statements in a fixed order and return -1 when an early one affects no rows. Edits are
 * collected first and sent as one batch through Operation.ExecuteNonQuery. The editor tables are
 * filled by an insert-select over joined keyword rows and cleared by id, and every delete method
 * builds its condition only when ids are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.ReportTables;
using QuaveNor;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// Deletes idea edit rows for the given idea ids and returns the sum of the affected-row
        /// counts. On the SH platform seven editor tables are cleared: IdeaEditor is matched on
        /// IdeaId and the other six on their Id column, using the same id values. On any other
        /// platform only IdeaEditor is touched.
        /// </summary>
        public int DeleteIdeaEditEvent(Auth auth, params long[] datas)
        {
            WhereBuilder wb = null;
            if ((EPlatform)auth.Plat == EPlatform.SH)
            {
                int val = 0;
                if (datas.Length > 0)
                {
                    // The same id array serves as the condition for each table in turn, so wb is
                    // reassigned before every delete.
                    wb = IdeaEditor.IdeaId == datas;
                    val += IdeaEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    wb = SublinkEditor.Id == datas;
                    val += SublinkEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    wb = HighlightEditor.Id == datas;
                    val += HighlightEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    wb = SeniorCssEditor.Id == datas;
                    val += SeniorCssEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    wb = SeniorHunterEditor.Id == datas;
                    val += SeniorHunterEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    wb = SeniorTagAbstractEditor.Id == datas;
                    val += SeniorTagAbstractEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    wb = SeniorSubChainEditor.Id == datas;
                    val += SeniorSubChainEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    return val;
                }
                // With no ids, wb is still null here, so each of the seven deletes gets no
                // condition from this method; Delete decides what a null condition removes.
                val += IdeaEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                val += SublinkEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                val += HighlightEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                val += SeniorCssEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                val += SeniorHunterEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                val += SeniorTagAbstractEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                val += SeniorSubChainEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                return val;
            }
            else
            {
                // Other platforms follow the same pattern: ids narrow the delete, and an empty
                // array leaves wb null.
                if (datas.Length > 0)
                {
                    wb = IdeaEditor.IdeaId == datas;
                }
                return IdeaEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
            }
        }

        /// <summary>
        /// Inserts new keywords and returns the Sem.Keyword insert count, or -1 when a required
        /// earlier insert affects no rows. Each keyword yields one Sem.Keyword row (ps), one
        /// KeywordList row (ps1), zero or more TabsList rows (ps3) and, when IsDeWeight is on, one
        /// KeywordUrlList row (ps2).
        /// </summary>
        public int ListEvent(Auth auth, params KeywordInfo[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> ps1 = new List<Parameters>();
            List<Parameters> ps2 = new List<Parameters>();
            List<Parameters> ps3 = new List<Parameters>();
            foreach (KeywordInfo data in datas)
            {
                ParameterArray pa;
                List<ParameterArray> pa3;
                // One call gives all three per-keyword outputs: the Sem.Keyword parameters as the
                // return value, the KeywordList row through pa and the tab rows through pa3.
                Parameters ps4 = BuildKeywordParameters(data, out pa, out pa3);
                ps.Add(ps4);
                ps1.Add(pa);
                // Each non-zero tab of the keyword adds its own row to ps3; zeros add nothing.
                foreach (ParameterArray tabRow in pa3)
                {
                    ps3.Add(tabRow);
                }
                // IsDeWeight is read once per keyword, so ps2 gets one row per keyword when it is
                // set and none when it is not.
                if (SDK.Config.IsDeWeight)
                {
                    ps2.Add(BuildKeywordUrlParameters(data));
                }
            }
            // KeywordList is written first and gates the rest; if it reports zero affected rows,
            // nothing further is inserted.
            if (ReportTables.KeywordList.Insert(ps1.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                if (ps2.Count > 0)
                {
                    // A failed URL insert returns -1 after the KeywordList rows are already
                    // written, and nothing here removes them.
                    if (KeywordUrlList.Insert(ps2.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) <= 0)
                    {
                        return -1;
                    }
                }
                // The TabsList count is discarded, so a tab insert that affects no rows does not
                // change the result; the insert runs even when ps3 is empty.
                TabsList.Insert(ps3.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
                // Sem.Keyword is written last, and its count becomes the return value.
                return Sem.Keyword.Insert(ps.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Updates existing keywords matched by KeywordId and skips null values through
        /// UpdateIgnoreNull. Each keyword queues two or three commands: Sem.Keyword, KeywordList
        /// and, with IsDeWeight, KeywordUrlList. The whole list then runs in one call, whose result
        /// is returned.
        /// </summary>
        public int EditEvent(Auth auth, params KeywordInfo[] datas)
        {
            List<Command> cmds = new List<Command>();
            foreach (KeywordInfo data in datas)
            {
                ParameterArray pa;
                List<ParameterArray> pa1;
                // BuildKeywordParameters fills pa as an out parameter during this call, so it must
                // run before pa is used on the next line. The tab rows (pa1) are built but never
                // used in an update.
                cmds.Add(Sem.Keyword.UpdateIgnoreNull(BuildKeywordParameters(data, out pa, out pa1, true), Sem.Keyword.KeywordId == data.KeywordId));
                // pa holds PlanId, GroupId, KeywordId and Keyword, so KeywordList receives those
                // four values for the matched row.
                cmds.Add(ReportTables.KeywordList.UpdateIgnoreNull(pa, ReportTables.KeywordList.KeywordId == data.KeywordId));
                if (SDK.Config.IsDeWeight)
                {
                    cmds.Add(KeywordUrlList.UpdateIgnoreNull(BuildKeywordUrlParameters(data), KeywordUrlList.KeywordId == data.KeywordId));
                }
            }
            // The commands for all keywords go into a single Operation.ExecuteNonQuery call rather
            // than one call per keyword.
            return Operation.ExecuteNonQuery(GetDbIndex(auth), cmds.ToArray());
        }

        /// <summary>
        /// Deletes Sem.Keyword rows whose KeywordId is in datas. An empty array leaves the
        /// condition null, and it is passed to Delete unchanged.
        /// </summary>
        public int DeleteKeywordEvent(Auth auth, params long[] datas)
        {
            WhereBuilder wb = null;
            if (datas.Length > 0)
            {
                wb = Sem.Keyword.KeywordId == datas;
            }
            return Sem.Keyword.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Builds the three parameter sets for one keyword: the returned Sem.Keyword row,
        /// keywordList for ReportTables.KeywordList and tabsList for TabsList. The update flag
        /// reaches only the KeyWordCount entry, where it is passed as the third argument of Add.
        /// </summary>
        private Parameters BuildKeywordParameters(KeywordInfo keyword, out ParameterArray keywordList, out List<ParameterArray> tabsList, bool update = false)
        {
            keywordList = new ParameterArray();
            keywordList.Add(ReportTables.KeywordList.PlanId, keyword.PlanId);
            keywordList.Add(ReportTables.KeywordList.GroupId, keyword.GroupId);
            keywordList.Add(ReportTables.KeywordList.KeywordId, keyword.KeywordId);
            keywordList.Add(ReportTables.KeywordList.Keyword, keyword.Keyword);

            tabsList = new List<ParameterArray>();
            // One tab row is built for every non-zero tab in keyword.Tabs, in order; zeros are
            // skipped.
            if (keyword.Tabs != null && keyword.Tabs.Count() >= 1)
            {
                foreach (int tab in keyword.Tabs)
                {
                    if (tab != 0)
                    {
                        ParameterArray tabRow = new ParameterArray();
                        tabRow.Add(TabsList.TabId, tab);
                        tabRow.Add(TabsList.IdType, 11);
                        tabRow.Add(TabsList.KeywordId, keyword.KeywordId);
                        tabsList.Add(tabRow);
                    }
                }
            }

            // The Sem.Keyword row copies the keyword's fields and also stores the whole Tabs value
            // in its Tabs column, next to the split rows in tabsList.
            ParameterArray keywordParameter = new ParameterArray();
            keywordParameter.Add(Sem.Keyword.KeywordId, keyword.KeywordId);
            // Repeat holds a tag that MyMD5.GetRepeatTag computes from the keyword text, so the
            // tag changes whenever Keyword changes.
            keywordParameter.Add(Sem.Keyword.Repeat, MyMD5.GetRepeatTag(keyword.Keyword));
            keywordParameter.Add(Sem.Keyword.Price, keyword.Price);
            keywordParameter.Add(Sem.Keyword.MobileDestinationUrl, keyword.MobileDestinationUrl);
            keywordParameter.Add(Sem.Keyword.MatchType, keyword.MatchType);
            keywordParameter.Add(Sem.Keyword.Pause, keyword.Pause);
            keywordParameter.Add(Sem.Keyword.Status, keyword.Status);
            keywordParameter.Add(Sem.Keyword.PcDestinationUrl, keyword.PcDestinationUrl);
            keywordParameter.Add(Sem.Keyword.PcQuality, keyword.PcQuality);
            keywordParameter.Add(Sem.Keyword.PhraseType, keyword.PhraseType);
            keywordParameter.Add(Sem.Keyword.WmatchPrefer, keyword.WmatchPrefer);
            keywordParameter.Add(Sem.Keyword.PcReliable, keyword.PcReliable);
            keywordParameter.Add(Sem.Keyword.PcReason, keyword.PcReason);
            keywordParameter.Add(Sem.Keyword.PcScale, keyword.PcScale);
            keywordParameter.Add(Sem.Keyword.MobileQuality, keyword.MobileQuality);
            keywordParameter.Add(Sem.Keyword.MobileReliable, keyword.MobileReliable);
            keywordParameter.Add(Sem.Keyword.MobileReason, keyword.MobileReason);
            keywordParameter.Add(Sem.Keyword.MobileScale, keyword.MobileScale);
            keywordParameter.Add(Sem.Keyword.Tabs, keyword.Tabs);
            keywordParameter.Add(Sem.Keyword.LeftPriceGuide, keyword.LeftPriceGuide);
            keywordParameter.Add(Sem.Keyword.Left3PriceGuide, keyword.Left3PriceGuide);
            keywordParameter.Add(Sem.Keyword.MPriceGuide, keyword.MPriceGuide);

            keywordParameter.Add(Sem.Keyword.Opt, keyword.Opt);
            keywordParameter.Add(Sem.Keyword.NegativeReason, keyword.NegativeReason);
            keywordParameter.Add(Sem.Keyword.DeeplinkUrl, keyword.DeeplinkUrl);
            keywordParameter.Add(Sem.Keyword.MobileStatus, keyword.MobileStatus);
            keywordParameter.Add(Sem.Keyword.Cause, keyword.Cause);
            keywordParameter.Add(Sem.Keyword.PcLowestPrice, keyword.PcLowestPrice);
            keywordParameter.Add(Sem.Keyword.WildcardTag, keyword.WildcardTag);
            keywordParameter.Add(Sem.Keyword.TagCause, keyword.TagCause);
            keywordParameter.Add(Sem.Keyword.MiniProgramUrl, keyword.MiniProgramUrl);
            keywordParameter.Add(Sem.Keyword.MobileLowestPrice, keyword.MobileLowestPrice);
            keywordParameter.Add(Sem.Keyword.PcDestinationUrl, keyword.Url);
            keywordParameter.Add(Sem.Keyword.MobileDestinationUrl, keyword.MobileUrl);
            keywordParameter.Add(Sem.Keyword.IsShow, keyword.IsShow);

            // UpdateTime is stamped with the server's local time when the row is built, for
            // inserts and updates alike.
            keywordParameter.Add(Sem.Keyword.UpdateTime, DateTime.Now);
            keywordParameter.Add(Sem.Keyword.PriceType, keyword.PriceType);
            keywordParameter.Add(Sem.Keyword.IsBackInsert, keyword.IsBackInsert);
            keywordParameter.Add(Sem.Keyword.BackInsertReason, keyword.BackInsertReason);
            keywordParameter.Add(Sem.Keyword.CantShowReason, keyword.CantShowReason);
            // KeyWordCount is the byte length of the trimmed keyword under Encoding.Default, or a
            // null int? when Keyword is null or empty. Example: "shoes " trims to "shoes" and
            // counts 5 bytes. Non-ASCII text can count more bytes than characters, and the result
            // depends on the platform's default encoding.
            keywordParameter.Add(Sem.Keyword.KeyWordCount, !(string.IsNullOrEmpty(keyword.Keyword)) ? System.Text.Encoding.Default.GetByteCount(keyword.Keyword.Trim()) : new int?(), update);

            return keywordParameter;
        }

        /// <summary>
        /// Builds the KeywordUrlList row from the KeywordId plus both destination URLs after
        /// StripQueryString. Only PcDestinationUrl and MobileDestinationUrl are read, not Url or
        /// MobileUrl.
        /// </summary>
        private Parameters BuildKeywordUrlParameters(KeywordInfo keyword)
        {
            Prilarix.Data.V3.ParameterArray pa = new Prilarix.Data.V3.ParameterArray();
            pa.Add(Prilarix.Data.V3.ReportTables.KeywordUrlList.KeywordId, keyword.KeywordId);
            pa.Add(Prilarix.Data.V3.ReportTables.KeywordUrlList.PcDestinationUrl, StripQueryString(keyword.PcDestinationUrl));
            pa.Add(Prilarix.Data.V3.ReportTables.KeywordUrlList.MobileDestinationUrl, StripQueryString(keyword.MobileDestinationUrl));
            return pa;
        }

        /// <summary>
        /// Copies keyword data into KeywordEditor with one insert-select and returns its
        /// affected-row count. The source joins ReportTables.KeywordList to Sem.Keyword on
        /// KeywordId: KeywordId and Keyword come from KeywordList, and every other column comes
        /// from Sem.Keyword.
        /// </summary>
        public int InsertSelectKeywordEditEvent(Auth auth, params long[] datas)
        {
            // This select list and the KeywordEditor column list below each hold 41 entries in the
            // same order, paired by position. A column must therefore be added or removed at the
            // same place in both. The final constant 0 fills KeywordEditor.Tag.
            Command c = ReportTables.KeywordList.Select(
                                ReportTables.KeywordList.KeywordId,
                                ReportTables.KeywordList.Keyword,
                                Sem.Keyword.KeyWordCount,
                                Sem.Keyword.Repeat,
                                Sem.Keyword.PriceType,
                                Sem.Keyword.Price,
                                Sem.Keyword.PcDestinationUrl,
                                Sem.Keyword.MobileDestinationUrl,
                                Sem.Keyword.MatchType,
                                Sem.Keyword.Pause,
                                Sem.Keyword.Status,
                                Sem.Keyword.PhraseType,
                                Sem.Keyword.PcQuality,
                                Sem.Keyword.PcReliable,
                                Sem.Keyword.PcReason,
                                Sem.Keyword.MobileQuality,
                                Sem.Keyword.MobileReliable,
                                Sem.Keyword.MobileReason,
                                Sem.Keyword.WmatchPrefer,
                                Sem.Keyword.Tabs,
                                Sem.Keyword.MiniProgramUrl,
                                Sem.Keyword.LeftPriceGuide,
                                Sem.Keyword.Left3PriceGuide,
                                Sem.Keyword.MPriceGuide,
                                Sem.Keyword.PcScale,
                                Sem.Keyword.MobileScale,
                                Sem.Keyword.UpdateTime,
                                Sem.Keyword.DeeplinkUrl,
                                Sem.Keyword.PcLowestPrice,
                                Sem.Keyword.MobileLowestPrice,
                                Sem.Keyword.MobileStatus,
                                Sem.Keyword.Cause,
                                Sem.Keyword.WildcardTag,
                                Sem.Keyword.TagCause,
                                Sem.Keyword.IsShow,
                                Sem.Keyword.Opt,
                                Sem.Keyword.NegativeReason,
                                Sem.Keyword.IsBackInsert,
                                Sem.Keyword.BackInsertReason,
                                Sem.Keyword.CantShowReason,
                                Column.ToValue(0)
                            );

            c.InnerJoin(ReportTables.KeywordList, Sem.Keyword, new ColumnPair(ReportTables.KeywordList.KeywordId, Sem.Keyword.KeywordId));

            // Ids filter on Sem.Keyword.KeywordId after conversion with ToValue; with no ids,
            // WhereBuilder is left unassigned here.
            if (datas.Length > 0)
            {
                c.WhereBuilder = (Sem.Keyword.KeywordId == datas.Select(i => i.ToValue()).ToArray());
            }

            return KeywordEditor.InsertSelect(new SqlColumn[] {
                KeywordEditor.KeywordId,
                KeywordEditor.Keyword,
                KeywordEditor.KeyWordCount,
                KeywordEditor.Repeat,
                KeywordEditor.PriceType,
                KeywordEditor.Price,
                KeywordEditor.PcDestinationUrl,
                KeywordEditor.MobileDestinationUrl,
                KeywordEditor.MatchType,
                KeywordEditor.Pause,
                KeywordEditor.Status,
                KeywordEditor.PhraseType,
                KeywordEditor.PcQuality,
                KeywordEditor.PcReliable,
                KeywordEditor.PcReason,
                KeywordEditor.MobileQuality,
                KeywordEditor.MobileReliable,
                KeywordEditor.MobileReason,
                KeywordEditor.WmatchPrefer,
                KeywordEditor.Tabs,
                KeywordEditor.MiniProgramUrl,
                KeywordEditor.LeftPriceGuide,
                KeywordEditor.Left3PriceGuide,
                KeywordEditor.MPriceGuide,
                KeywordEditor.PcScale,
                KeywordEditor.MobileScale,
                KeywordEditor.UpdateTime,
                KeywordEditor.DeeplinkUrl,
                KeywordEditor.PcLowestPrice,
                KeywordEditor.MobileLowestPrice,
                KeywordEditor.MobileStatus,
                KeywordEditor.Cause,
                KeywordEditor.WildcardTag,
                KeywordEditor.TagCause,
                KeywordEditor.IsShow,
                KeywordEditor.Opt,
                KeywordEditor.NegativeReason,
                KeywordEditor.IsBackInsert,
                KeywordEditor.BackInsertReason,
                KeywordEditor.CantShowReason,
                KeywordEditor.Tag
            }, c).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Deletes KeywordEditor rows by KeywordId and follows the same null-condition rule as the
        /// other delete methods when the array is empty.
        /// </summary>
        public int DeleteKeywordEditEvent(Auth auth, params long[] datas)
        {
            WhereBuilder wb = null;
            if (datas.Length > 0)
            {
                wb = KeywordEditor.KeywordId == datas;
            }
            return KeywordEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
        }
        #region IndustryUrl
        /// <summary>
        /// Inserts industry URL records into three tables in order (IndustryUrlList, then
        /// IndustryUrlEditor, then IndustryUrl) and returns the IndustryUrl count. Here
        /// BuildIndustryUrlParameters is called with true, while EditEvent calls it without that
        /// flag.
        /// </summary>
        public int ListEvent(Auth auth, params IndustryUrlInfo[] datas)
        {
            List<Parameters> parList = new List<Parameters>();
            List<Parameters> parList1 = new List<Parameters>();
            List<Parameters> parList2 = new List<Parameters>();
            foreach (IndustryUrlInfo data in datas)
            {
                ParameterArray pa, pa1;
                // pa1 goes to IndustryUrlList through parList1, and pa goes to IndustryUrlEditor
                // through parList2; swapping them would send the rows to the wrong table.
                parList.Add(BuildIndustryUrlParameters(data, out pa, out pa1, true));
                parList1.Add(pa1);
                parList2.Add(pa);
            }
            // -1 is returned if either of the first two inserts affects no rows, and an earlier
            // successful insert is not undone here.
            if (ReportTables.IndustryUrlList.Insert(parList1.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                if (IndustryUrlEditor.Insert(parList2.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                {
                    return IndustryUrl.Insert(parList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
                }
            }
            return -1;
        }

        /// <summary>
        /// Updates industry URL records matched by UrlInfoId in IndustryUrl, IndustryUrlEditor and
        /// IndustryUrlList, skipping null values. All three commands for each item run in one batch
        /// call.
        /// </summary>
        public int EditEvent(Auth auth, params IndustryUrlInfo[] datas)
        {
            List<Command> cmds = new List<Command>();
            foreach (IndustryUrlInfo data in datas)
            {
                ParameterArray pa, pa1;

                // The build call fills pa and pa1 before the next two lines use them, so it must
                // stay first.
                cmds.Add(IndustryUrl.UpdateIgnoreNull(BuildIndustryUrlParameters(data, out pa, out pa1), IndustryUrl.UrlInfoId == data.UrlInfoId));
                cmds.Add(IndustryUrlEditor.UpdateIgnoreNull(pa, IndustryUrlEditor.UrlInfoId == data.UrlInfoId));
                cmds.Add(ReportTables.IndustryUrlList.UpdateIgnoreNull(pa1, ReportTables.IndustryUrlList.UrlInfoId == data.UrlInfoId));
            }
            return Operation.ExecuteNonQuery(GetDbIndex(auth), cmds.ToArray());
        }

        #endregion
    }
}
