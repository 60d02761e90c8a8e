/*
 * Turns a recommended word package into a grid row: the constructor copies the name and keywords
 * and formats the estimate as a percent, GetColumnValue returns these strings by column name, and
 * GetKey identifies the row.
 */
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu.Model;
using RecmWordPackageInfo = QuaveNor.Model.RecmWordPackage;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class GridRecmWordItem : ExGridMemItem
    {
        /// <summary>
        /// 优词包名字
        /// </summary>
        public string PackageName { get; set; }
        /// <summary>
        /// 含关键词
        /// </summary>
        public string KeyWords { get; set; }
        /// <summary>
        /// 预估点击率
        /// </summary>
        public string Estimate { get; set; }
        public GridRecmWordItem()
        {
        }
        public GridRecmWordItem(RecmWordPackageInfo aRecommendType)
        {
            PackageName = aRecommendType.packageName;
            KeyWords = aRecommendType.keyWords;
            // The estimate is scaled by 100 and given two decimals, so 0.1234 becomes "12.34%".
            Estimate = (aRecommendType.estimate * 100).ToString("#0.00") + "%";
        }
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "PackageName": return PackageName;
                case "KeyWords": return KeyWords;
                case "Estimate": return Estimate;
                // Any column name other than the three above gives null.
                default:
                    return null;
            }
        }
        public override string GetKey()
        {
            // Packages with the same name get the same key, and the parameterless constructor
            // leaves it null.
            return PackageName;
        }
    }
}
