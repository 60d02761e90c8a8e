/*
 * Holds one recommendation-type row as an ExGridMemItem, copied from a RecommendType whose numeric
 * fields are nullable. GetColumnValue exposes id, name, uv and pv by column name, and the id is
 * the row key.
 */
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class GridRecommendItem : ExGridMemItem
    {
        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 百度类型名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// uv
        /// </summary>
        public int Uv { get; set; }
        /// <summary>
        /// pv
        /// </summary>
        public int Pv { get; set; }
        public GridRecommendItem()
        {
        }
        /// <summary>
        /// The nullable Id, Uv and Pv are copied only when they have a value. Missing ones keep the
        /// property default of 0, so a source with no Uv shows 0 rather than an empty cell.
        /// </summary>
        public GridRecommendItem(RecommendType aRecommendType)
        {
            if (aRecommendType.Id.HasValue)
            {
                this.Id = aRecommendType.Id.Value;
            }
            this.Name = aRecommendType.Name;
            if (aRecommendType.Uv.HasValue)
            {
                this.Uv = aRecommendType.Uv.Value;
            }
            if (aRecommendType.Pv.HasValue)
            {
                this.Pv = aRecommendType.Pv.Value;
            }
        }
        /// <summary>
        /// Numeric columns come back boxed as long or int, not as text.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "Id": return Id;
                case "Name": return Name;
                case "Uv": return Uv;
                case "Pv": return Pv;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Rows whose source had no Id all get the key "0".
        /// </summary>
        public override string GetKey()
        {
            return this.Id.ToString();
        }
    }
}
