/*
 * Maps a character through another helper's Get and returns only the first character of the
 * result.
 */
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.LanmeNia.Helper
{
    public partial class TrackURLSplit
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackURLSplit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFirst(char ch)
        {
            string str = Prilarix.HuiChuan.Helper.TrackURLSplit.Get(ch);
            // A null or empty result is returned unchanged, because Substring(0, 1) would throw on
            // it.
            if (!String.IsNullOrEmpty(str))
            {
                str = str.Substring(0, 1);
            }
            return str;
        }
        
    }
}
