using System.Collections.Generic;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.ExControl;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor (parts 029/030): the jobs the client's screens start, followed under
    /// the screens (Mono has no WPF).
    /// </summary>
    public class SogouScreensTests
    {
        [Fact]
        public void BatchAdd_SpreadsSelectRowsOverEverySelectedGroup_AndCountsContainRowsOfAnUnknownAccountAsFailed()
        {
            // ModuleBatchAdd's submit → BatchAddManager.Add → BBatchWorkData.KeywordBatchAdd per group:
            // two keyword lines (numbered as the editor numbers them) go to each of the two selected groups.
            var select = new BatchEditSelectInfo
            {
                BatchType = EBatchEditSelectType.Select,
                SplitType = '\t',
                TypeOfAdd = AddType.NewAdd,
                Document = new[] { "1.kw1\t1\t0.5", "2.kw2", "" },
                SelectParent = new Dictionary<long, Dictionary<long, List<long>>> { { 7, new Dictionary<long, List<long>> { { 70, new List<long> { 700, 701 } } } } },
            };
            var progress = new Prilarix.Common.Progress("batch add");
            List<long> accounts = BatchAddManager.Add(progress, select, ELocalMateriayType.Keyword, out int rows);
            Assert.Equal(new List<long> { 7 }, accounts);
            Assert.Equal(4, rows);
            Assert.Equal(8, progress.TotalValue);

            // Add rows name their account, plan and group first: an account the client does not hold is one failure, and nothing is added.
            var contain = new BatchEditSelectInfo
            {
                BatchType = EBatchEditSelectType.Contain,
                SplitType = ',',
                TypeOfAdd = AddType.NewAdd,
                Document = new[] { "nobody,plan,group,kw1" },
            };
            progress = new Prilarix.Common.Progress("batch add");
            accounts = BatchAddManager.Add(progress, contain, ELocalMateriayType.Keyword, out rows);
            Assert.Empty(accounts);
            Assert.Equal(0, rows);
            Assert.Equal(1, Prilarix.Common.MyConvert.ToInt(progress.Tag, 0));
        }

        [Fact]
        public void KeywordAdd_NewKeyword_ValidatedAsTheAddPopupSubmitsIt()
        {
            // KeywordAdd.GetValue fills an MKeyword (one word per line of the word box) and hands it to
            // KeywordValid.ValidModel: a word with a bid, a match type and an http address passes; an
            // empty word line stops the add under the editor's keyword column.
            var keyword = new MKeyword
            {
                Words = new List<string> { "鲜花速递" },
                Price = 1.5,
                PriceType = QuaveNor.SEM.EPriceType.Price,
                MatchType = 1,
                VisitUrl = "http://www.example.com/",
                MobileVisitUrl = "",
            };
            Assert.Null(Prilarix.Editor.SogouSEM.Valid.KeywordValid.ValidModel(keyword));

            keyword.Words = new List<string> { "" };
            var error = Prilarix.Editor.SogouSEM.Valid.KeywordValid.ValidModel(keyword);
            Assert.NotNull(error);
            Assert.Equal(901633, error.ErrorCode);
            Assert.Equal(Prilarix.Data.V3.Sem.KeywordEditor.Keyword.Name, error.ColumnName);
        }

        [Fact]
        public void AddressCheck_ComparesTheSiteUnderATwoLevelSuffix_AndReadsHttpsAddresses()
        {
            // ValidCommon.ValidateDomain, as DomainValid checks a keyword's or idea's address against the account's
            // allowed domains: an https page of the allowed site passes, a site of another owner under .com.cn fails.
            var allowed = new List<string> { "www.a.com.cn" };
            Assert.True(Prilarix.Editor.SogouSEM.Valid.ValidCommon.ValidateDomain(allowed, "https://shop.a.com.cn/p"));
            Assert.False(Prilarix.Editor.SogouSEM.Valid.ValidCommon.ValidateDomain(allowed, "http://www.b.com.cn/p"));
        }
    }
}
