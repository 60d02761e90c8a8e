namespace App.Resources
{
    internal partial class LocalizedStrings
    {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText01() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95860), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText02() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95876), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText03() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95892), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText04() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95908), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText05() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95924), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText06() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95940), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText07() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95956), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText08() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95972), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText09() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95988), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText10() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96004), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96020), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText12() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96036), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText13() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96052), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText14() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96068), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96084), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96100), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText17() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96116), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText18() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96132), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText19() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96148), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText20() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96164), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText21() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96180), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText22() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96196), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText23() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96212), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96228), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText25() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96244), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText26() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96260), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText27() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96276), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText28() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96292), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText29() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96308), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText30() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96324), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText31() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96340), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText32() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96356), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText33() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96372), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText34() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96388), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText35() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96404), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText36() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96420), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText37() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96436), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText38() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96452), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText39() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96468), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText40() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96484), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText41() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96500), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText42() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96516), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText43() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96532), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText44() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96548), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText45() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96564), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText46() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96580), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText47() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96596), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText48() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96612), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText49() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96628), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText50() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96644), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText51() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96660), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96676), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText53() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96692), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText54() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96708), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText55() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96724), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText56() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96740), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText57() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96756), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText58() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96772), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText59() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96788), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText60() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96804), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText61() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96820), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText62() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96836), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText63() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96852), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96868), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96884), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText66() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96900), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText67() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96916), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText68() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96932), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText69() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96948), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText70() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96964), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText71() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96980), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText72() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(96996), resourceCulture);
        }
    }
}
