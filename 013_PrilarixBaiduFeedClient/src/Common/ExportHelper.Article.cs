// ExportArticle/ImportArticle as 013 ArticleControl's export and import buttons call them, in the article
// file layout of ExportHelper.ImportCsv (ImportArticleCSV/UploadArticles, out): one column per tag (默认标签 for
// articles without tags), each cell an article text. ExportHelper.ApiSelections's two methods of these names (out) carry
// the idea export's and import's bodies, which read idea fields an article row does not have.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using Microsoft.Win32;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Material = QuaveNor.Ellanix.Material;
using ResutStatus = QuaveNor.Ellanix.ResutStatus;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        const string DefaultArticleTag = "默认标签";

        public static void ExportArticle(List<MArticleGridItem> selDatas)
        {
            if (selDatas == null || selDatas.Count == 0)
            {
                JwMessageBox.Show("您可能没有选择数据。");
                return;
            }
            var dlg = new SaveFileDialog { FileName = "文章导出", DefaultExt = ".csv", Filter = "csv文件(*.csv)|*.csv" };
            if (dlg.ShowDialog() != true)
            {
                return;
            }
            var columns = new List<KeyValuePair<string, List<string>>>();
            foreach (var item in selDatas)
            {
                var tagNames = item.MTags != null && item.MTags.Count > 0 ? item.MTags.Select(t => t.TagName) : new[] { DefaultArticleTag };
                foreach (var tagName in tagNames)
                {
                    var column = columns.FirstOrDefault(c => c.Key == tagName);
                    if (column.Value == null)
                    {
                        columns.Add(column = new KeyValuePair<string, List<string>>(tagName, new List<string>()));
                    }
                    column.Value.Add(item.Text);
                }
            }
            using (var writer = new StreamWriter(dlg.FileName, false, Encoding.Default))
            using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
            {
                columns.ForEach(c => csv.WriteField(c.Key));
                csv.NextRecord();
                for (int i = 0, max = columns.Max(c => c.Value.Count); i < max; i++)
                {
                    columns.ForEach(c => csv.WriteField(i < c.Value.Count ? c.Value[i] : string.Empty));
                    csv.NextRecord();
                }
            }
        }

        // Adds the header's tags and the file's texts to the text library, each text with the tags of the
        // columns it stands in; false when the file has no header or a request fails.
        public static bool ImportArticle(string aFilePath)
        {
            try
            {
                var header = CsvManager.GetHeader(aFilePath, Encoding.Default, ',');
                if (header == null || header.Count == 0)
                {
                    JwMessageBox.Show("导入文件没有表头", "导入失败", JwMessageBoxButton.OK, JwMessageBoxImage.Information);
                    return false;
                }
                var cache = new Dictionary<string, List<string>>();
                foreach (var row in CsvManager.Read(aFilePath, ',', 0, true))
                {
                    foreach (var field in header)
                    {
                        var value = (string)row[field];
                        if (!string.IsNullOrEmpty(value))
                        {
                            (cache.TryGetValue(value, out var fields) ? fields : cache[value] = new List<string>()).Add(field);
                        }
                    }
                }
                var tagIds = new Dictionary<string, long>();
                foreach (var tags in ListSplitHelper<string>.SplitByCount(header.Where(h => h != DefaultArticleTag), 20))
                {
                    var tagResult = Material.AddTag(tags);
                    if (tagResult.status != ResutStatus.Success)
                    {
                        LogHelper.Log.Error("导入文章 " + tagResult.head?.Description);
                        return false;
                    }
                    tagResult.body.ForEach(t => tagIds[t.TagName] = t.TagId);
                }
                foreach (var texts in ListSplitHelper<string>.SplitByCount(cache.Keys, 20))
                {
                    var textResult = Material.AddText(texts);
                    if (textResult.status != ResutStatus.Success)
                    {
                        LogHelper.Log.Error("导入文章 " + textResult.head?.Description);
                        return false;
                    }
                    // The replies pair with the texts by position, as Material.AddText stores them.
                    var links = Enumerable.Range(0, Math.Min(texts.Count, textResult.body.Count)).Where(i => textResult.body[i].Code == 0)
                        .Select(i => new Material.TextSetTextTagItem { MaterialId = textResult.body[i].Id, TagIds = cache[texts[i]].Where(tagIds.ContainsKey).Select(n => tagIds[n]).ToList() })
                        .Where(l => l.TagIds.Count > 0).ToList();
                    if (links.Count > 0 && Material.SetTextTag(links).status != ResutStatus.Success)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("导入文章", ex);
                JwMessageBox.Show(ex.Message, "导入失败", JwMessageBoxButton.OK, JwMessageBoxImage.Information);
                return false;
            }
        }
    }
}
