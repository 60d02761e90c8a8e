/*
 * Holds three page settings and makes a copy whose properties can be reassigned without changing
 * the original.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    public class ModelBrandPage
    {
        public int IsOpen { get; set; }
        public int IsFeedAndFavSee { get; set; }
        public string TiktokId { get; set; }

        /// <summary>
        /// Copying the TiktokId reference is enough because strings are immutable, so the copy
        /// stays independent.
        /// </summary>
        internal ModelBrandPage GetCopy()
        {
            var copy = new ModelBrandPage
            {
                IsOpen = this.IsOpen,
                IsFeedAndFavSee = this.IsFeedAndFavSee,
                TiktokId = this.TiktokId,
            };
            return copy;
        }
    }
}
