/*
 * Attribute that tags any kind of program element with a category string; one element may carry
 * several, and derived types don't inherit it.
 */
using System;

namespace Prilarix.Control
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class IconCategoryAttribute : Attribute
    {
        /// <summary> 身份 </summary>
        public string Category { get; set; }

        public IconCategoryAttribute(string category)
        {
            this.Category = category;
        }
    }
}
