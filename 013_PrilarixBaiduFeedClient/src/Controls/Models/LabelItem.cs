/*
 * Plain data holder for a label: a nullable LatelId, a LatelName string and a UTime timestamp,
 * each an auto property whose accessors are marked not to be inlined.
 */
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls.Models
{
    public class LabelItem
    {
        /// <summary>
        /// Nullable, so a label can exist with no id assigned.
        /// </summary>
        public long? LatelId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string LatelName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public DateTime UTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
