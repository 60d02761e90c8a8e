/*
 * Holds one card's image id, image, title, selling points, action and smart-optimization value,
 * and can produce a copy of itself.
 */
using System.Collections.Generic;
namespace Prilarix.QianChuan.Client.Controls
{
    public class BatchAddCardData
    {
        public string CardImageId { get; set; }
        public string CarDImage { get; set; }

        public string CardTitle { get; set; }

        public List<string> CardSellingPoint { get; set; }

        public string CardAction { get; set; }

        public int SmartOptimization { get; set; }

        /// <summary>
        /// Strings and the int are shared as they stand, but the selling-point list is rebuilt, so
        /// adding or removing points on the copy leaves the original's list unchanged; a null list
        /// stays null.
        /// </summary>
        public BatchAddCardData GetCopy()
        {
            BatchAddCardData copy = new BatchAddCardData()
            {
                CardImageId = this.CardImageId,
                CarDImage = this.CarDImage,
                CardTitle = this.CardTitle,
                CardSellingPoint = this.CardSellingPoint == null ? null : new List<string>(this.CardSellingPoint),
                CardAction = this.CardAction,
                SmartOptimization = this.SmartOptimization,
            };
            return copy;
        }
    }
}
