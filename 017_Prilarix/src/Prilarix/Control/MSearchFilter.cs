/*
 * Plain container that groups one MSearchFilterItem with a tag, a title and a description string.
 * It has no validation and no change notification.
 */
namespace Prilarix.Control
{
    public class MSearchFilter
    {
        private MSearchFilterItem filterItem;
        private string filterTag;
        private string filterTitle;
        private string filterDesc;
        public MSearchFilterItem FilterItem
        {
            get
            {
                return filterItem;
            }
            set
            {
                filterItem = value;
            }
        }
        public string FilterTag
        {
            get
            {
                return filterTag;
            }
            set
            {
                filterTag = value;
            }
        }
        public string FilterTitle
        {
            get
            {
                return filterTitle;
            }
            set
            {
                filterTitle = value;
            }
        }
        public string FilterDesc
        {
            get
            {
                return filterDesc;
            }
            set
            {
                filterDesc = value;
            }
        }
        /// <summary>
        /// Nothing is initialised here, so FilterItem and all three strings start null and readers
        /// must check them.
        /// </summary>
        public MSearchFilter()
        {
        }
    }
}
