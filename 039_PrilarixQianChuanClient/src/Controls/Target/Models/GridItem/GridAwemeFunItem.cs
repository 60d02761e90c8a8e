/*
 * Carries one author entry as a grid row: the name, fan and cover counts as preformatted strings,
 * plus avatar, category and label. A switch maps seven column names to these properties, and the
 * id string keys the row.
 */
using Prilarix.ExControl;

namespace Prilarix.QianChuan.Client.Controls.Target.Models.GridItem
{
    public class GridAwemeFunItem : ExGridMemItem
    {
        public string AuthorName { get; set; }
        public string TotalFansNumStr { get; set; }
        public string CoverNumStr { get; set; }
        public long LabelId { get; set; }
        public string AwemeId { get; set; }
        public string Avatar { get; set; }
        public string CategoryName { get; set; }

        /// <summary>
        /// Every property is exposed here; LabelId is the only value returned as a boxed long, and
        /// names outside the switch fall through to null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "AwemeId": return AwemeId;
                case "AuthorName": return AuthorName;
                case "TotalFansNumStr": return TotalFansNumStr;
                case "CoverNumStr": return CoverNumStr;
                case "Avatar": return Avatar;
                case "CategoryName": return CategoryName;
                case "LabelId": return LabelId;
            }

            return null;
        }

        /// <summary>
        /// AwemeId is already a string, so ToString returns it unchanged, but it must be non-null.
        /// </summary>
        public override string GetKey()
        {
            return AwemeId.ToString();
        }
    }
}
