/*
 * Describes one keyword row in the suggestion grid, and also the popup's result, where KeyWords
 * holds the entered keywords and MatchType the chosen match type. Each instance gets a fresh id
 * from MyGuid, which GetKey hands to the grid as the row key.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public class SearchWordItem : ExGridMemItem
    {
        private string _keyword;

        /// <summary>
        /// 初始化 SearchWordItem 类的新实例。
        /// </summary>
        public SearchWordItem()
        {
            this._id = MyGuid.NewGuid();
            this.KeyWords = new List<string>();
        }

        public string _id { get; set; }

        public string Guid
        {
            get
            {
                return this._id;
            }
        }

        public override string GetKey()
        {
            return this.Guid;
        }

        public List<string> KeyWords { get; set; }

        /// <summary>
        /// Raises a change notification so bound grid cells update; it is left out of JSON output.
        /// </summary>
        [JsonIgnore]
        public string Keyword
        {
            get
            {
                return this._keyword;
            }
            set
            {
                this._keyword = value;
                base.NotifyPropertyChanged("Keyword");
            }
        }

        public EMatchType MatchType { get; set; }

        /// <summary>
        /// The copy gets a new id and an empty KeyWords list; only Keyword and MatchType carry
        /// over.
        /// </summary>
        public SearchWordItem Copy()
        {
            return new SearchWordItem() { Keyword = this.Keyword, MatchType = this.MatchType };
        }

        /// <summary>
        /// Returns null for a blank column name and an empty string for any name other than the
        /// three known columns.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }
            else if (aColumnName == "_id")
            {
                return this.Guid;
            }
            else if (aColumnName == "Keyword")
            {
                return this.Keyword;
            }
            else if (aColumnName == "MatchType")
            {
                return this.MatchType;
            }
            return string.Empty;
        }
    }
}
