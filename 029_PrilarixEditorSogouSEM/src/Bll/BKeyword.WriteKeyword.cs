/*
 * Exports one account's keyword rows in a date range to a delimited text file, stores an uploaded
 * file as a keyword data record, and bulk-loads CSV records into the keyword table. The exports
 * query SGKeyword by SGConfigId and Date, write a header of the table's column names, then append
 * one line per reader row through GetStringValue. Progress and cancellation run through BTag, and
 * the row count shown comes from aProgress.PartCount. The static sgKeyword instance supplies the
 * table and column identifiers that all of them use.
 */
using System;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3;
using Prilarix.Common;
using System.Linq;
using System.IO;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Data.V3.Ellanix;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// The single shared SGKeyword instance whose mainTable and column members define the
        /// columns read, written and bulk-loaded by every method here.
        /// </summary>
        private static readonly SGKeyword sgKeyword = new SGKeyword();

        public static bool WriteKeyword(SogouAccount ztAccount, DateTime dtStart, DateTime dtEnd, string filePath, IStatusBarProgress aProgress, IStatusBar aStatus, string spltChar)
        {
            string sql = string.Format(@"SELECT * FROM SGKeyword 
                WHERE SGConfigId = {0} 
                AND (Date between '{1}' AND '{2}')
                ORDER BY Id", ztAccount.Id, dtStart.FormatAsSql(), dtEnd.FormatAsSql());

            SqlColumn[] sqlColumns = sgKeyword.mainTable.GetColumnNames(true).Select(item => new SqlColumn(item)).ToArray();
            int i = 0;
            StringBuilder stringBuilder = new StringBuilder();
            // Every name is followed by the separator, so the header ends with a trailing
            // separator: columns A and B with "," give "A,B,". Data lines follow the same pattern,
            // so their fields line up with the header.
            foreach (SqlColumn item in sqlColumns)
            {
                stringBuilder.Append(item.ColumnName);
                stringBuilder.Append(spltChar);
            }
            stringBuilder.AppendLine();

            bool bReturn = DataBase.RunDataReader(sql, item =>
            {
                // When BTag.Report returns false, the callback returns false without appending the
                // current row.
                if (!BTag.Report(aProgress, sgKeyword, ref i, 10000)) return false;

                foreach (SqlColumn colum in sqlColumns)
                {
                    stringBuilder.Append(GetStringValue(colum, item));
                    stringBuilder.Append(spltChar);
                }
                stringBuilder.AppendLine();
                return true;
            });
            if (bReturn == false)
            {
                aStatus.Msg = "没有数据或被停止。";
                return false;
            }
            // Even when the read returns true, a cancel flagged by BTag gets the same message, and
            // no file is written.
            if (BTag.IsUserCanceled(aProgress))
            {
                aStatus.Msg = "没有数据或被停止。";
                return false;
            }
            aStatus.Msg = $"写入{aProgress.PartCount}行。";
            string content = stringBuilder.ToString();
            // The encoding comes from the SGCity.Encoding setting, while WriteKeywordCSV2 writes
            // UTF-8 instead.
            CharSetEN encoding = Prilarix.Data.V3.Ellanix.SGCity.Encoding;

            // The whole text is held in memory until this point, and File.WriteAllText replaces
            // any existing file at filePath.
            File.WriteAllText(filePath, content, encoding.ToEncoding());
            return true;
        }

        /// <summary>
        /// Only four keyword columns produce text, and any other column yields an empty string. A
        /// null string becomes empty, and the date columns use the 1900-01-01 default when read.
        /// One is formatted as a date only, the other with time to the second.
        /// </summary>
        private static string GetStringValue(SqlColumn column, DataReaderItem item)
        {
            if (column.ColumnName == sgKeyword.dUZ80wvROPb) return $"{item.ReadString(sgKeyword.dUZ80wvROPb) ?? ""}";
            if (column.ColumnName == sgKeyword.BpDh1YHg6FA) return $"{item.ReadString(sgKeyword.BpDh1YHg6FA) ?? ""}";
            if (column.ColumnName == sgKeyword.RducULFv6Uj)
            {
                DateTime? value = item.ReadDateTime(sgKeyword.RducULFv6Uj, new DateTime(1900, 1, 1));
                return $"{value:yyyy-MM-dd}";
            }
            if (column.ColumnName == sgKeyword.XLHAu25J440)
            {
                DateTime? value = item.ReadDateTime(sgKeyword.XLHAu25J440, new DateTime(1900, 1, 1));
                return $"{value:yyyy-MM-dd HH:mm:ss}";
            }
            return string.Empty;
        }

        public static bool WriteKeyword2(string msgFile, string aFilePath, IStatusBar aStatus)
        {
            // The whole file is read as text and re-encoded as UTF-8 bytes, so the stored data is
            // UTF-8 whatever the file's encoding was.
            string fileContent = TextReader.Read(aFilePath);
            byte[] data = Encoding.UTF8.GetBytes(fileContent);
            string filename = Path.GetFileName(aFilePath);
            return WriteKeyword(msgFile, data, filename, aStatus);
        }

        private static bool WriteKeyword(string msgFile, byte[] data, string filename, IStatusBar aStatus)
        {
            // The record is tagged with the keyword group, and it holds the file's raw content
            // rather than parsed keyword rows.
            SgData value = new SgData
            {
                FileName = filename,
                Data = data,
                MsgFile = msgFile,
                Group = SgData.Type_Keyword,
            };
            bool bReturn = DataBase.AddOrSave(value);
            if (bReturn)
            {
                aStatus.Msg = "导入成功。";
            }
            else
            {
                aStatus.Msg = "导入失败，请检查文件是否符合要求。";
            }
            return bReturn;
        }

        public static bool WriteKeywordCSV(string aFilePath, IStatusBarProgress aProgress, IStatusBar aStatus, SqlColumn[] sqlColumns, string spltChar)
        {
            using (BulkOperation bulk = DataBase.CreateBulkOperation(sgKeyword.mainTable))
            {
                int i = 0;
                bool bReturn = TextReader.ReadCSV(aFilePath, item =>
                {
                    if (!BTag.Report(aProgress, sgKeyword, ref i, 10000)) return false;

                    // Each bulk row gets the account id first, then each mapped column taken from
                    // the CSV field at that column's Index, then the customer id column.
                    bulk.DataRow.SetValue(new BParam("SGConfigId", aProgress.ZtAccount.Id).ToBValue());
                    foreach (SqlColumn sqlColumn in sqlColumns)
                    {
                        bulk.DataRow.SetValue(new BParam(sqlColumn.ColumnName, item[sqlColumn.Index]).ToBValue());
                    }
                    bulk.DataRow.SetValue(new BParam(sgKeyword.JSoswpbJKyg.ColumnName, aProgress.CustomerId).ToBValue());
                    return bulk.AddDataRow();
                });

                // BulkCommit is evaluated before the read result, so the rows already added are
                // committed even when reading stopped early.
                bReturn = bulk.BulkCommit() && bReturn;
                // A cancel clears the status and returns false, even though the commit above has
                // already run.
                if (BTag.IsUserCanceled(aProgress))
                {
                    aStatus.Msg = "";
                    return false;
                }
                aStatus.Msg = $"写入{aProgress.PartCount}行。";
                return bReturn;
            }
        }

        public static bool WriteKeywordCSV2(SogouAccount ztAccount, DateTime dtStart, DateTime dtEnd, string filePath, IStatusBarProgress aProgress, IStatusBar aStatus, string spltChar)
        {
            string sql = string.Format(@"SELECT * FROM SGKeyword 
                WHERE SGConfigId = {0} 
                AND (Date between '{1}' AND '{2}')
                ORDER BY Id", ztAccount.Id, dtStart.FormatAsSql(), dtEnd.FormatAsSql());

            SqlColumn[] sqlColumns = sgKeyword.mainTable.GetColumnNames(true).Select(item => new SqlColumn(item)).ToArray();
            // The Index of titles is compared with each column's Index below to pick the column
            // whose value is wrapped in quotes.
            SqlColumn titles = new SqlColumn(ArrayFind.Find2(sgKeyword.mainTable.GetFieldNames(true), sqlColumns.Select(s => s.ColumnName).ToArray()));
            int i = 0;
            StringBuilder stringBuilder = new StringBuilder();
            foreach (SqlColumn item in sqlColumns)
            {
                stringBuilder.Append(item.ColumnName);
                stringBuilder.Append(spltChar);
            }
            stringBuilder.AppendLine();

            using (BulkOperation bulk = DataBase.CreateBulkOperation(sgKeyword.mainTable))
            {
                bool bReturn = DataBase.RunDataReader(sql, item =>
                {
                    // Report is called here without the 10000 argument that the other loops pass.
                    if (!BTag.Report(aProgress, sgKeyword, ref i)) return false;

                    bulk.DataRow.SetValue(new BParam("SGConfigId", aProgress.ZtAccount.Id).ToBValue());

                    foreach (SqlColumn colum in sqlColumns)
                    {
                        string value = GetStringValue(colum, item).ToString();
                        // For the matching column, a value abc becomes "abc" with the quotes
                        // included, in both the file line and the bulk row value.
                        if (colum.Index == titles.Index) value = $@"""{value}""";
                        stringBuilder.Append(value);
                        stringBuilder.Append(spltChar);

                        bulk.DataRow.SetValue(new BParam(colum.ColumnName, value).ToBValue());
                    }
                    stringBuilder.AppendLine();

                    bulk.DataRow.SetValue(new BParam(sgKeyword.JSoswpbJKyg.ColumnName, aProgress.CustomerId).ToBValue());
                    // A row ends the read when AddDataRow fails or BTag.aUserCanceled is set.
                    return bulk.AddDataRow() && !BTag.aUserCanceled;
                });
                if (BTag.IsUserCanceled(aProgress))
                {
                    aStatus.Msg = "";
                    return false;
                }
                aStatus.Msg = $"写入{aProgress.PartCount}行。";
                string content = stringBuilder.ToString();

                // This export always writes UTF-8, unlike WriteKeyword, which uses the configured
                // encoding.
                File.WriteAllText(filePath, content, Encoding.UTF8);
                return true;
            }
        }
    }
}
