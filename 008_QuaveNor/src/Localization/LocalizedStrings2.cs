/*
 * Supplies a fixed set of parameterless static accessors, each of which returns one string looked
 * up from ResourceAccessor at the moment it is called. Every accessor does the same two steps:
 * ResourceKeys.KeyIndex.GetKey turns an integer into a key, and ResourceAccessor.GetString
 * resolves that key together with Y4wYj7bevlI into the text that is returned. The integers run
 * from 224476 to 225612 in steps of 16, one per accessor in source order, so the 72 methods cover
 * 72 evenly spaced values with no gaps and no repeats. Nothing is cached here, so each call
 * repeats the lookup, and callers may invoke the accessors in any order and as often as they like.
 */
namespace Localization {
    internal partial class LocalizedStrings2 {
        
        /// <summary>
        /// First of the 72 accessors and the base of the run, with integer 224476 (offset 0).
        /// NoInlining stops the JIT from copying the body into callers, so each call stays its own
        /// method frame. The method takes no input, so it has no null or empty arguments to handle.
        /// It adds no checks or catch blocks, so any result or exception from GetKey or GetString
        /// reaches the caller unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText01() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224476), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Second slot: 224476 + 1 × 16 = 224492. Every later accessor adds another 16, which is
        /// how the integers here are derived from position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText022() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224492), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Third slot: 224476 + 2 × 16 = 224508.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText03() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224508), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Fourth slot: 224476 + 3 × 16 = 224524.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText04() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224524), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Fifth slot: 224476 + 4 × 16 = 224540, i.e. offset 64 from the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText05() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224540), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Sixth slot: 224476 + 5 × 16 = 224556.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText06() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224556), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Seventh slot: 224476 + 6 × 16 = 224572.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText07() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224572), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Eighth slot: 224476 + 7 × 16 = 224588. As in every accessor, Y4wYj7bevlI is the only
        /// value besides the integer that affects the result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText082() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224588), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Ninth slot: 224476 + 8 × 16 = 224604, offset 128.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText092() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224604), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Tenth slot: 224476 + 9 × 16 = 224620.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText102() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224620), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Eleventh slot: 224476 + 10 × 16 = 224636, offset 160.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText11() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224636), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Twelfth slot: 224476 + 11 × 16 = 224652.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText12() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224652), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Thirteenth slot: 224476 + 12 × 16 = 224668.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText132() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224668), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Fourteenth slot: 224476 + 13 × 16 = 224684.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText142() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224684), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Fifteenth slot: 224476 + 14 × 16 = 224700.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText15() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224700), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Sixteenth slot: 224476 + 15 × 16 = 224716, offset 240.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText162() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224716), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Seventeenth slot: 224476 + 16 × 16 = 224732, offset 256.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText17() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224732), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Eighteenth slot: 224476 + 17 × 16 = 224748.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText18() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224748), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Nineteenth slot: 224476 + 18 × 16 = 224764.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText19() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224764), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Twentieth slot: 224476 + 19 × 16 = 224780, offset 304.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText202() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224780), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 21: 224476 + 20 × 16 = 224796. Because no two accessors share an integer, giving
        /// this one another accessor's value would make both pass identical arguments to GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText212() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224796), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 22: 224476 + 21 × 16 = 224812.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText222() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224812), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 23: 224476 + 22 × 16 = 224828.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText23() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224828), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 24: 224476 + 23 × 16 = 224844, offset 368.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText242() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224844), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 25: 224476 + 24 × 16 = 224860, offset 384.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText25() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224860), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 26: 224476 + 25 × 16 = 224876.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText26() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224876), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 27: 224476 + 26 × 16 = 224892.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText272() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224892), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 28: 224476 + 27 × 16 = 224908.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText28() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224908), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 29: 224476 + 28 × 16 = 224924.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText29() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224924), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 30: 224476 + 29 × 16 = 224940, offset 464.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText30() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224940), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 31: 224476 + 30 × 16 = 224956.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText31() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224956), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 32: 224476 + 31 × 16 = 224972, offset 496.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText32() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224972), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 33: 224476 + 32 × 16 = 224988, offset 512.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText33() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(224988), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 34: 224476 + 33 × 16 = 225004, the first integer in the run above 225000.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText34() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225004), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 35: 224476 + 34 × 16 = 225020.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText352() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225020), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 36, the midpoint of the 72: 224476 + 35 × 16 = 225036.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText36() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225036), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 37: 224476 + 36 × 16 = 225052, offset 576.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText372() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225052), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 38: 224476 + 37 × 16 = 225068.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText382() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225068), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 39: 224476 + 38 × 16 = 225084.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText392() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225084), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 40: 224476 + 39 × 16 = 225100, offset 624.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText40() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225100), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 41: 224476 + 40 × 16 = 225116, offset 640.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText41() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225116), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 42: 224476 + 41 × 16 = 225132.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText42() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225132), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 43: 224476 + 42 × 16 = 225148.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText432() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225148), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 44: 224476 + 43 × 16 = 225164.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText44() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225164), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 45: 224476 + 44 × 16 = 225180, offset 704.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText45() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225180), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 46: 224476 + 45 × 16 = 225196.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText46() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225196), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 47: 224476 + 46 × 16 = 225212.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText47() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225212), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 48: 224476 + 47 × 16 = 225228, offset 752.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText482() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225228), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 49: 224476 + 48 × 16 = 225244, offset 768.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText49() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225244), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 50: 224476 + 49 × 16 = 225260.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText50() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225260), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 51: 224476 + 50 × 16 = 225276, offset 800.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText51() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225276), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 52: 224476 + 51 × 16 = 225292.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText522() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225292), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 53: 224476 + 52 × 16 = 225308.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText532() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225308), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 54: 224476 + 53 × 16 = 225324.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText54() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225324), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 55: 224476 + 54 × 16 = 225340, offset 864.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText552() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225340), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 56: 224476 + 55 × 16 = 225356.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText56() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225356), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 57: 224476 + 56 × 16 = 225372, offset 896.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText57() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225372), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 58: 224476 + 57 × 16 = 225388.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText58() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225388), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 59: 224476 + 58 × 16 = 225404.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText59() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225404), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 60: 224476 + 59 × 16 = 225420, offset 944.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText60() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225420), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 61: 224476 + 60 × 16 = 225436, offset 960.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText612() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225436), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 62: 224476 + 61 × 16 = 225452.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText62() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225452), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 63: 224476 + 62 × 16 = 225468.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText63() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225468), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 64: 224476 + 63 × 16 = 225484, offset 1008.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText64() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225484), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 65: 224476 + 64 × 16 = 225500, offset 1024.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText65() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225500), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 66: 224476 + 65 × 16 = 225516.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText662() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225516), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 67: 224476 + 66 × 16 = 225532.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText672() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225532), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 68: 224476 + 67 × 16 = 225548.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText68() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225548), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 69: 224476 + 68 × 16 = 225564, offset 1088.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText692() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225564), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 70: 224476 + 69 × 16 = 225580.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText70() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225580), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Slot 71: 224476 + 70 × 16 = 225596, offset 1120.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText712() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225596), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Last slot, 72: 224476 + 71 × 16 = 225612, offset 1136, the highest integer in the class.
        /// Like every accessor before it, it keeps no state between calls, so repeated calls redo
        /// the GetKey and GetString lookups.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText72() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225612), Y4wYj7bevlI);
        }
    }
}
