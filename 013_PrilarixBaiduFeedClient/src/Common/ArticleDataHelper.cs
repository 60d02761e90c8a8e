// The local article store 013 ArticleControl reads, written from its calls: the articles the text
// library's search writes into the main database (Material.TextListEvent → 026 DataMethods, table
// Article), each with the V4 tags of the article tag type (TagValue/Tag, as the image and video grids
// read theirs through TagHelper), and the last update times the next download searches from.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Baidu.Feed.Client.Common
{
    internal static class ArticleDataHelper
    {
        // The latest update time of the local article tags (null when none: the search then takes all).
        internal static DateTime? GetSearchUTime() => MaxUpdateTime(MainDatabase.ArticleTag, MainDatabase.ArticleTag.UpdateTime);

        // The latest update time of the local articles (null when none).
        internal static DateTime? GetSearchUTime2() => MaxUpdateTime(MainDatabase.Article, MainDatabase.Article.UpdateTime);

        // The local articles with their tags; ids limits them to those articles (null: all).
        internal static List<MArticleGridItem> GetHaveData(long[] ids)
        {
            var tagMap = TagHelper.GetTagValueMap((int)QuaveNor.Ellanix.V4.ETagType.Article);
            var tags = TagHelper.GetTagTypes(0).GroupBy(t => t.TagId).ToDictionary(g => g.Key, g => g.First());
            var command = MainDatabase.Article.Select(MainDatabase.Article.Id, MainDatabase.Article.Text, MainDatabase.Article.UpdateTime);
            if (ids != null)
            {
                command.WhereBuilder = MainDatabase.Article.Id == ids;
            }
            var list = new List<MArticleGridItem>();
            foreach (var row in command.ExecuteDataReader(MainDatabase.GetDBIndex()).Read())
            {
                var item = new MArticleGridItem
                {
                    Id = MyConvert.ToLong(row[MainDatabase.Article.Id], 0),
                    Text = (string)row[MainDatabase.Article.Text],
                    UpdateTime = (DateTime?)row[MainDatabase.Article.UpdateTime] ?? DateTime.MinValue,
                };
                tagMap.TryGetValue(item.Id, out var tagIds);
                item.VTags = (tagIds ?? new List<long>()).Where(tags.ContainsKey).ToList();
                item.VTagName = item.VTags.Select(id => tags[id].TagName).ToList();
                item.MTags = item.VTags.Select(id => new MTag { TagId = id, TagName = tags[id].TagName, TagColor = tags[id].TagColor }).ToList();
                list.Add(item);
            }
            return list;
        }

        static DateTime? MaxUpdateTime(Table table, Column column)
        {
            DateTime? max = null;
            foreach (var row in table.Select(column).ExecuteDataReader(MainDatabase.GetDBIndex()).Read())
            {
                DateTime? time = row[column];
                if (time != null && (max == null || time > max))
                {
                    max = time;
                }
            }
            return max;
        }
    }
}
