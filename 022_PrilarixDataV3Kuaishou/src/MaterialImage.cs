/*
 * Defines a table type with seven columns. Each column is held in a readonly field and returned by
 * a non-inlined get-only property, so the set of Column objects cannot change after construction.
 */
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialImage : Table
    {
        /// <summary>
        /// ImagesMd5 and MaterialApp also declare a column named ImageToken.
        /// </summary>
        public Column ImageToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageToken; }
        }

        public Column Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return url; }
        }

        /// <summary>
        /// Width, Height and Size are separate columns, and nothing here computes one from another.
        /// </summary>
        public Column Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return width; }
        }

        public Column Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return height; }
        }

        public Column Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return size; }
        }

        public Column Format
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return format; }
        }

        public Column Signature
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return signature; }
        }

        /// <summary>
        /// These readonly fields can be assigned only during construction.
        /// </summary>
        private readonly Column imageToken;
        private readonly Column url;
        private readonly Column width;
        private readonly Column height;
        private readonly Column size;
        private readonly Column format;
        private readonly Column signature;

    }

}
