/*
 * Defines a table type holding five columns. Each Column sits in a readonly field and is reachable
 * only through a get-only property, so callers can read a column but never swap it for another.
 */
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class IdeaProgrammedCreativeMaterial : Table
    {
        /// <summary>
        /// Because of NoInlining, the JIT compiles this getter as its own method and never folds it
        /// into callers, so each read is a method call rather than a direct field load.
        /// </summary>
        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ideaId; }
        }

        public Column Materials
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return materials; }
        }

        public Column StickerStyleIds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return stickerStyleIds; }
        }

        public Column DescriptionTitles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return descriptionTitles; }
        }

        public Column StickerTitles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return stickerTitles; }
        }

        /// <summary>
        /// Being readonly, these fields can be set only during construction.
        /// </summary>
        private readonly Column ideaId;
        private readonly Column materials;
        private readonly Column stickerStyleIds;
        private readonly Column descriptionTitles;
        private readonly Column stickerTitles;

    }

}
