// The creative words of an account (BatchIdeaContentNew.SetAccount asks them for its title check and
// its dynamic-word list), which no part holds: read from the account's MaterialCreativeWords table
// (023), where the data layer stores the words that the Tools.ListToolsCreative answer brings.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.QianChuan.Helper;
using QuaveNor.Feed.Qianchuan;

namespace Prilarix.QianChuan.Client.Controls
{
    using QianChuan = Prilarix.Data.V3.QianChuan;

    internal static class ToolsCreativeWordManager
    {
        /// <summary>
        /// The creative words stored for the account; an empty list when none are stored or the read fails.
        /// </summary>
        internal static List<ToolsCreativeWordInfo> GetCreativeWordInfos(long accountId)
        {
            List<ToolsCreativeWordInfo> infos = new List<ToolsCreativeWordInfo>();
            try
            {
                Command cmd = QianChuan.MaterialCreativeWords.Select();
                foreach (DataReaderItem datum in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
                {
                    string[] words = MyJson.Deserialize<List<string>>(datum[QianChuan.MaterialCreativeWords.Words])?.ToArray();
                    infos.Add(new ToolsCreativeWordInfo
                    {
                        CreativeWordId = datum[QianChuan.MaterialCreativeWords.CreativeWordId],
                        Name = datum[QianChuan.MaterialCreativeWords.Name],
                        DefaultWord = datum[QianChuan.MaterialCreativeWords.DefaultWord],
                        Words = words,
                        WordItem = words == null ? string.Empty : string.Join(",", words),
                        ContentType = (ECreativeWordType?)MyConvert.ToNullableInt(datum[QianChuan.MaterialCreativeWords.ContentType]),
                        MaxWordLen = datum[QianChuan.MaterialCreativeWords.MaxWordLen],
                        Status = (ECreativeWordStatus)MyConvert.ToInt(datum[QianChuan.MaterialCreativeWords.Status], 0),
                        Rate = datum[QianChuan.MaterialCreativeWords.UserRate],
                        AccountId = accountId,
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("GetCreativeWordInfos", ex);
            }
            return infos;
        }
    }
}
