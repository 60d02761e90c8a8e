/*
 * Carries one idea card as a grid row. It stores selling points, a description, call-to-action
 * text, an effect flag and image data, and exposes them to the grid base class through column
 * lookups and a key. VSellingPoints and VEnable build display text from the raw values on each
 * read. Copy builds a new row from the card fields, and GetColumnValue maps column names onto
 * those fields.
 */
using Prilarix.ExControl;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    /// <summary>
    /// 创意卡数据
    /// </summary>
    public class ModelIdeaCard : ExGridMemItem
    {
        /// <summary>
        /// 商品卖点
        /// </summary>
        public List<string> ProductSellingPoints { get; set; }

        /// <summary>
        /// 商品卖点
        /// </summary>
        public string VSellingPoints
        {
            // Joins the selling points with one item per line. The text is rebuilt on every access
            // and nothing is cached.
            get
            {
                string value = string.Empty;
                // A null or empty list returns null rather than an empty string.
                if (ProductSellingPoints != null && ProductSellingPoints.Count > 0)
                {
                    foreach (string item in ProductSellingPoints)
                    {
                        value += item;
                        value += "\n";
                    }
                    // Drops the newline added after the last item: for ["A","B"] the loop builds
                    // "A\nB\n" and this step yields "A\nB".
                    value = value.Substring(0, value.Length - 1);
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string ProductDescription { get; set; }

        /// <summary>
        /// 行动按钮
        /// </summary>
        public string CallToAction { get; set; }

        /// <summary>
        /// EnablePersonalAction
        /// </summary>
        public bool EnablePersonalAction { get; set; }

        /// <summary>
        /// EnablePersonalActionStr
        /// </summary>
        public string VEnable
        {
            get
            {
                // Maps the flag to display text: true gives the fixed label and false gives a
                // dash.
                if (EnablePersonalAction) return "使用动态增高";
                else return "-";
            }
        }

        /// <summary>
        /// ProductImageId
        /// </summary>
        public string ProductImageId { get; set; }

        /// <summary>
        /// ImagePath
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// Image1
        /// </summary>
        public BitmapImage Image1 { get; set; }

        /// <summary>
        /// 所属卡包
        /// </summary>
        public IdeaCardValue IdeaCard { get; set; }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public ModelIdeaCard Copy()
        {
            // ImagePath and Image1 are not set here, so the copy starts with them null.
            // ProductSellingPoints and IdeaCard are reference assignments, so the copy shares
            // those objects with the original.
            var item = new ModelIdeaCard
            {
                IdeaCard = this.IdeaCard,
                ProductSellingPoints = this.ProductSellingPoints,
                ProductDescription = this.ProductDescription,
                CallToAction = this.CallToAction,
                EnablePersonalAction = this.EnablePersonalAction,
                ProductImageId = this.ProductImageId,
            };
            return item;
        }

        /// <summary>
        /// GetColumnValue
        /// </summary>
        /// <param name="aColumnName"></param>
        /// <returns></returns>
        public override object GetColumnValue(string aColumnName)
        {
            // A null, empty or whitespace column name returns null, while an unknown name falls
            // through to string.Empty below.
            if (string.IsNullOrWhiteSpace(aColumnName)) return null;
            switch (aColumnName)
            {
                // Unlike VSellingPoints, this joins items with no separator, so ["A","B"] gives
                // "AB". A null or empty list gives an empty string rather than null.
                case "ProductSellingPoints":
                    {
                        string value = string.Empty;
                        if (ProductSellingPoints != null && ProductSellingPoints.Count > 0)
                        {
                            foreach (string item in ProductSellingPoints)
                            {
                                value += item;
                            }
                        }
                        return value;
                    }
                case "ProductDescription": return ProductDescription;
                case "CallToAction": return CallToAction;
                // Returns the label from VEnable, not the bool itself.
                case "EnablePersonalAction": return VEnable;
                case "ProductImageId": return ProductImageId;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// GetKey
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // The image id acts as the row key, so two cards with the same ProductImageId produce
            // equal keys, and a null id yields a null key.
            return ProductImageId;
        }
    }
}
