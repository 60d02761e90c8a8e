/*
 * Defines a four-column table type whose Column objects are held in readonly fields and exposed
 * only through get-only properties with non-inlined getters.
 */
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialCreativeCategory : Table
    {
        /// <summary>
        /// The ParentId and Level columns after this one share their names with columns on
        /// MaterialBehavior and MaterialInterest.
        /// </summary>
        public Column CategoryId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return categoryId; }
        }

        public Column ParentId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parentId; }
        }

        public Column CategoryName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return categoryName; }
        }

        public Column Level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return level; }
        }

        private readonly Column categoryId;
        private readonly Column parentId;
        private readonly Column categoryName;
        private readonly Column level;

    }

}
