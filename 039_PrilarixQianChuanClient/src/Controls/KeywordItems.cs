/*
 * Grid row for one keyword, exposing its search volume, degree and match type to an ExGridMemItem
 * grid by column name, with the keyword text as its key.
 */
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using QuaveNor.Feed.Qianchuan;

namespace Prilarix.QianChuan.Client.Controls
{
    public class KeywordItems:ExGridMemItem
    {
        public string Keyword { get; set; }
        public int SearchSum { get; set; }
        public int Degree { get; set; }
        public EMatchType matchType { get; set; }
        /// <summary>
        /// Read-only text derived from matchType through GetAttachBinderData; this is the value the
        /// MatchType column shows.
        /// </summary>
        public string MatchType
        {
            get
            {
                return matchType.GetAttachBinderData();
            }
        }

        /// <summary>
        /// Column names match the property names through nameof; any other name yields null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case nameof(Keyword):
                    return Keyword;
                case nameof(SearchSum):
                    return SearchSum;
                case nameof(Degree):
                    return Degree;
                case nameof(MatchType):
                    return MatchType;
                default:
                    return null;
            }
        }

        public override string GetKey()
        {
            return Keyword.ToString();
        }
    }

}
