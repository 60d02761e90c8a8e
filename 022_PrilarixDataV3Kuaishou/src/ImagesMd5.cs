/*
 * Defines a table type with three columns, each kept in a readonly field and returned by a
 * non-inlined get-only property.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class ImagesMd5 : Table
    {
        /// <summary>
        /// The property is spelled MD5 while its backing field is md5.
        /// </summary>
        public Column MD5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return md5; }
        }

        public Column Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return extension; }
        }

        public Column ImageToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageToken; }
        }

        /// <summary>
        /// The ImageToken column name also appears on MaterialImage and MaterialApp.
        /// </summary>
        private readonly Column md5;
        private readonly Column extension;
        private readonly Column imageToken;

    }

}
