using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The grids' advanced search (031): a filter choice becomes a where-condition on a Data.V3
    /// column through AdvSearchManager.FilterValue, the way the screens build their queries.
    /// </summary>
    public class ExControlTests
    {
        private static readonly DBKey Feed = new DBKey(8);
        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = "feed", Plat = 8 };

        private sealed class Keyword : Table
        {
            public readonly Column KeywordId, Word;

            public Keyword() : base("Keyword", "关键词", Feed)
            {
                KeywordId = Create("KeywordId", "关键词ID", DataType.Int64, true);
                Word = Create("Word", "关键词", DataType.String, 256, false);
                SetPrimaryKey(KeywordId);
            }
        }

        private static string Where(Column column, EFilterSign sign, params object[] values)
        {
            var filter = new MSearchFilterItem { FilterSign = sign };
            foreach (var v in values)
            {
                filter.AddValue(v);
            }
            return AdvSearchManager.FilterValue(column, filter).GetText(Index, ColumnNameStyle.Name);
        }

        [Fact]
        public void FilterValue_TextSignsBecomeLikeConditionsOverEveryValue()
        {
            var k = new Keyword();
            // Contains: any of the values, each wrapped in wildcards.
            Assert.Equal(" where (Word LIKE '%sale%' OR Word LIKE '%deal%')", Where(k.Word, EFilterSign.Like, "sale", "deal"));
            // Right-contains: a leading wildcard only; one value gives a single LIKE.
            Assert.Equal(" where Word LIKE '%shoe'", Where(k.Word, EFilterSign.RightLike, "shoe"));
            // Equal with several values is IN; no value gives no condition at all.
            Assert.Equal(" where KeywordId IN (1,2)", Where(k.KeywordId, EFilterSign.Equal, 1L, 2L));
            Assert.Equal(string.Empty, Where(k.Word, EFilterSign.Like));
        }

        [Fact]
        public void FilterValue_BeginsWithMatchesOnlyTextThatStartsWithTheValue()
        {
            var k = new Keyword();
            // "Begins with" (the sign the text filter offers) is LIKE 'value%'; "does not begin with" is its negation.
            Assert.Equal(" where Word LIKE 'sale%'", Where(k.Word, EFilterSign.BeginLike, "sale"));
            Assert.Equal(" where Word NOT LIKE 'sale%'", Where(k.Word, EFilterSign.NoBeginLike, "sale"));
        }

        [Fact]
        public void GridSelectedRows_KeyFilterKeepsOnlyTheSelectedOrTheUnselectedKeys()
        {
            var k = new Keyword();
            // ExGridDataHelper's single-key filter: the selected keys (In), or all but the unselected ones (NotIn).
            var selected = new WhereBuilder();
            selected.And(new Parameter(k.KeywordId, Operator.In, new[] { new Value(3L), new Value(5L) }));
            Assert.Equal(" where KeywordId IN (3,5)", selected.GetText(Index, ColumnNameStyle.Name));
            var except = new WhereBuilder();
            except.And(new Parameter(k.KeywordId, Operator.NotIn, new[] { new Value(4L) }));
            Assert.Equal(" where KeywordId<>4", except.GetText(Index, ColumnNameStyle.Name));
        }

        [Fact]
        public void ColumnToTableString_IsTheTableDotColumnFormATemplateLooksUpAgain()
        {
            var k = new Keyword();
            Assert.Equal("Keyword.Word", k.Word.ToTableString());
            // NOT LIKE over a list: the column matches none of the patterns.
            Assert.Equal("(Word NOT LIKE '%a%' AND Word NOT LIKE '%b%')",
                (k.Word ^ new Value[] { "%a%", "%b%" }).ToSqlCondition(Index, ColumnNameStyle.Name));
        }

        private static MSearchFilterItem Item(EFilterSign sign, params object[] values)
        {
            var filter = new MSearchFilterItem { FilterSign = sign };
            foreach (var v in values)
            {
                filter.AddValue(v);
            }
            return filter;
        }

        [Fact]
        public void ExGridDataAutoFilter_ListFiltersAreInAndRangeFiltersAreBounds()
        {
            var k = new Keyword();
            // An enum column's filter (ExGridData: In) keeps the rows whose value is in the list.
            Assert.Equal(" where KeywordId IN (3,5)", ((SqlColumn)k.KeywordId).In(Item(EFilterSign.包含在, 3L, 5L)).GetText(Index, ColumnNameStyle.Name));
            // A number range (ExGridData: Between) is inclusive at both ends; one bound gives only the lower one.
            Assert.Equal(" where KeywordId>=10 and KeywordId<=20", ((SqlColumn)k.KeywordId).Between(Item(EFilterSign.介于, 10L, 20L)).GetText(Index, ColumnNameStyle.Name));
            Assert.Equal(" where KeywordId>=10", ((SqlColumn)k.KeywordId).GreaterOrLess(Item(EFilterSign.大于等于, 10L)).GetText(Index, ColumnNameStyle.Name));
            // A filter with no values adds no condition.
            Assert.Equal(string.Empty, ((SqlColumn)k.KeywordId).In(Item(EFilterSign.包含在)).GetText(Index, ColumnNameStyle.Name));
        }

        [Fact]
        public void ExGridDataMatchFilter_EndsWithIsLikeWithALeadingWildcardAndNotEndsWithItsNegation()
        {
            var k = new Keyword();
            // A text column's "ends with" filter (the match builder) keeps the rows whose text ends with the value.
            Assert.Equal(" where Word LIKE '%shoe'", ((SqlColumn)k.Word).In(Item(EFilterSign.结尾, "shoe")).GetText(Index, ColumnNameStyle.Name));
            Assert.Equal(" where Word NOT LIKE '%shoe'", ((SqlColumn)k.Word).In(Item(EFilterSign.不结尾, "shoe")).GetText(Index, ColumnNameStyle.Name));
        }

        [Fact]
        public void WordEditRegex_FindsTheTermLiterally()
        {
            // A bar is text, not an alternative: only "a|b" is replaced, not each "a" and "b".
            Assert.Equal("x-ab", WordEditHelper.GetWordEditRegex("a|b", EWordReplaceOpt.None).Replace("a|b-ab", "x"));
            // A backslash or a caret in the term is found as it stands.
            Assert.Equal("D:/x", WordEditHelper.GetWordEditRegex(@"\", false).Replace(@"D:\x", "/"));
            Assert.Matches(WordEditHelper.GetWordEditRegex("2^3", EWordReplaceOpt.Case), "x 2^3");
        }
    }
}
