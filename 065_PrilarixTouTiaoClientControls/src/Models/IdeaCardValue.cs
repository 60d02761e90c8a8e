/*
 * Holds the settings of one idea card as plain properties and can produce a second instance with
 * the same values through Copy.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    /// <summary>
    /// 创意卡片返回值
    /// </summary>
    public class IdeaCardValue
    {

        /// <summary>
        /// 是否开启门店卡包
        /// </summary>
        public bool EnableStorePack { get; set; }

        /// <summary>
        /// 商品卖点
        /// </summary>
        public List<string> ProductSellingPoints { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string ProductDescription { get; set; }

        /// <summary>
        /// 行动按钮
        /// </summary>
        public string CallToAction { get; set; }

        /// <summary>
        /// 商品卡片是否使用动效
        /// </summary>
        public bool EnablePersonalAction { get; set; }

        /// <summary>
        /// 商品卡片封面图像Id
        /// </summary>
        public string ProductImageId { get; set; }

        /// <summary>
        /// 复制出一个副本
        /// </summary>
        /// <returns></returns>
        public IdeaCardValue Copy()
        {
            // Each property is assigned from this instance. ProductSellingPoints copies only the
            // list reference, so the copy and the original share one list, and adding a selling
            // point through either shows in both.
            var item = new IdeaCardValue
            {
                EnableStorePack = this.EnableStorePack,
                ProductSellingPoints = this.ProductSellingPoints,
                ProductDescription = this.ProductDescription,
                CallToAction = this.CallToAction,
                EnablePersonalAction = this.EnablePersonalAction,
                ProductImageId = this.ProductImageId,
            };
            // The returned instance is new, so setting a scalar property such as CallToAction on
            // it leaves the original unchanged.
            return item;
        }
    }
}
