/*
 * Represents one Aweme account used in range targeting as a grid row. GetColumnValue returns each
 * of its seven properties under a column name spelled exactly like the property, and GetKey
 * identifies the row by AwemeId.
 */
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls.Target.Models.GridItem
{
    /// <summary>
    /// 投抖音号范围定向
    /// </summary>
    public class GridAwemeFunItem : ExGridMemItem
    {
        /// <summary>
        /// 抖音号名称
        /// </summary>
        public string AuthorName { get; set; }

        /// <summary>
        /// 抖音号粉丝量
        /// </summary>
        public string TotalFansNumStr { get; set; }

        /// <summary>
        /// 抖音号定向人群的覆盖量
        /// </summary>
        public string CoverNumStr { get; set; }

        /// <summary>
        /// 定向标签（账户预算）
        /// </summary>
        public long LabelId { get; set; }

        /// <summary>
        /// 抖音号id
        /// </summary>
        public string AwemeId { get; set; }

        /// <summary>
        /// 抖音号头像
        /// </summary>
        public string Avatar { get; set; }

        /// <summary>
        /// 抖音号垂类行业名
        /// </summary>
        public string CategoryName { get; set; }

        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "AwemeId")
                return AwemeId;
            if (aColumnName == "AuthorName")
                return AuthorName;
            if (aColumnName == "TotalFansNumStr")
                return TotalFansNumStr;
            if (aColumnName == "CoverNumStr")
                return CoverNumStr;
            if (aColumnName == "Avatar")
                return Avatar;
            if (aColumnName == "CategoryName")
                return CategoryName;
            // LabelId is a long, so it comes back boxed; every other column here returns a string.
            if (aColumnName == "LabelId")
                return LabelId;
            // Names match case-sensitively, so any other spelling returns null.
            return null;
        }


        public override string GetKey()
        {
            // AwemeId must be non-null; the key is the ID string itself, so two rows with the same
            // AwemeId share one key.
            return AwemeId.ToString();
        }
    }
}
