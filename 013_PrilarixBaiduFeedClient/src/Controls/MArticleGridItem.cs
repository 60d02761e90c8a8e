/*
 * Supplies the values of one article row to a grid: GetColumnValue maps a column name to a
 * property, and GetKey turns Id into the row's key.
 */
using Prilarix.ExControl;
using System;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class MArticleGridItem : ExGridMemItem
    {
        public int TagGroupId { get; set; }
        public long Id { get; set; }
        public string Text { get; set; }    
        public List<MTag> MTags { get; set; }

        public List<long> VTags { get; set; }
        public List<string> VTagName { get; set; }

        public DateTime UpdateTime { get; set; }

        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "Text":
                    return Text;
                case "UpdateTime":
                    return UpdateTime;
                case "MTags":
                    return MTags;
                // Any other name, including Id, TagGroupId, VTags and VTagName, and a wrong-case
                // name, yields an empty string rather than null.
                default:
                    return string.Empty;
            }
        }

        public override string GetKey()
        {
            return Id.ToString();
        }
    }
}
