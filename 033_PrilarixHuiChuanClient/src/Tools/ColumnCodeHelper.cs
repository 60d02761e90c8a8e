/*
 * Builds C# initializer text for ColumnConfigModel entries from the column configuration lists.
 * DumpDisplayColumns walks BAccount.DisplayColumn and the ColumnConfigHelper lists. For each
 * action-conversion column it finds the DisplayColumn key through FindTableNameByColName and
 * formats the entry with BuildColumnCode; the results stay in local strings. BuildPlanColumnCode
 * numbers the plan columns in list order before formatting them. ShowMessage wraps JwMessageBox.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Text;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Tools
{
    class ColumnCodeHelper
    {
        /// <summary>
        /// The box offers only the 确定 button, so the result is true when it closes with OK.
        /// </summary>
        static internal bool? ShowMessage(String msg, String title = "提示", bool isShowEachTime = false)
        {
            return JwMessageBox.Show(msg, title, JwMessageBoxButton.确定) == MessageBoxResult.OK;
        }

        static internal void DumpDisplayColumns()
        {
            try
            {
                string str = string.Empty;
                StringBuilder builder = new StringBuilder();
                foreach (KeyValuePair<string, Prilarix.Data.Column> pair in Prilarix.HuiChuan.Bll.BAccount.DisplayColumn)
                {
                    // Keys ending in _webState, _appState or _callState are left out.
                    // FindTableNameByColName tags these same suffixes with a bracketed label.
                    if (!pair.Key.EndsWith("_webState") &&
                        !pair.Key.EndsWith("_appState") &&
                        !pair.Key.EndsWith("_callState") &&
                        true
                        )
                    {
                        builder.AppendLine(pair.Key + "-->" + pair.Value.Title);
                    }
                }
                string str2 = builder.ToString();

                // nameDic gathers the configured column keys from every list. If a ColumnName
                // repeats, the later list's Name overwrites the earlier one.
                Dictionary<string, string> nameDic = new Dictionary<string, string>();
                foreach (var col in ColumnConfigHelper.mShowColumn)
                {
                    nameDic[col.ColumnName] = col.Name;
                }
                foreach (var col in ColumnConfigHelper.mVideoColumn)
                {
                    nameDic[col.ColumnName] = col.Name;
                }
                foreach (var col in ColumnConfigHelper.mAppCallColumn)
                {
                    nameDic[col.ColumnName] = col.Name;
                }
                foreach (var col in ColumnConfigHelper.mExStyleColumn)
                {
                    nameDic[col.ColumnName] = col.Name;
                }
                foreach (var col in ColumnConfigHelper.mConvColumn)
                {
                    nameDic[col.ColumnName] = col.Name;
                }
                foreach (var col in ColumnConfigHelper.mAppActionConvColumn)
                {
                    nameDic[col.ColumnName] = col.Name;
                    // The lookup goes by display Name, not ColumnName, so the matching
                    // DisplayColumn key becomes the generated ColumnName.
                    string tablename = FindTableNameByColName(col.Name);
                    string txt = BuildColumnCode(col, tablename);
                    builder.AppendLine(txt);
                }
                string t2 = builder.ToString();
                // A fresh builder here, and again at 202, keeps each section's text apart from the
                // earlier output.
                builder = new StringBuilder();
                foreach (var col in ColumnConfigHelper.mWebActionConvColumn)
                {
                    nameDic[col.ColumnName] = col.Name;
                    string tablename = FindTableNameByColName(col.Name);
                    string txt = BuildColumnCode(col, tablename);
                    builder.AppendLine(txt);
                }

                builder = new StringBuilder();

                // This pass lists DisplayColumn keys that no configured list covers, and skips the
                // same state suffixes as before.
                foreach (KeyValuePair<string, Prilarix.Data.Column> pair in Prilarix.HuiChuan.Bll.BAccount.DisplayColumn)
                {
                    if (!pair.Key.EndsWith("_webState") &&
                        !pair.Key.EndsWith("_appState") &&
                        !pair.Key.EndsWith("_callState") &&
                        !nameDic.ContainsKey(pair.Key) &&
                        true
                        )
                    {
                        builder.AppendLine(pair.Key + "-->" + pair.Value.Title);
                    }
                }

                string t3 = builder.ToString();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Compares display titles case-insensitively. A state key's title gets a suffix such as
        /// (应用) first, so a state column matches only if name carries the same suffix. Example: key
        /// x_appState titled Foo matches the name foo(应用). Returns the first matching key, or an
        /// empty string when nothing matches.
        /// </summary>
        static private string FindTableNameByColName(string name)
        {
            foreach (KeyValuePair<string, Prilarix.Data.Column> pair in Prilarix.HuiChuan.Bll.BAccount.DisplayColumn)
            {
                string colName = pair.Value.Title;
                if (pair.Key.EndsWith("_webState"))
                {
                    colName = colName + "(网呼)";
                }
                else if (pair.Key.EndsWith("_appState"))
                {
                    colName = colName + "(应用)";
                }
                else if (pair.Key.EndsWith("_callState"))
                {
                    colName = colName + "(通话)";
                }
                if (colName.ToLower() == name.ToLower())
                {
                    return pair.Key;
                }

            }
            return string.Empty;
        }

        static public string BuildPlanColumnCode()
        {
            StringBuilder builder = new StringBuilder();
            int index = 0;

            foreach (var col in ColumnConfigHelper.mPlanColumn)
            {
                // Index and OriIndex are written into each plan column object itself, so list
                // order becomes the stored order. For example, the third column gets 2 for both.
                col.Index = index;
                col.OriIndex = index;

                string txt = BuildColumnCode(col, col.ColumnName);
                builder.AppendLine(txt);
                index++;
            }

            string rlt = builder.ToString();
            // Callers receive string.Empty, and the generated text stays in the local rlt.
            return string.Empty;
        }

        /// <summary>
        /// Emits one initializer line ending in a comma, for example new ColumnConfigModel() {
        /// ColumnName = "abc", Name = "...", ..., IsShow = true, ... },. The bool values are
        /// lowercased because C# literals are lowercase, and tablename is lowercased too. A null
        /// tablename throws.
        /// </summary>
        private static string BuildColumnCode(ColumnConfigModel col, string tablename)
        {
            return "new ColumnConfigModel() { ColumnName = \"" + tablename.ToLower()
                + "\", Name = \"" + col.Name
                + "\", Type = " + col.Type.ToString()
                + ", Index = " + col.Index.ToString()
                + ", OriIndex = " + col.OriIndex.ToString()
                + ", Width = " + col.Width.ToString()
                + ", IsShow = " + col.IsShow.ToString().ToLower()
                + ", IsFixed = " + col.IsFixed.ToString().ToLower()
                + ", IsDefaultShow = " + col.IsDefaultShow.ToString().ToLower()
                + " },";
        }
    }
}
