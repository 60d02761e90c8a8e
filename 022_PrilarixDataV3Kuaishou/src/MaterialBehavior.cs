/*
 * Defines a table type with six columns held in readonly fields behind non-inlined getters.
 * MaterialInterest declares exactly the same six column names in the same order, so a change to
 * one class is not reflected in the other.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialBehavior : Table
    {
        public Column Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return id; }
        }

        public Column ParentId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parentId; }
        }

        public Column Des
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return des; }
        }

        public Column Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }
        }

        /// <summary>
        /// MaterialCreativeCategory also declares columns named ParentId and Level.
        /// </summary>
        public Column Level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return level; }
        }

        public Column Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return count; }
        }

        /// <summary>
        /// These fields can be assigned only during construction, because they are readonly.
        /// </summary>
        private readonly Column id;
        private readonly Column parentId;
        private readonly Column des;
        private readonly Column name;
        private readonly Column level;
        private readonly Column count;

    }

}
