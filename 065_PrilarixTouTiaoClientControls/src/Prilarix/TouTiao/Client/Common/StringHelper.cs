// The text helpers of the client's screens in the form they call them (StringHelper in this
// namespace): each hands on to the built client StringHelper that does the same work.
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Common
{
    public static class StringHelper
    {
        public static string ReplaceSpecialChar(this string aText) => Prilarix.KuaiShou.Client.StringHelper.ReplaceSpecialChar(aText);

        public static bool IsHttpHeader(string str) => Prilarix.KuaiShou.Client.StringHelper.IsHttpHeader(str);

        public static string NameAttachNum(List<string> sources, string aName, string aExt = "") => Prilarix.KuaiShou.Client.StringHelper.NameAttachNum(sources, aName, aExt);
    }
}
