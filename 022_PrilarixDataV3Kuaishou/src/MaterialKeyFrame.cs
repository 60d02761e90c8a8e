/*
 * Defines a two-column table type whose columns sit in readonly fields behind get-only properties
 * marked NoInlining.
 */
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialKeyFrame : Table
    {
        public Column PhotoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return photoId; }
        }

        /// <summary>
        /// MaterialCreativeWord also declares a KeyFrames column.
        /// </summary>
        public Column KeyFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return keyFrames; }
        }

        private readonly Column photoId;
        private readonly Column keyFrames;

    }

}
