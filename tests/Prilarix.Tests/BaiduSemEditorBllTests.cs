using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using SqliteAccess2;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Baidu SEM editor's Bll (issue 9, 027): a copied or imported idea gets its IdeaList row
    /// through BIdeaList, and a removed one loses it, run against in-memory SQLite with the
    /// statement frame written here, as DataLayerTests does.
    /// </summary>
    public class BaiduSemEditorBllTests
    {
        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = Sem.db_name };

        private static List<string> Run(SqliteConnectionSource source, params string[] sqls)
        {
            var rows = new List<string>();
            Assert.True(source.InvokeWithConnection(conn =>
            {
                foreach (var sql in sqls)
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        using (DbDataReader reader = cmd.ExecuteReader())
                            while (reader.Read())
                                rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
                    }
            }));
            return rows;
        }

        private static string Values(Command insert, out string names)
        {
            Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (type, v) => v.ToString(), out names, out string values));
            return values;
        }

        [Fact]
        public void IdeaCopy_ListRowCarriesTextsAndTemplate_DeleteRemovesEveryListedIdea()
        {
            var t = Sem.IdeaList;
            string names;
            string copied = Values(BIdeaList.InsertCommand(11L, 22L, 33L, "鲜花速递", "d1", "d2", 5), out names);
            // A row copied with the title only keeps no descriptions and template 0.
            string titled = Values(BIdeaList.InsertCommand(12L, 22L, 33L, "花店"), out string names2);
            Assert.Equal(names, names2);
            // The ids come as a List<long>: one IN list over all of them (Column == long[]).
            string delete = BIdeaList.DeleteCommand(new List<long> { 11L, 12L }).WhereBuilder.GetText(Index, ColumnNameStyle.Name);
            Assert.Equal(" where IdeaId IN (11,12)", delete);

            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Assert.Equal(new[] { "11|22|33|鲜花速递|d1|d2|5", "12|22|33|花店|||0", "0" }, Run(source,
                $"CREATE TABLE IdeaList ({string.Join(", ", t.GetColumns().Select(c => c.Name))})",
                $"INSERT INTO IdeaList ({names}) VALUES {copied}",
                $"INSERT INTO IdeaList ({names}) VALUES {titled}",
                "SELECT IdeaId, GroupId, PlanId, Title, Description1, Description2, TemplateId FROM IdeaList ORDER BY IdeaId",
                $"DELETE FROM IdeaList{delete}",
                "SELECT COUNT(*) FROM IdeaList"));
        }

        [Fact]
        public void TrackingParameter_AddedBeforeTheFragment_StrippedAgain()
        {
            // The URL edit of the editor's keywords and creatives: the "@" tracking parameter goes in
            // first (EditorConfig.ParaPosition 0), before the "#" part, and GetDelNewUrl takes it out.
            var added = Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl("http://a.com/p?x=1#top", "@k=1");
            Assert.True(added.Result);
            Assert.Equal("http://a.com/p?@k=1&x=1#top", added.NewValue);

            var stripped = Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetDelNewUrl(added.NewValue);
            Assert.True(stripped.Result);
            Assert.Equal("http://a.com/p?x=1#top", stripped.NewValue);
        }

        [Fact]
        public void TrackingParameter_Rules_ReplaceOldOne_PositionSetting_NoQuery_NoUrl()
        {
            // An earlier "@" parameter is replaced, not repeated.
            Assert.Equal("http://a.com?@k=2&x=1", Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl("http://a.com?@old=1&x=1", "@k=2").NewValue);
            // A URL without a query gets one.
            Assert.Equal("http://a.com?@k=2", Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl("http://a.com", "@k=2").NewValue);
            // Any other ParaPosition puts the parameter last.
            int position = Prilarix.Editor.BaiduSEM.Client.Config.EditorConfig.ParaPosition;
            try
            {
                Prilarix.Editor.BaiduSEM.Client.Config.EditorConfig.ParaPosition = 1;
                Assert.Equal("http://a.com?x=1&@k=2", Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl("http://a.com?x=1", "@k=2").NewValue);
            }
            finally
            {
                Prilarix.Editor.BaiduSEM.Client.Config.EditorConfig.ParaPosition = position;
            }
            // No URL: a failed result; stripping the only parameter drops the "?" too.
            Assert.False(Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl(null, "@k=2").Result);
            Assert.Equal("a.com", Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetDelNewUrl("a.com?@x").NewValue);
        }
    }
}
