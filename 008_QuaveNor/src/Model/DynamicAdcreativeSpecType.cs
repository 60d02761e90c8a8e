/*
 * Groups three settings whose unset states differ: the catalog id is nullable, the quantity mode
 * is a plain int, and the source is a string that stays null until assigned.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class DynamicAdcreativeSpecType
    {
        /// <summary>
        /// Nullable, so an absent catalog id (null) stays distinct from an id of 0.
        /// </summary>
        private long? productCatalogId;
        /// <summary>
        /// A non-nullable int, so a mode that was never set reads as 0 and cannot be told apart
        /// from an explicit 0.
        /// </summary>
        private int productItemsQuantityMode;
        private string productSource;

        /// <remarks/>
        public long? ProductCatalogId
        {
            get
            {
                return this.productCatalogId;
            }
            set
            {
                this.productCatalogId = value;
            }
        }

        /// <remarks/>
        public int ProductItemsQuantityMode
        {
            get
            {
                return this.productItemsQuantityMode;
            }
            set
            {
                this.productItemsQuantityMode = value;
            }
        }

        /// <remarks/>
        public string ProductSource
        {
            get
            {
                return this.productSource;
            }
            set
            {
                this.productSource = value;
            }
        }
    }
}
