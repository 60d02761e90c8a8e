/*
 * Maps one row from a CsvHelper reader into four string values, an account ID, an item ID, an
 * operation and a change value, by looking up named columns. The account and item IDs each try a
 * chain of alternative Chinese and English header names and keep the first non-empty match. Any
 * exception during lookup is logged and swallowed, so fields read before the failure keep their
 * values.
 */
using System;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public class MCsvImport
    {
        #region private

        private string accId;
        private string id;
        private string operation;
        private string changeValue;

        #endregion

        public MCsvImport(CsvHelper.CsvReader reader)
        {
            try
            {
                // TryGetField sets the out value to null when the header is absent, so each later
                // lookup runs only while no earlier header produced text.
                reader.TryGetField<string>("账户ID", out accId);
                if (string.IsNullOrEmpty(accId))
                {
                    reader.TryGetField<string>("客户账户ID", out accId);
                }
                if (string.IsNullOrEmpty(accId))
                {
                    reader.TryGetField<string>("Customer Account ID", out accId);
                }
                if (string.IsNullOrEmpty(accId))
                {
                    reader.TryGetField<string>("CustmerAccountID", out accId);
                }
                reader.TryGetField<string>("广告组ID", out id);
                if (string.IsNullOrEmpty(id))
                {
                    reader.TryGetField<string>("广告ID", out id);
                }
                if (string.IsNullOrEmpty(id))
                {
                    reader.TryGetField<string>("Creative ID", out id);
                }
                if (string.IsNullOrEmpty(id))
                {
                    reader.TryGetField<string>("CreativeID", out id);
                }
                // These two headers have no fallbacks, so a missing column leaves the value null.
                reader.TryGetField<string>("修改类型*", out operation);
                reader.TryGetField<string>("修改值*", out changeValue);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("MCsvImport_MCsvImport_fail:", ex);
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public string AccId
        {
            // Trimmed on read only; the stored value keeps its whitespace, and null stays null.
            get { return accId?.Trim(); }
            set { accId = value; }
        }

        /// <summary>
        /// 广告ID
        /// </summary>
        public string Id
        {
            get { return id?.Trim(); }
            set { id = value; }
        }

        /// <summary>
        /// 修改类型
        /// </summary>
        public string Operation
        {
            // Unlike the IDs, returned untrimmed.
            get { return operation; }
            set { operation = value; }
        }

        /// <summary>
        /// 修改值
        /// </summary>
        public string ChangeValue
        {
            get { return changeValue; }
            set { changeValue = value; }
        }
    }
}
