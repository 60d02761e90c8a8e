/*
 * Holds two shared in-memory lookups, one of Baidu feed hosts and one of site pages by id, and
 * stores one batch-add record as JSON in an INI file whose path comes from
 * PathConfig.BatchAddPath. SetDataBatchAddTemp writes the record to the BatchAdd section under the
 * BatchAddTemp key, and GetDataBatchAddTemp reads that key back. Both methods catch exceptions and
 * log them rather than rethrow.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using System;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public class SettingManager
    {
        /// <summary>
        /// The Baidu feed web hosts a smart-import row may name (ExportHelper.SmartImport), and the
        /// site pages by page id it reads a Bribevik link's online URL from: no file shows where
        /// the client fills them, so both start empty (a choice).
        /// </summary>
        internal static readonly System.Collections.Generic.List<QuaveNor.Feed.Baidu.BaiduFeedHost> BaiduFeedHosts = new System.Collections.Generic.List<QuaveNor.Feed.Baidu.BaiduFeedHost>();
        internal static readonly System.Collections.Generic.Dictionary<long, ModuleSitePageItem> ModuleSitePageItem = new System.Collections.Generic.Dictionary<long, ModuleSitePageItem>();

        #region 集中计划批量添加临时记录
        /// <summary>
        /// The caller's tmp is the fallback. It is returned unchanged when no path is set, the
        /// stored value is empty, or reading or parsing throws; otherwise a newly deserialized
        /// record is returned instead.
        /// </summary>
        internal static BatchAddTemp GetDataBatchAddTemp(BatchAddTemp tmp = null)
        {
            try
            {
                string fpath = PathConfig.BatchAddPath;
                if (string.IsNullOrEmpty(fpath))
                { return tmp; }
                MyIniFile ini = new MyIniFile(fpath);
                if (ini == null)
                { return tmp; }
                string str = ini.ReadString("BatchAdd", "BatchAddTemp", string.Empty);
                if (string.IsNullOrEmpty(str))
                {
                    return tmp;
                }
                return MyJson.Deserialize<BatchAddTemp>(str);
            }
            catch (Exception ex)
            {
                LogHelper.Error("GetDataBatchAddTemp", ex);
                return tmp;
            }
        }

        /// <summary>
        /// Replaces any record already stored and does nothing when no path is set.
        /// </summary>
        internal static void SetDataBatchAddTemp(BatchAddTemp tmp)
        {
            try
            {
                string fpath = PathConfig.BatchAddPath;
                if (string.IsNullOrEmpty(fpath))
                { return; }
                MyIniFile ini = new MyIniFile(fpath);
                if (ini == null)
                { return; }

                string str = MyJson.SerializeObject(tmp);
                // The section and key must match the ones GetDataBatchAddTemp reads, so change
                // both together.
                ini.WriteString("BatchAdd", "BatchAddTemp", str);
            }
            catch (Exception ex)
            {
                LogHelper.Error("SetDataBatchAddTemp", ex);
            }
        }
        #endregion
    }
}
