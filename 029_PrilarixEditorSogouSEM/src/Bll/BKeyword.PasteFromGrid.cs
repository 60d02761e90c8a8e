/*
 * Builds keyword export text and keyword queries. PasteFromGrid takes a map from a database key to
 * id lists, reads the matching keyword rows from that key's table index, and appends one delimited
 * line per keyword to the caller's builder. Text fields that contain the delimiter are wrapped in
 * quotes. SelectByGroup returns a reader over one group's keywords joined to the group editor
 * table, with the max price column added. GetKeywordJoins returns a fixed chain of joins from
 * keywords to the editor, group, plan, account and report tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using Prilarix.Data.V3;
using Prilarix.Common;
using log4net;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// 获到修改关键字的结果，保存报告
        /// </summary>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref System.Text.StringBuilder _Builder)
        {
            // An exception ends the whole loop and is only logged. Lines already added to _Builder
            // for earlier keys stay, and the current key's buffer is dropped.
            try
            {
                var keyList = aDic.Keys.ToList();
                for (int i = 0; i < keyList.Count; i++)
                { 
                    long key = keyList[i];
                    //修改关键字对应的数据库索引
                    var kwIndex = DBKeyHelper.GetTableIndex(key);
                    var groupIdArray = aDic[key];
                    // Per-key buffer. It reaches _Builder only after the reader has finished for
                    // this key.
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                    var cmdKeyword = Sem.KeywordList.Select(sqlColumns.ToArray());
                    // The ids listed for this key in aDic are matched against KeywordId.
                    cmdKeyword.WhereBuilder = Sem.KeywordList.KeywordId == groupIdArray.ToArray();
                    cmdKeyword.ExecuteDataReader(kwIndex, (item) =>
                    {
                        // The ordinals 0, 2, 4, 8, 10, 11 and 12 depend on the order of
                        // sqlColumns, so the caller must supply the columns in that layout.
                        long KwId = item.GetInt64(0);
                        string Title = item.GetString(2);
                        int MatchTypeNew = item.GetInt32(4);
                        string PCDestUrlNew = item.GetString(8);
                        string MobileDestUrlNew = item.GetString(10);
                        string Remark = item.GetString(11);
                        string Bid = item.GetString(12);

                        //数据表里面含有逗号，带引号处理
                        Title = Title?.Contains(spltChar) == true ? $"\"{Title}\"" : Title;
                        Remark = Remark?.Contains(spltChar) == true ? $"\"{Remark}\"" : Remark;
                        PCDestUrlNew = PCDestUrlNew?.Contains(spltChar) == true ? $"\"{PCDestUrlNew}\"" : PCDestUrlNew;
                        MobileDestUrlNew = MobileDestUrlNew?.Contains(spltChar) == true ? $"\"{MobileDestUrlNew}\"" : MobileDestUrlNew;

                        /*修改报告文件
                        1 关键字ID 不变
                        2 当前关键字 不变 
                        3 修改的关键字
                        4 当前匹配方式
                        5 修改的匹配方式
                        6 暂时关键字操作不支持修改 行为标记 不变
                        7 当前PC访问URL 不变
                        8 修改的PC访问URL
                        9 当前移动访问URL 不变
                        10 修改的移动访问URL
                        11 备注
                        12 bidprice
                        13 服务器端不用处理
                        客户端修改只能白/黑处理
                        */
                        //ID,原关键字,修改的关键字,批量修改的关键字
                        stringBuilder.AppendLine($"{KwId}{spltChar}{Title}{spltChar}{spltChar}{MatchTypeNew}{spltChar}{spltChar}{spltChar}{PCDestUrlNew}{spltChar}{spltChar}{MobileDestUrlNew}{spltChar}{spltChar}{Remark}{spltChar}{Bid}{spltChar}");
                        // The line just appended has 13 fields, with the "modified" slots 3, 5, 6,
                        // 8 and 10 left empty. The trailing delimiter produces an empty 13th
                        // field. Returning true keeps the reader going.
                        return true;
                    }, 10000, true);
                    _Builder.Append(stringBuilder);
                }
            }
            catch (Exception e)
            {
                // Only the exception is logged; the method returns normally with whatever was
                // appended so far.
                Logger.Error(日志汉化.PasteFromGridError, e);
            }
        }

        /// <summary>
        /// 查询组下面关键字信息，查询出来的数据已经过转换
        /// </summary>
        /// <param name="key"></param>
        /// <param name="group"></param>
        /// <param name="sqlColumns"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static DataReader SelectByGroup(long key, long group, List<SqlColumn> sqlColumns, EPlatform aType = EPlatform.Sogou)
        {
            // The platform enum is cast to int and, together with key, picks the table index. It
            // defaults to Sogou.
            var index = DBKeyHelper.GetTableIndex((int)aType, key);
            // Copies the caller's columns so that adding MaxPrice leaves the caller's list
            // unchanged.
            List<SqlColumn> sqlColumns2 = new List<SqlColumn>();
            sqlColumns2.AddRange(sqlColumns);
            //溢价 GroupEditor.TopPrice 出价上限  GroupEditor.MaxPrice
            //只查询出价，出价上限两个字段。因为界面，关键字编辑只能修改出价和价格上限
            sqlColumns2.Add(Sem.GroupEditor.MaxPrice);

            var cmd = Sem.KeywordList.Select(sqlColumns2.ToArray());
            cmd.WhereBuilder = Sem.KeywordList.GroupId == group;
            // Because this is an inner join, keywords whose group has no GroupEditor row are left
            // out of the result.
            cmd.InnerJoin(Sem.GroupEditor, new ColumnPair(Sem.GroupEditor.GroupId, Sem.KeywordList.GroupId));
            return cmd.ExecuteDataReader(index);
        }


        /// <summary>
        /// Builds the same join list on every call.
        /// </summary>
        public static JoinTable[] GetKeywordJoins(int plat, DBIndex dBIndex)
        {
            // The left joins keep keywords that lack editor, group, plan or account rows.
            List<JoinTable> joinTables = new List<JoinTable>();
            //新关键字编辑 和 批量修改关键字（关键字管理）

            joinTables.Add(new JoinTable(Sem.KeywordList, TableJoin.Left, Sem.KeywordEditor));
            joinTables.Add(new JoinTable(Sem.KeywordList, TableJoin.Left, Sem.GroupList));
            joinTables.Add(new JoinTable(Sem.GroupList, TableJoin.Left, Sem.PlanList));
            joinTables.Add(new JoinTable(Sem.GroupList, TableJoin.Left, Sem.GroupEditor));
            joinTables.Add(new JoinTable(Sem.PlanList, TableJoin.Left, Sem.PlanEditor));
            joinTables.Add(new JoinTable(Sem.PlanList, TableJoin.Left, Sem.Account));

            //报告数据

            joinTables.Add(new JoinTable(Sem.KeywordList, TableJoin.Inner, Sem.KeywordReportConvertStatis));

            return joinTables.ToArray();
        }
    }
}
