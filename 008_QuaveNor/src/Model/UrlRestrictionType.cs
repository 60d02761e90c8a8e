/*
 * Holds a single URL pattern string, stored and returned unchanged; no pattern syntax is checked
 * here.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class UrlRestrictionType
    {
        private string urlPattern;

        /// <remarks/>
        public string UrlPattern
        {
            get
            {
                return this.urlPattern;
            }
            set
            {
                this.urlPattern = value;
            }
        }

    }
}
