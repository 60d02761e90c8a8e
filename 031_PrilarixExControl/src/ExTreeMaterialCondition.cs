/*
 * Pairs a tree view sort type with search text; GetCopy returns a new instance holding both
 * values.
 */
using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    public class ExTreeMaterialCondition 
    {
        public JwTreeViewSortType SortType { get; set; }
        public string SearchText { get; set; }
       
        /// <summary>
        /// Assigning either object's properties later leaves the other object's properties
        /// unchanged.
        /// </summary>
        public ExTreeMaterialCondition GetCopy()
        {
            return new ExTreeMaterialCondition()
            {
                SortType=this.SortType,
                SearchText=this.SearchText,
            };
        }
       
    }
}
