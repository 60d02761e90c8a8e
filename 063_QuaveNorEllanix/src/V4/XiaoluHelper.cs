// XiaoluHelper.List2Str, which 029 BCrownStyle.Copy calls and no part holds, written from that caller.
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
    public static class XiaoluHelper
    {
        /// <summary> One copied line: the cells joined by tabs, as the grid's paste reads them. </summary>
        public static string List2Str(List<string> cells) => string.Join("\t", cells);
    }
}
