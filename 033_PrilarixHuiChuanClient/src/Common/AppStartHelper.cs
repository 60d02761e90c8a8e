/*
 * Helpers that turn the column configuration into text and wrap a message box.
 * GenerateColumnUiCode makes several passes over Bll.BAccount.DisplayColumn and the
 * ColumnConfigHelper column lists. It gathers every configured ColumnName into a dictionary. For
 * the action-conversion lists, it maps each display name back to a column key with FindColumnKey
 * and renders it with BuildColumnXml. GenerateAccountColumnConfig renumbers the account column
 * list in order and renders each entry with the same builder.
 */
using System.Runtime.CompilerServices;
using Prilarix.ExControl;
using log4net;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Common
{
    internal class AppStartHelper
    {
        #region 辅助方法
        /// <summary>
        /// Only an OK button is offered, so the result is true when the box is closed with OK and
        /// false otherwise.
        /// </summary>
        internal static bool? ShowMessage(string str, string title = "提示", bool has_cancel = false)
        {

            return (Prilarix.Control.JwMessageBox.Show(str, title, Prilarix.Control.JwMessageBoxButton.Ok) == System.Windows.MessageBoxResult.OK);
        }
        //生成UI代码
        internal static void GenerateColumnUiCode()
        {
            try
            {
                String copyStr = string.Empty;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (var col in Bll.BAccount.DisplayColumn)
                {
                    // The suffix test is case-sensitive, so a key ending in "_ID" is still listed.
                    if (col.Key.EndsWith("_id") || col.Key.EndsWith("_spl") || col.Key.EndsWith("_fb"))//_id ID字段不做UI输出
                        continue;
                    sb.AppendLine(col.Key + "," + col.Value.Title);
                }
                copyStr = sb.ToString();
                // Keyed by ColumnName across all the lists below; when two lists hold the same
                // ColumnName, the later list's Name replaces the earlier one.
                Dictionary<String, string> dicColNames = new Dictionary<string, string>();

                foreach (var c in HuiChuan.Client.Common.ColumnConfigHelper.mShowColumn)
                {
                    dicColNames[c.ColumnName] = c.Name;
                }
                foreach (var c in HuiChuan.Client.Common.ColumnConfigHelper.mVideoColumn)
                {
                    dicColNames[c.ColumnName] = c.Name;
                }
                foreach (var c in HuiChuan.Client.Common.ColumnConfigHelper.mAppCallColumn)
                {
                    dicColNames[c.ColumnName] = c.Name;
                }
                foreach (var c in HuiChuan.Client.Common.ColumnConfigHelper.mExStyleColumn)
                {
                    dicColNames[c.ColumnName] = c.Name;
                }
                foreach (var c in HuiChuan.Client.Common.ColumnConfigHelper.mConvColumn)
                {
                    dicColNames[c.ColumnName] = c.Name;
                }
                foreach (var c in HuiChuan.Client.Common.ColumnConfigHelper.mAppActionConvColumn)
                {
                    dicColNames[c.ColumnName] = c.Name;
                    // The key is found by display name, not by ColumnName; when no title matches,
                    // an empty string comes back and is written as column="".
                    var col = FindColumnKey(c.Name);
                    var write = BuildColumnXml(c, col);
                    sb.AppendLine(write);
                }
                copyStr = sb.ToString();

                sb = new System.Text.StringBuilder();
                foreach (var c in HuiChuan.Client.Common.ColumnConfigHelper.mWebActionConvColumn)
                {
                    dicColNames[c.ColumnName] = c.Name;
                    var col = FindColumnKey(c.Name);
                    var write = BuildColumnXml(c, col);
                    sb.AppendLine(write);
                }

                sb = new System.Text.StringBuilder();
                foreach (var col in Bll.BAccount.DisplayColumn)
                {
                    if (col.Key.EndsWith("_id") || col.Key.EndsWith("_spl") || col.Key.EndsWith("_fb"))
                        continue;//_id ID字段不做UI输出
                    // This last pass keeps only display columns that none of the config lists
                    // names, as "key,title" lines.
                    if (dicColNames.ContainsKey(col.Key))
                        continue;
                    sb.AppendLine(col.Key + "," + col.Value.Title);
                }

                copyStr = sb.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// Scans the display columns in order and returns the first key whose adjusted title equals
        /// name, ignoring case via ToLower. A key ending "_id" gets "ID" appended to its title,
        /// "_spl" gets "数量" and "_fb" gets "费用". For example, key "cost_fb" with title "点击" is
        /// compared as "点击费用". It returns an empty string when nothing matches.
        /// </summary>
        private static string FindColumnKey(string name)
        {
            foreach (var col in Bll.BAccount.DisplayColumn)
            {
                string t = col.Value.Title;
                if (col.Key.EndsWith("_id"))
                {
                    t = t + "ID";
                }
                else if (col.Key.EndsWith("_spl"))
                {
                    t = t + "数量";
                }
                else if (col.Key.EndsWith("_fb"))
                {
                    t = t + "费用";
                }
                if (t.ToLower() == name.ToLower())
                {
                    return col.Key;
                }
            }
            return string.Empty;
        }
        public static string GenerateAccountColumnConfig()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int idx = 0;
            foreach (var c in HuiChuan.Client.Common.ColumnConfigHelper.mAccColumn)
            {
                // This writes into the shared config objects, so after the call both Index and
                // OriIndex equal each entry's position in mAccColumn, starting at 0.
                c.Index = idx;
                c.OriIndex = idx;
                var write = BuildColumnXml(c, c.ColumnName);
                sb.AppendLine(write);
                idx++;
            }
            var copyStr = sb.ToString();
            return string.Empty;
        }
        private static string BuildColumnXml(ExColumnConfigModel c, String col)
        {
            // The verbatim string begins with a line break, so each element starts on its own
            // line. The column name and the bool attributes are lowercased, giving "true"/"false".
            return @"
<data column=""" + col.ToLower() + "\" name=\"" + c.Name + "\" type=\"" + c.Type + "\" index = \"" + c.Index + "\" oriIndex = \"" + c.OriIndex + "\" width=\"" + c.Width + "\" isShow=\"" + c.IsShow.ToString().ToLower() + "\" isFixed=\"" + c.IsFixed.ToString().ToLower() + "\" isDefaultShow=\"" + c.IsDefaultShow.ToString().ToLower() + "\" />";
        }
        #endregion
    }
}
