#pragma warning disable 1591

namespace App.Resources {
    internal partial class LocalizedStrings {

        /// <summary>
        /// Lowest argument of the sequence, 91252. ResourceManager.GetString returns null when no
        /// resource carries the decoded name, so callers of any getter here must handle a null
        /// result. It throws MissingManifestResourceException when no resource set can be found for
        /// the culture or any of its fallbacks.
        /// </summary>
        internal static string GetResourceText01() {
            // resourceCulture is passed unchanged. When it is null, GetString falls back to the
            // calling thread's CurrentUICulture, so the same getter can return different text on
            // different threads or after the UI culture changes.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91252), resourceCulture);
        }
        
        /// <summary>
        /// In every getter the argument follows 91252 + 16 × (n − 1) for GetResourceTextn. Here n =
        /// 2 gives 91252 + 16 = 91268.
        /// </summary>
        internal static string GetResourceText02() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91268), resourceCulture);
        }
        
        internal static string GetResourceText03() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91284), resourceCulture);
        }
        
        internal static string GetResourceText04() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91300), resourceCulture);
        }
        
        /// <summary>
        /// Worked check of the sequence rule: n = 5 gives 91252 + 4 × 16 = 91252 + 64 = 91316,
        /// matching the argument below.
        /// </summary>
        internal static string GetResourceText05() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91316), resourceCulture);
        }
        
        internal static string GetResourceText06() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91332), resourceCulture);
        }
        
        internal static string GetResourceText07() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91348), resourceCulture);
        }
        
        internal static string GetResourceText08() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91364), resourceCulture);
        }
        
        internal static string GetResourceText09() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91380), resourceCulture);
        }
        
        /// <summary>
        /// n = 10 gives 91252 + 9 × 16 = 91252 + 144 = 91396. Callers bind to the method name and
        /// not to the integer, so editing this argument changes the text every caller of
        /// GetResourceText10 receives.
        /// </summary>
        internal static string GetResourceText10() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91396), resourceCulture);
        }
        
        internal static string GetResourceText11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91412), resourceCulture);
        }
        
        internal static string GetResourceText12() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91428), resourceCulture);
        }
        
        internal static string GetResourceText13() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91444), resourceCulture);
        }
        
        internal static string GetResourceText14() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91460), resourceCulture);
        }
        
        /// <summary>
        /// n = 15 gives 91252 + 14 × 16 = 91476. The string comes back exactly as stored: nothing
        /// in these getters trims it, formats placeholders or substitutes a default.
        /// </summary>
        internal static string GetResourceText15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91476), resourceCulture);
        }
        
        internal static string GetResourceText16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91492), resourceCulture);
        }
        
        internal static string GetResourceText17() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91508), resourceCulture);
        }
        
        internal static string GetResourceText18() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91524), resourceCulture);
        }
        
        internal static string GetResourceText19() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91540), resourceCulture);
        }
        
        /// <summary>
        /// n = 20 gives 91252 + 19 × 16 = 91252 + 304 = 91556. Because the getters are static, no
        /// LocalizedStrings instance is created; every call reads the class-wide ResourceManager
        /// and resourceCulture as they are at that moment.
        /// </summary>
        internal static string GetResourceText20() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91556), resourceCulture);
        }
        
        internal static string GetResourceText21() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91572), resourceCulture);
        }
        
        internal static string GetResourceText22() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91588), resourceCulture);
        }
        
        internal static string GetResourceText23() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91604), resourceCulture);
        }
        
        internal static string GetResourceText24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91620), resourceCulture);
        }
        
        internal static string GetResourceText25() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91636), resourceCulture);
        }
        
        internal static string GetResourceText26() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91652), resourceCulture);
        }
        
        internal static string GetResourceText27() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91668), resourceCulture);
        }
        
        internal static string GetResourceText28() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91684), resourceCulture);
        }
        
        internal static string GetResourceText29() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91700), resourceCulture);
        }
        
        /// <summary>
        /// n = 30 gives 91252 + 29 × 16 = 91252 + 464 = 91716. Setting resourceCulture between two
        /// calls changes the language of the second result without any change here.
        /// </summary>
        internal static string GetResourceText30() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91716), resourceCulture);
        }
        
        internal static string GetResourceText31() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91732), resourceCulture);
        }
        
        internal static string GetResourceText32() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91748), resourceCulture);
        }
        
        internal static string GetResourceText33() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91764), resourceCulture);
        }
        
        internal static string GetResourceText34() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91780), resourceCulture);
        }
        
        internal static string GetResourceText35() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91796), resourceCulture);
        }
        
        /// <summary>
        /// n = 36 gives 91252 + 35 × 16 = 91252 + 560 = 91812. Decode runs on every call, so any
        /// cost or failure in it recurs each time this getter is used.
        /// </summary>
        internal static string GetResourceText36() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91812), resourceCulture);
        }
        
        internal static string GetResourceText37() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91828), resourceCulture);
        }
        
        internal static string GetResourceText38() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91844), resourceCulture);
        }
        
        internal static string GetResourceText39() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91860), resourceCulture);
        }
        
        /// <summary>
        /// n = 40 gives 91252 + 39 × 16 = 91252 + 624 = 91876. Being internal, this getter and its
        /// siblings can be called only from code in the same assembly or an assembly it names as a
        /// friend.
        /// </summary>
        internal static string GetResourceText40() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91876), resourceCulture);
        }
        
        internal static string GetResourceText41() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91892), resourceCulture);
        }
        
        internal static string GetResourceText42() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91908), resourceCulture);
        }
        
        internal static string GetResourceText43() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91924), resourceCulture);
        }
        
        internal static string GetResourceText44() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91940), resourceCulture);
        }
        
        internal static string GetResourceText45() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91956), resourceCulture);
        }
        
        internal static string GetResourceText46() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91972), resourceCulture);
        }
        
        internal static string GetResourceText47() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(91988), resourceCulture);
        }
        
        /// <summary>
        /// n = 48 gives 91252 + 47 × 16 = 91252 + 752 = 92004, the first argument above 92000 in
        /// the sequence.
        /// </summary>
        internal static string GetResourceText48() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92004), resourceCulture);
        }
        
        internal static string GetResourceText49() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92020), resourceCulture);
        }
        
        internal static string GetResourceText50() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92036), resourceCulture);
        }
        
        internal static string GetResourceText51() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92052), resourceCulture);
        }
        
        internal static string GetResourceText52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92068), resourceCulture);
        }
        
        internal static string GetResourceText53() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92084), resourceCulture);
        }
        
        internal static string GetResourceText54() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92100), resourceCulture);
        }
        
        internal static string GetResourceText55() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92116), resourceCulture);
        }
        
        internal static string GetResourceText56() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92132), resourceCulture);
        }
        
        internal static string GetResourceText57() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92148), resourceCulture);
        }
        
        internal static string GetResourceText58() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92164), resourceCulture);
        }
        
        internal static string GetResourceText59() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92180), resourceCulture);
        }
        
        /// <summary>
        /// n = 60 gives 91252 + 59 × 16 = 91252 + 944 = 92196. A null return from GetString passes
        /// straight through to the caller, with no fallback text.
        /// </summary>
        internal static string GetResourceText60() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92196), resourceCulture);
        }
        
        internal static string GetResourceText61() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92212), resourceCulture);
        }
        
        internal static string GetResourceText62() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92228), resourceCulture);
        }
        
        internal static string GetResourceText63() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92244), resourceCulture);
        }
        
        /// <summary>
        /// n = 64 gives 91252 + 63 × 16 = 91252 + 1008 = 92260. Adding or removing a getter
        /// elsewhere in the list does not shift this value, because each argument is written out as
        /// a literal.
        /// </summary>
        internal static string GetResourceText64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92260), resourceCulture);
        }
        
        internal static string GetResourceText65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92276), resourceCulture);
        }
        
        internal static string GetResourceText66() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92292), resourceCulture);
        }
        
        internal static string GetResourceText67() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92308), resourceCulture);
        }
        
        internal static string GetResourceText68() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92324), resourceCulture);
        }
        
        internal static string GetResourceText69() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92340), resourceCulture);
        }
        
        /// <summary>
        /// n = 70 gives 91252 + 69 × 16 = 91252 + 1104 = 92356.
        /// </summary>
        internal static string GetResourceText70() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92356), resourceCulture);
        }
        
        internal static string GetResourceText71() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92372), resourceCulture);
        }
        
        /// <summary>
        /// Last getter: n = 72 gives 91252 + 71 × 16 = 91252 + 1136 = 92388, the highest argument
        /// in the file. A getter added after it that keeps the sequence would pass 92404.
        /// </summary>
        internal static string GetResourceText72() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92388), resourceCulture);
        }
    }
}

#pragma warning restore 1591
