/*
 * Reads an account's report, conversion and joined account data from the database shard chosen by
 * the account id, filtered by a caller-supplied WhereBuilder and limited to the requested columns.
 * Each method returns the reader it gets from the query. A zero account id or any exception gives
 * null, so callers must check for null.
 */
using System;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public class BReport
    {
        public static DataReader GetAccountReport(long aAccId, WhereBuilder aBuilder, SqlColumn[] aColumn)
        {
            try
            {
                // Zero counts as no account and returns null without any database call, the same
                // result a failure gives.
                if (aAccId == 0) return null;
                // The shard key comes from the account id, so the query runs against the shard
                // that the account maps to.
                var _ShardKey = DBKeyHelper.GetTableIndex(0, aAccId);

                var _Cmd = Sem.AccountReport.Select(aColumn);
                _Cmd.WhereBuilder = aBuilder;

                var _DataReader = _Cmd.ExecuteDataReader(_ShardKey);
                return _DataReader;
            }
            catch (Exception ex)
            {
                Logger.log.Error("GetAccountReport<BReport>", ex);
                return null;
            }

        }

        public static DataReader GetAccountAllReport(long aAccId, WhereBuilder aBuilder, SqlColumn[] aColumn)
        {
            try
            {
                if (aAccId == 0) return null;
                var _ShardKey = DBKeyHelper.GetTableIndex(0, aAccId);

                var _Cmd = Sem.Account.Select(aColumn);
                _Cmd.WhereBuilder = aBuilder;
                // The query starts from the account table and left joins both report tables, so
                // account rows are kept even when no report or conversion row joins to them.
                _Cmd.LeftJoin(Sem.AccountReport);
                _Cmd.LeftJoin(Sem.AccountReportConvert);

                var _DataReader = _Cmd.ExecuteDataReader(_ShardKey);
                return _DataReader;
            }
            catch (Exception ex)
            {
                Logger.log.Error("GetAccountReport<BReport>", ex);
                return null;
            }

        }

        public static DataReader GetAccountConvReport(long aAccId, WhereBuilder aBuilder, SqlColumn[] aColumn)
        {
            try
            {
                if (aAccId == 0) return null;
                var _ShardKey = DBKeyHelper.GetTableIndex(0, aAccId);

                var _Cmd = Sem.AccountReportConvert.Select(aColumn);

                _Cmd.WhereBuilder = aBuilder;

                var _DataReader = _Cmd.ExecuteDataReader(_ShardKey);
                return _DataReader;
            }
            catch (Exception ex)
            {
                Logger.log.Error("GetAccountConvReport<BReport>", ex);
                return null;
            }

        }
    }
}
