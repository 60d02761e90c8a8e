/*
 * Turns keyword rows into delimited text for pasting, selects a group's keywords with the group's
 * maximum price, and lists the joins that link keywords to their group, plan, account and report
 * tables. PasteFromGrid runs one query per dictionary key and builds the text itself.
 * SelectByGroup hands its open reader back to the caller. GetKeywordJoins only builds join
 * descriptions, and the three methods share no state.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// Each key in aDic picks the table index, and its list holds the keyword ids to read from
        /// there. Every row becomes one line of column values in sqlColumns order, ending in CRLF.
        /// Any exception is logged and swallowed, so _Builder keeps the text of keys already
        /// finished.
        /// </summary>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar
            , ref StringBuilder _Builder
            )
        {
            try
            {
                DBIndex dBIndex = null;
                List<long> vs = aDic.Keys.ToList();
                for (int i = 0; i < vs.Count; i++)
                {
                    long keyw = vs[i];
                    // The platform is fixed to Baidu here, so only the key changes which index is
                    // used.
                    dBIndex = DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, keyw);
                    var list = aDic[keyw];
                    StringBuilder stringBuilder = new StringBuilder();
                    var command = Sem.KeywordList.Select(sqlColumns.ToArray());
                    command.WhereBuilder = Sem.KeywordList.KeywordId == list.ToArray();
                    command.ExecuteDataReader(dBIndex, (item) =>
                    {
                        var values = new string[sqlColumns.Count];
                        for (int j = 0; j < sqlColumns.Count; j++)
                        {
                            var value = item[sqlColumns[j]];
                            if (value is DateTime)
                            {
                                values[j] = DateHelper.ToString(value);
                            }
                            else if (value is DateTime?)
                            {
                                values[j] = DateHelper.ToString(value);
                            }
                            else
                            {
                                values[j] = value.ToString();
                            }
                        }
                        // For example, values "kw" and "3" with spltChar ',' give the line
                        // "kw,3\r\n".
                        stringBuilder.Append(string.Join(spltChar.ToString(), values).ToString() + "\r\n");
                        return true;
                    }, 10000, true);
                    // A key's text joins the shared builder only after all its rows are read.
                    _Builder.Append(stringBuilder);
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("批量粘贴", ex);

            }
        }

        /// <summary>
        /// The caller's column list is copied so that adding MaxPrice leaves it unchanged. Because
        /// of the inner join, keywords whose group has no GroupEditor row are left out.
        /// </summary>
        public static DataReader SelectByGroup(long key, long group, List<SqlColumn> sqlColumns, EPlatform aType = EPlatform.Baidu)
        {
            var dbIndex = DBKeyHelper.GetTableIndex((int)aType, key);


            List<SqlColumn> sqlColumns1 = new List<SqlColumn>();
            sqlColumns1.AddRange(sqlColumns);
            sqlColumns1.Add(Sem.GroupEditor.MaxPrice);
            var command = Sem.KeywordList.Select(sqlColumns1.ToArray());
            command.WhereBuilder = Sem.KeywordList.GroupId == group;
            command.InnerJoin(Sem.GroupEditor, new ColumnPair(Sem.GroupEditor.GroupId, Sem.KeywordList.GroupId));
            return command.ExecuteDataReader(dbIndex);
        }

        /// <summary>
        /// The left joins keep keywords that lack editor, group, plan or account rows. The final
        /// inner join keeps only keywords that have a KeywordReportConvertStatis row.
        /// </summary>
        public static JoinTable[] GetKeywordJoins(int plat, DBIndex dBIndex)
        {
            var joins = new List<JoinTable>();
            joins.Add(new JoinTable(Sem.KeywordList, TableJoin.LeftJoin, Sem.KeywordEditor));
            joins.Add(new JoinTable(Sem.KeywordList, TableJoin.LeftJoin, Sem.GroupList));
            joins.Add(new JoinTable(Sem.GroupList, TableJoin.LeftJoin, Sem.PlanList));
            joins.Add(new JoinTable(Sem.GroupList, TableJoin.LeftJoin, Sem.GroupEditor));
            joins.Add(new JoinTable(Sem.PlanList, TableJoin.LeftJoin, Sem.PlanEditor));
            joins.Add(new JoinTable(Sem.PlanList, TableJoin.LeftJoin, Sem.Account));
            joins.Add(new JoinTable(Sem.KeywordList, TableJoin.InnerJoin, Sem.KeywordReportConvertStatis));

            return joins.ToArray();
        }
    }
}
