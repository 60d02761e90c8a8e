/*
 * Defines a four-column table type whose columns are kept in readonly fields and returned only by
 * get-only properties marked NoInlining.
 */
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialCreativeWord : Table
    {
        public Column Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }
        }

        /// <summary>
        /// MaterialKeyFrame also declares a KeyFrames column.
        /// </summary>
        public Column KeyFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return keyFrames; }
        }

        public Column DefaultWord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return defaultWord; }
        }

        /// <summary>
        /// Each getter in this class returns the field whose name matches in camel case.
        /// </summary>
        public Column MaxWordLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return maxWordLength; }
        }

        private readonly Column name;
        private readonly Column keyFrames;
        private readonly Column defaultWord;
        private readonly Column maxWordLength;

    }

}
