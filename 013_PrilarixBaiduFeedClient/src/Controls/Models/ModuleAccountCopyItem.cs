/*
 * Plain data holder pairing an account, by AccountId and AccountName, with a list of long Ids;
 * every accessor is a non-inlined auto property with no logic.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls.Models
{
    public class ModuleAccountCopyItem
    {
        public long AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Starts null until assigned; the class never creates the list itself.
        /// </summary>
        public List<long> Ids
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string AccountName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
