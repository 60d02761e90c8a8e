/*
 * Wraps a list of AdcreativePreviewsType entries; the list is null until assigned, and the getter
 * returns the stored reference rather than a copy.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <remarks/>
    public class AdcreativePreviewsTypeGetRsp
    {
        private List<AdcreativePreviewsType> list;

        /// <remarks/>
        public List<AdcreativePreviewsType> List
        {
            get
            {
                return this.list;
            }
            set
            {
                this.list = value;
            }
        }
    }
}
