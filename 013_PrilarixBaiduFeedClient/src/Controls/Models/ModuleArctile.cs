/*
 * Grid row for an article, read by the grid through GetColumnValue and GetKey. Id, ArticleName,
 * the Tags id list and UTime are plain stored values. The Labels column is computed on each read
 * by VLabel: it looks up the names of the article's tags in the ArticleTag table and joins them
 * with commas, or returns a fixed prompt string when Tags is null.
 */
using Prilarix.Data.V3;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using XiaoLu = Prilarix.Data.V3.MainDatabase;

namespace Prilarix.Baidu.Feed.Client.Controls.Models
{
    public class ModuleArctile : ExGridMemItem
    {
        public long Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string ArticleName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public List<long> Tags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public DateTime UTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Read-only and not cached, so each read, including each GetColumnValue("Labels") call,
        /// runs a new database query. The null check keeps GetLatelText from calling ToArray on a
        /// null list.
        /// </summary>
        public string VLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Tags != null)
                {
                    return GetLatelText(Tags);
                }
                return "请选择标签";
            }
        }

        /// <summary>
        /// Selects only the Name column of ArticleTag, filtered by comparing the tag Id with the
        /// given ids, on the database index from XiaoLu.GetDBIndex(). A null reader or null row set
        /// gives an empty string. Otherwise names are joined in the order they are read, so rows
        /// named A and B give "A,B".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLatelText(List<long> Tags)
        {
            Command command = XiaoLu.ArticleTag.Select(new SqlColumn[]
            {
                XiaoLu.ArticleTag.Name
            });
            command.WhereBuilder = (WhereBuilder)(XiaoLu.ArticleTag.Id == Tags.ToArray());
            DataReader reader = command.ExecuteDataReader(XiaoLu.GetDBIndex());
            IEnumerable<DataReaderItem> items = reader != null ? reader.Read() : null;
            IEnumerable<string> names = items != null
                ? items.Select(a => (string)a[XiaoLu.ArticleTag.Name])
                : null;
            return string.Join(",", names ?? new string[0]);
        }

        /// <summary>
        /// Id comes back boxed as a long, and any name other than Id, ArticleName or Labels yields
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "Id")
            {
                return Id;
            }
            if (aColumnName == "ArticleName")
            {
                return ArticleName;
            }
            if (aColumnName == "Labels")
            {
                return VLabel;
            }
            return null;
        }

        /// <summary>
        /// The key is the id as decimal text, so id 42 gives "42", and two articles with the same
        /// Id share a key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            return Id.ToString();
        }
    }
}
