/*
 * Reads account-level report data for one account. Each method turns the account id into a table
 * index with DBKeyHelper. It then builds a select over a Sem table with the requested columns and
 * the caller's WhereBuilder, and runs it against that index. All three methods return null when
 * the account id is 0, or log any exception and return null.
 */
#region

using System;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using System.Linq;
using System.Data;

#endregion

namespace Prilarix.Editor.SogouSEM.Bll
{
    #region 账户报表


    public class BReport
    {
        #region  获取报表

        public static DataReader GetAccountReport(long aAccId, WhereBuilder aBuilder, params SqlColumn[] aColumn)
        {
            try
            {
                // An id of 0 returns before any command is built or run.
                if (aAccId == 0)
                {
                    return null;
                }

                var idx = DBKeyHelper.GetTableIndex(aAccId);
                var cmd = Sem.AccountReport.Select(aColumn);
                cmd.WhereBuilder = aBuilder;
                var reader = cmd.ExecuteDataReader(idx);
                return reader;
            }
            catch (Exception ex)
            {
                Logger.Error("BReport.GetDataAccountReport:", ex);
                return null;
            }
        }

        /// <summary>
        /// Selects from Account left-joined to AccountReport and AccountReportConvert, so account
        /// rows can come back even where a report or conversion row is absent.
        /// </summary>
        public static DataReader GetAccountAllReport(long aAccId, WhereBuilder aBuilder, params SqlColumn[] aColumn)
        {
            try
            {
                if (aAccId == 0)
                {
                    return null;
                }
                var idx = DBKeyHelper.GetTableIndex(aAccId);
                var cmd = Sem.Account.Select(aColumn);
                cmd.WhereBuilder = aBuilder;
                cmd.LeftJoin(Sem.AccountReport);
                cmd.LeftJoin(Sem.AccountReportConvert);
                var reader = cmd.ExecuteDataReader(idx);
                return reader;
            }
            catch (Exception ex)
            {
                Logger.Error("BReport.GetDataAccountReport:", ex);
                return null;
            }
        }

        /// <summary>
        /// Follows the same flow as GetAccountReport, but reads the conversion report table.
        /// </summary>
        public static DataReader GetAccountConvReport(long aAccId, WhereBuilder aBuilder, params SqlColumn[] aColumn)
        {
            try
            {
                if (aAccId == 0)
                {
                    return null;
                }

                var idx = DBKeyHelper.GetTableIndex(aAccId);
                var cmd = Sem.AccountReportConvert.Select(aColumn);
                cmd.WhereBuilder = aBuilder;
                var reader = cmd.ExecuteDataReader(idx);
                return reader;
            }
            catch (Exception ex)
            {
                Logger.Error("BReport.GetAccountConvReport:", ex);
                return null;
            }
        }
        #endregion
    }

    #endregion
}
