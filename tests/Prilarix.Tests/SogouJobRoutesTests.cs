using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor: the keyword screen's jobs followed from 030 KeywordControl into their
    /// first 029 Bll call, on the account's local store (the statements' keywords are hidden texts, so the
    /// store answers each read with the rows given here and keeps what the job writes, as EditorJobRoutesTests).
    /// </summary>
    public class SogouJobRoutesTests : StoreTests
    {
        private const long Acc = 8813;
        private static readonly Sem.Tables.KeywordEditor K = Sem.KeywordEditor;

        public SogouJobRoutesTests()
        {
            DBKeyHelper.GetTableIndex(Acc);   // the account's store is set up first
            store.Written.Clear();
            store.Read.Clear();
        }

        private static GetExSelectedModel Chosen(params long[] ids) => new GetExSelectedModel
        {
            GetDic = new Dictionary<long, List<long>> { { Acc, ids.ToList() } },
            mIndexs = new List<SearchIndex>(),
        };

        [Fact]
        public void CopyKeywords_OneTabbedLinePerKeyword_GroupFirst_PriceToTwoPlaces()
        {
            // KeywordControl's copy → CopyManager.CopyKeyword → BKeyword.Copy: the text put on the clipboard.
            store.Header = new[] { Sem.GroupList.GroupId.Name, Sem.GroupEditor.GroupName.Name, K.KeywordId.Name, K.Keyword.Name, K.Pause.Name, K.Price.Name, K.PcDestinationUrl.Name,
                K.MobileDestinationUrl.Name, K.MatchType.Name, K.MiniProgramUrl.Name, K.LeftPriceGuide.Name, K.MPriceGuide.Name, K.PriceType.Name, K.Tabs.Name };
            store.Rows.Add(new DataReaderValue[] { 500L, "鲜花组", 5001L, "鲜花速递", 0, new DataReaderValue(1.456), "http://a.com/", "", 1, "", "", "", 0, "" });

            string text = BKeyword.Copy(Acc, new List<long> { 5001 }, new Prilarix.Common.Progress("copy")).ToString();

            Assert.StartsWith("500\t鲜花组\t5001\t鲜花速递\t0\t1.46\thttp://a.com/\t", text);
            Assert.Single(text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void DeleteRepeatKeywords_LowestPricedCopyDeleted_TheChosenKeywordsAreTheOnesRead()
        {
            // KeywordControl's de-duplicate (delete the lowest bid) → DeleteManager.DeleteRepeatKeyword →
            // BKeyword.DeleteRepeatKeyword: 鲜花 stands twice in group 500; the copy bid 1 goes (tagged deleted).
            store.Header = new[] { K.KeywordId.Name, K.Keyword.Name, K.PlanId.Name, K.GroupId.Name, K.Tag.Name, K.Repeat.Name, K.LocalStatus.Name, K.RepeatTag.Name, K.Price.Name };
            store.Rows.Add(new DataReaderValue[] { 5001L, "鲜花", 50L, 500L, 0, 0, "", 0, new DataReaderValue(1.0) });
            store.Rows.Add(new DataReaderValue[] { 5002L, "鲜花", 50L, 500L, 0, 0, "", 0, new DataReaderValue(2.0) });

            Assert.Equal(2, BKeyword.DeleteRepeatKeyword(Acc, new WhereBuilder(), Chosen(), EDelRepeatKeywordType.DeletePriceMin, false, QuaveNor.EMaterialType.Keyword));

            // The repeat read names the keywords the filter found.
            Assert.Contains(store.Read, s => s.Contains("5001") && s.Contains("5002"));
            // 5001 is marked deleted and tagged; 5002 is written only by the repeat-flag refresh of each keyword.
            Assert.Contains(store.Written, s => s.Contains("5001") && !s.Contains("5002") && !s.Contains("repeattag"));
            Assert.DoesNotContain(store.Written, s => s.Contains("5002") && !s.Contains("repeattag"));
        }

        [Fact]
        public void EditPrice_SetPriceWrittenOnTheChosenKeyword_UnchangedOneLeft()
        {
            // KeywordControl's bid edit → BKeyword.EditPrice with a set price of 2: keyword 5001 (bid 1.5) is
            // written, 5002 (already 2) is not; both plans are handed back for the tree.
            store.Header = new[] { K.Price.Name, K.KeywordId.Name, K.AdGroupId.Name, K.PlanId.Name, K.GroupId.Name, K.Keyword.Name, K.Tag.Name, K.LocalStatus.Name };
            store.Rows.Add(new DataReaderValue[] { new DataReaderValue(1.5), 5001L, 500L, 50L, 500L, "鲜花", 0, "" });
            store.Rows.Add(new DataReaderValue[] { new DataReaderValue(2.0), 5002L, 510L, 51L, 510L, "绿植", 0, "" });

            var price = new Prilarix.ExControl.MEditPriceItem { Type = Prilarix.ExControl.EEditPriceType.Price, Value = 2 };
            BKeyword.EditPrice(null, Acc, Chosen(5001, 5002), price, out List<long> plans);

            Assert.Equal(new[] { 50L, 51L }, plans);
            var update = Assert.Single(store.Written);
            Assert.Contains("5001", update);
            Assert.Contains("Price", update);
            Assert.DoesNotContain("5002", update);
        }

        [Fact]
        public void WordEditReplace_LocallyAddedKeywordRewritten_ServerKeywordLeftWithoutBackup()
        {
            // ModuleWordEdit → WordEditManager.WordEdit (replace) → BKeyword.WordEditReplace on the keyword column:
            // 鲜花 → 绿植 in 5001 (added here, tag 1), read after 5002, the server's, which no backup lets change.
            store.Header = new[] { K.KeywordId.Name, K.AdGroupId.Name, K.PlanId.Name, K.GroupId.Name, K.Keyword.Name, K.Tag.Name, K.LocalStatus.Name };
            store.Rows.Add(new DataReaderValue[] { 5002L, 500L, 50L, 500L, "鲜花批发", 0, "" });
            store.Rows.Add(new DataReaderValue[] { 5001L, 500L, 50L, 500L, "鲜花速递", 1, "" });

            var replace = new Prilarix.ExControl.WordReplaceEditModel { FindString = "鲜花", ReplaceString = "绿植", Columns = new List<SqlColumn> { K.Keyword } };
            BKeyword.WordEditReplace(null, Acc, Chosen(5001, 5002), replace, out List<long> plans, out List<long> groups);

            Assert.Equal(new[] { 50L }, plans);
            Assert.Contains(store.Written, s => s.Contains("绿植速递") && s.Contains("5001"));
            Assert.DoesNotContain(store.Written, s => s.Contains("5002") && !s.Contains("5001"));
        }

        [Fact]
        public void UrlEdit_AppendsToTheChosenKeywordsPcUrl_AndHandsBackItsPlanAndGroup()
        {
            // ModuleURLEdit → UrlEditManager.UrlEdit → BKeyword.UrlEdit on the PC URL column (电脑推广URL), appending a query.
            store.Header = new[] { K.KeywordId.Name, K.AdGroupId.Name, K.PlanId.Name, K.GroupId.Name, K.Keyword.Name, K.Tag.Name, K.LocalStatus.Name, K.PcDestinationUrl.Name, K.ParentId.Name };
            store.Rows.Add(new DataReaderValue[] { 5001L, 500L, 50L, 500L, "鲜花", 0, "", "http://a.com/p", 0L });

            var url = new Prilarix.ExControl.URLEditModel { URLOpt = Prilarix.ExControl.EURLEditOpt.Append, Str = "?from=sg", Columns = new List<SqlColumn> { K.PcDestinationUrl } };
            BKeyword.UrlEdit(null, Acc, Chosen(5001), url, out List<long> plans, out List<long> groups);

            Assert.Equal(new[] { 50L }, plans);
            Assert.Equal(new[] { 500L }, groups);
            Assert.Contains(store.Written, s => s.Contains("http://a.com/p?from=sg") && s.Contains("5001"));
        }

        [Fact]
        public void AccountDescription_SavedOnTheAccountsExtendRow()
        {
            // AccountControl's description popup (DescTextClickSubmit): after the platform patch, BAccount.SaveDesc
            // keeps the text on the account's own store.
            BAccount.SaveDesc(Acc, "重点客户");

            var insert = Assert.Single(store.Written);
            Assert.Contains("AccountExtend", insert);
            Assert.Contains("'重点客户'", insert);
            Assert.Contains(Acc.ToString(), insert);
        }
    }
}
