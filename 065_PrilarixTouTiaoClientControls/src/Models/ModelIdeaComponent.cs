/*
 * Models one creative component as a row for an ExGridMemItem-based grid: ids, texts, an image
 * reference and a list of selling points. The overrides of GetKey and GetColumnValue answer for
 * the row's identity and for cell values looked up by column name. Selling points are turned into
 * text in two ways. The VProductSellingPoints property joins them with commas, while the column
 * lookup of the same name joins them with no separator. Copy makes a reduced duplicate carrying
 * only the id and the name.
 */
using Prilarix.ExControl;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    public class ModelIdeaComponent : ExGridMemItem
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 组件Id
        /// </summary>
        public long? ComponentId { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// 组件名称
        /// </summary>
        public string ComponentName { get; set; }

        /// <summary>
        /// 产品特征
        /// </summary>
        public List<string> ProductSellingPoints { get; set; }

        /// <summary>
        /// 按钮文案
        /// </summary>
        public string ButtonText { get; set; }

        /// <summary>
        /// 是否展示推荐项
        /// </summary>
        public int? EnablePersonalAction { get; set; }

        /// <summary>
        /// Starts as the text 开启 whatever EnablePersonalAction holds; nothing in this class keeps
        /// the two in step.
        /// </summary>
        public string VEnablePersonalAction { get; set; } = "开启";

        /// <summary>
        /// 素材Id
        /// </summary>
        public string ComponentImageId { get; set; }

        /// <summary>
        /// 素材地址
        /// </summary>
        public string ImagePath { get; set; }

        public string VProductSellingPoints
        {
            get
            {
                string text = string.Empty;
                // A null or empty list yields null here, not an empty string.
                if (ProductSellingPoints != null && ProductSellingPoints.Count > 0)
                {
                    foreach (string str in ProductSellingPoints)
                    {
                        text += str;
                        text += ",";
                    }
                    // Drops the single trailing comma the loop leaves, so ["A","B"] becomes
                    // "A,B,", then "A,B".
                    text = text.Substring(0, text.Length - 1);

                    return text;
                }
                return null;
            }
        }



        public override string GetKey()
        {
            // A null ComponentId gives an empty string, so every component without an id shares
            // the same key.
            return ComponentId.ToString();
        }

        public override object GetColumnValue(string aColumnName)
        {
            // A null or blank column name yields null, whereas an unknown name falls through to
            // string.Empty below.
            if (string.IsNullOrWhiteSpace(aColumnName)) return null;

            switch (aColumnName)
            {
                // Unlike the VProductSellingPoints property, pieces are joined with no separator
                // and an empty list gives "", so ["A","B"] shows as "AB".
                case "VProductSellingPoints":
                    string text = string.Empty;
                    if (ProductSellingPoints != null && ProductSellingPoints.Count > 0)
                    {
                        foreach (string str in ProductSellingPoints)
                        {
                            text += str;
                        }
                    }
                    return text;
                case "ComponentId":
                    // Returned as a boxed nullable, so a missing id reaches the caller as null.
                    return ComponentId;
                case "ComponentName":
                    return ComponentName;
                case "ComponentImageId":
                    return ComponentImageId;
                case "Title":
                    return Title;
                case "ButtonText":
                    return ButtonText;
                case "ImagePath":
                    return ImagePath;
            }

            return string.Empty;
        }

        /// <summary>
        /// All other properties keep their defaults in the copy, including VEnablePersonalAction at
        /// 开启, so image, title, button text and selling points are not carried over.
        /// </summary>
        public ModelIdeaComponent Copy()
        {
            ModelIdeaComponent aIdeaComponent = new ModelIdeaComponent() {
                ComponentId = this.ComponentId,
                ComponentName = this.ComponentName
            };
            return aIdeaComponent;
        }
    }
}
