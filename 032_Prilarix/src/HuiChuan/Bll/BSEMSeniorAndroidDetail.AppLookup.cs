/*
 * Reads one creative's app qualification record from one of three editor tables: Android detail,
 * iOS app or iOS detail. Each lookup selects a fixed set of columns filtered by the idea id and
 * runs the query on a database index picked from the account id. It returns the first row, or null
 * when nothing matches or the query throws. A static property reads and writes ColumnArray.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAndroidDetail
    {
        /// <summary>
        /// 获取安卓应用资质
        /// </summary>
        public static DataReaderItem? GetAndroidApps(long aAccID, long aIdeaID)
        {
            try
            {
                // Thirteen columns, while the iOS lookups select seven, so package name,
                // permission, privacy, developer and version name are only on the Android row.
                List<SqlColumn> mColumns = new List<SqlColumn>() {
                    SEMSeniorAndroidDetailEditor.Appid,
                    SEMSeniorAndroidDetailEditor.Appname,
                    SEMSeniorAndroidDetailEditor.Apppic,
                    SEMSeniorAndroidDetailEditor.Appdownloadurl,
                    SEMSeniorAndroidDetailEditor.Appdetailurl,
                    SEMSeniorAndroidDetailEditor.Appversionname,
                    SEMSeniorAndroidDetailEditor.Appdeveloper,
                    SEMSeniorAndroidDetailEditor.Apppermission,
                    SEMSeniorAndroidDetailEditor.Appprivacy,
                    SEMSeniorAndroidDetailEditor.Packagename,
                    SEMSeniorAndroidDetailEditor.UpdateTime,
                    SEMSeniorAndroidDetailEditor.EditorTag,
                    SEMSeniorAndroidDetailEditor.MaterialLibRelations
                };
                Command mCommand = SEMSeniorAndroidDetailEditor.Select(mColumns.ToArray());
                mCommand.WhereBuilder = SEMSeniorAndroidDetailEditor.IdeaId == aIdeaID;
                // The account id only picks the database index the query runs on; the filter
                // itself uses the idea id alone.
                DataReader mReader = mCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccID));
                // A null reader or zero rows gives null, the same result as a caught exception, so
                // callers cannot tell a missing record from a failed query.
                if (mReader == null || mReader.Count == 0)
                    return null;
                // Only one row is returned even if several share the idea id; the query sets no
                // ordering, so the database decides which row comes first.
                return mReader.Read().FirstOrDefault();

            }
           
            catch (Exception ex)
            {
                // Any exception is logged under the SQL database error code and swallowed.
                AppLogger.Logger.Error(ErrorCode.SqlDBError, ex);
                return null;
            }
        }

        /// <summary>
        /// 获取iOS应用资质
        /// </summary>
        public static DataReaderItem? GetIOSApps(long aAccID, long aIdeaID)
        {
            try
            {
                // Same pattern as the Android lookup, against the iOS app table, with only id,
                // name, icon, download URL, update time, editor tag and material library
                // relations.
                List<SqlColumn> mColumns = new List<SqlColumn>() {
                    SEMSeniorIosAppEditor.Appid,
                    SEMSeniorIosAppEditor.Appname,
                    SEMSeniorIosAppEditor.Apppic,
                    SEMSeniorIosAppEditor.Appdownloadurl,
                    SEMSeniorIosAppEditor.UpdateTime,
                    SEMSeniorIosAppEditor.EditorTag,
                    SEMSeniorIosAppEditor.MaterialLibRelations
                };
                Command mCommand = SEMSeniorIosAppEditor.Select(mColumns.ToArray());
                mCommand.WhereBuilder = SEMSeniorIosAppEditor.IdeaId == aIdeaID;
                mCommand.GetSqlText(DBKeyHelper.GetDBIndex(aAccID));
                DataReader mReader = mCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccID));
                if (mReader == null || mReader.Count == 0)
                    return null;
                return mReader.Read().FirstOrDefault();

            }

            catch (Exception ex)
            {
                AppLogger.Logger.Error(ErrorCode.SqlDBError, ex);
                return null;
            }
        }

        /// <summary>
        /// 获取iOS详情应用资质
        /// </summary>
        public static DataReaderItem? GetIOSDetailApps(long aAccID, long aIdeaID)
        {
            try
            {
                // Same columns as GetIOSApps, read from the iOS detail table instead.
                List<SqlColumn> mColumns = new List<SqlColumn>() {
                    SEMSeniorIosDetailEditor.Appid,
                    SEMSeniorIosDetailEditor.Appname,
                    SEMSeniorIosDetailEditor.Apppic,
                    SEMSeniorIosDetailEditor.Appdownloadurl,
                    SEMSeniorIosDetailEditor.UpdateTime,
                    SEMSeniorIosDetailEditor.EditorTag,
                    SEMSeniorIosDetailEditor.MaterialLibRelations
                };
                Command mCommand = SEMSeniorIosDetailEditor.Select(mColumns.ToArray());
                mCommand.WhereBuilder = SEMSeniorIosDetailEditor.IdeaId == aIdeaID;
                mCommand.GetSqlText(DBKeyHelper.GetDBIndex(aAccID));
                DataReader mReader = mCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccID));
                if (mReader == null || mReader.Count == 0)
                    return null;
                return mReader.Read().FirstOrDefault();

            }

            catch (Exception ex)
            {
                AppLogger.Logger.Error(ErrorCode.SqlDBError, ex);
                return null;
            }
        }

        /// <summary>
        /// Get and set go straight to the static ColumnArray, so an assignment here changes it for
        /// every code path that reads it.
        /// </summary>
        public static SqlColumn[] SelectedColumn { get => ColumnArray; set => ColumnArray = value; }
    }
}
