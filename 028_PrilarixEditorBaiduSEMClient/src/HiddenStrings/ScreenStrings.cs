// Hidden-string lookups of three Baidu SEM client screens: AccountControl (`(string)new NameHelper(n)`),
// PlanCityDayItem (`EncryptedStrings.Get(n)`) and GroupControl (`SEMCommonFunc.zdDjDlYZd2(n)`). The texts are kept in a table out of a reader's sight that is
// not part of these sources, so each lookup answers "#" and the number it was given; nothing is decoded
// here (as HiddenStrings.cs beside it and 053/src/HiddenStrings).
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    internal sealed class NameHelper
    {
        private readonly int _id;

        internal NameHelper(int aId)
        {
            _id = aId;
        }

        public static explicit operator string(NameHelper helper) => "#" + helper._id;
    }

    internal static class EncryptedStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class SEMCommonFunc
    {
        internal static string zdDjDlYZd2(int aId) => "#" + aId;
    }
}
