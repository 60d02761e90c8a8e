/*
 * Builds and runs keyword queries against the QianChuan keyword tables. Every query runs on the
 * database that DBKeyHelper.GetDBIndex picks from an account id, and each method returns a
 * DataReader. The static column sets let callers choose which columns to display or to pull for
 * report details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using System.Data;
using System.Data.SqlClient;
using Prilarix.QianChuan.Helper;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.V4;
namespace Prilarix.QianChuan.Bll
{
    using QianChuan = Prilarix.Data.V3.QianChuan;

    public class BKeyword
    {
        public static Column[] SelectedColumn { get; set; }
        /// <summary>
        /// Maps each display label to the column it shows, drawn from the account, plan, group,
        /// keyword and keyword-list tables.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            {"账户名称" , QianChuan.Account.AccountName},
            {"计划名称" , QianChuan.PlanList.PlanName},
            {"单元名称" , QianChuan.GroupList.GroupName},
            {"关键词ID" , QianChuan.Keyword.KeywordId},
            {"关键词名称" , QianChuan.KeywordList.Word},
            {"暂停" , QianChuan.Keyword.Pause},
            {"匹配方式" , QianChuan.Keyword.MatchType},
        };

        /// <summary>
        /// Column set for report details. It adds the account id and keyword-list word id, which
        /// DisplayColumn does not include.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            QianChuan.Account.AccountId,
            QianChuan.Account.AccountName,
            QianChuan.PlanList.PlanName,
            QianChuan.GroupList.GroupName,
            QianChuan.Keyword.KeywordId,
            QianChuan.KeywordList.WordId,
            QianChuan.KeywordList.Word,

            QianChuan.Keyword.MatchType,
            QianChuan.Keyword.Pause
        };

        /// <summary>
        /// Selects only the requested Keyword columns, with no filter or join, on the account's
        /// database.
        /// </summary>
        public static DataReader Select(long accId, params SqlColumn[] columns)
        {
            return QianChuan.Keyword.Select(columns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        //获取指定关键词
        public static DataReader SelectList(long accId, List<long> keywordId)
        {
            var tmp = QianChuan.Keyword.Select();
            // Filters on every id in the list, converted to an array for the condition.
            tmp.WhereBuilder = QianChuan.Keyword.KeywordId == keywordId.ToArray();
            tmp.InnerJoin(QianChuan.KeywordList, new ColumnPair(QianChuan.Keyword.KeywordId, QianChuan.KeywordList.KeywordId));
            return tmp.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        //账户关键词列表
        public static DataReader SelectKeywordList(long accId, long planId)
        {
            // Joins the keyword-list table so the word text can be returned alongside the match
            // type, then filters by the plan id stored on the list rows.
            var tmp = QianChuan.Keyword.Select(QianChuan.KeywordList.Word, QianChuan.Keyword.MatchType);
            tmp.InnerJoin(QianChuan.KeywordList, new ColumnPair(QianChuan.Keyword.KeywordId, QianChuan.KeywordList.KeywordId));
            tmp.WhereBuilder = QianChuan.KeywordList.PlanId==planId;
            return tmp.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        public static DataReader GetKeywordReport(DateTime bdate, DateTime edate, QuaveNor.Ellanix.V4.SelectedIndex<long> itemKey, SqlColumn[] columns)
        {
            // A null or empty key set returns an empty reader without touching the database.
            if (itemKey.keys == null || itemKey.keys.Count <= 0) return new DataReader();
            int minday = Tools.GetDay(bdate);
            int maxday = Tools.GetDay(edate);

            // Each long key is added as a Value so the keys can form one array condition on
            // KeywordId.
            List<Value> valuse = new List<Value>();
            foreach (var tmp in itemKey.keys)
            {
                valuse.Add(tmp);
            }
            WhereBuilder wb = new WhereBuilder();
            wb.And(QianChuan.KeywordList.KeywordId == valuse.ToArray());
            var selectCommand = QianChuan.KeywordList.Select(columns);
            // Joining on GroupId lets the caller's columns include group fields such as the group
            // name.
            selectCommand.InnerJoin(QianChuan.GroupList, new ColumnPair(QianChuan.KeywordList.GroupId, QianChuan.GroupList.GroupId));
            selectCommand.WhereBuilder = wb;
            // The database is chosen from the account id carried in itemKey, not from a separate
            // parameter.
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(itemKey.accId), selectCommand);
        }
    }
}
