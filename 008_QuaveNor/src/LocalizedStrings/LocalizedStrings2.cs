/*
 * Exposes a run of static string accessors that each fetch one entry from a resource store. Every
 * method turns a fixed integer into a resource key with ResourceKeys.KeyIndex.GetKey, then passes
 * that key and resourceCulture to ResourceManager.GetString and returns the result unchanged. None
 * of the methods keeps state of its own. The only shared state is ResourceManager and
 * resourceCulture, which are read again on every call, so a caller gets whatever culture is set at
 * that moment. The integers rise by 20 from one method to the next, from 284384 up to 285784
 * across 71 accessors, and no two methods pass the same one.
 */
namespace LocalizedStrings {
internal partial class LocalizedStrings2 {
    
    /// <summary>
    /// Key index 284384 is the lowest in the run, and every later accessor adds 20 to its
    /// predecessor. NoInlining keeps each accessor a real call of its own, so it shows up as its
    /// own frame instead of being folded into the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText01() {
            // GetKey has to run first because its result is the key argument, so an exception
            // there means GetString is never called. The returned string is not checked, so
            // callers get exactly what GetString gives back for this key.
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284384), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284404, which is 284384 + 20, one step past the first accessor.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText022() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284404), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284424, which is 284384 + 2 × 20, the third slot in the run.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText032() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284424), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284444, the fourth slot, which is 284384 + 60. Changing this integer makes the method
    /// return a different entry, and reusing a neighbour's value would give two accessors the same
    /// text.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText042() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284444), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284464, which is 284384 + 80, the fifth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText052() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284464), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284484, the sixth slot, which is 284384 + 100. resourceCulture is read at call time,
    /// so two calls around a culture change can return different text.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText06() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284484), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284504, which is 284384 + 120, the seventh slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText072() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284504), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284524, the eighth slot, which is 284384 + 140.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText082() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284524), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284544, which is 284384 + 160, the ninth slot. Like the others, it adds no fallback
    /// of its own if the lookup finds nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText092() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284544), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284564, the tenth slot, which is 284384 + 180.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText102() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284564), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284584, which is 284384 + 200, the eleventh slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText11() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284584), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284604, the twelfth slot, which is 284384 + 220.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText12() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284604), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284624, which is 284384 + 240, the thirteenth slot. Its position in the file matches
    /// its place in the run.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText13() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284624), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284644, the fourteenth slot, which is 284384 + 260.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText14() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284644), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284664, which is 284384 + 280, the fifteenth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText15() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284664), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284684, the sixteenth slot, which is 284384 + 300.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText16() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284684), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284704, which is 284384 + 320, the seventeenth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText17() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284704), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284724, the eighteenth slot, which is 284384 + 340.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText182() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284724), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284744, which is 284384 + 360, the nineteenth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText192() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284744), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284764, the twentieth slot, which is 284384 + 380. Like every accessor here, it takes
    /// no arguments, so its output depends only on the fixed index and the current culture.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText20() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284764), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284784, which is 284384 + 400, the twenty-first slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText21() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284784), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284804, the twenty-second slot, which is 284384 + 420.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText22() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284804), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284824, which is 284384 + 440, the twenty-third slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText232() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284824), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284844, the twenty-fourth slot, which is 284384 + 460.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText24() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284844), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284864, which is 284384 + 480, the twenty-fifth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText25() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284864), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284884, the twenty-sixth slot, which is 284384 + 500.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText26() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284884), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284904, which is 284384 + 520, the twenty-seventh slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText272() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284904), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284924, the twenty-eighth slot, which is 284384 + 540.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText28() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284924), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284944, which is 284384 + 560, the twenty-ninth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText292() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284944), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284964, the thirtieth slot, which is 284384 + 580.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText302() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284964), resourceCulture);
        }
    
    /// <summary>
    /// Passes 284984, which is 284384 + 600, the thirty-first slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText31() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(284984), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285004, the thirty-second slot, which is 284384 + 620. This is where the run first
    /// goes past 285000.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText32() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285004), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285024, which is 284384 + 640, the thirty-third slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText332() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285024), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285044, the thirty-fourth slot, which is 284384 + 660.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText34() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285044), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285064, which is 284384 + 680, the thirty-fifth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText35() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285064), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285084, the thirty-sixth slot, which is 284384 + 700, the midpoint of the 1400 span
    /// between the first and last index.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText362() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285084), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285104, which is 284384 + 720, the thirty-seventh slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText372() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285104), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285124, the thirty-eighth slot, which is 284384 + 740.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText38() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285124), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285144, which is 284384 + 760, the thirty-ninth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText392() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285144), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285164, the fortieth slot, which is 284384 + 780.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText402() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285164), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285184, which is 284384 + 800, the forty-first slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText41() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285184), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285204, the forty-second slot, which is 284384 + 820.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText422() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285204), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285224, which is 284384 + 840, the forty-third slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText432() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285224), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285244, the forty-fourth slot, which is 284384 + 860.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText442() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285244), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285264, which is 284384 + 880, the forty-fifth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText452() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285264), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285284, the forty-sixth slot, which is 284384 + 900.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText462() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285284), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285304, which is 284384 + 920, the forty-seventh slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText472() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285304), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285324, the forty-eighth slot, which is 284384 + 940.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText48() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285324), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285344, which is 284384 + 960, the forty-ninth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText49() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285344), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285364, the fiftieth slot, which is 284384 + 980.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText50() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285364), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285384, which is 284384 + 1000, the fifty-first slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText51() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285384), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285404, the fifty-second slot, which is 284384 + 1020.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText522() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285404), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285424, which is 284384 + 1040, the fifty-third slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText532() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285424), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285444, the fifty-fourth slot, which is 284384 + 1060.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText54() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285444), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285464, which is 284384 + 1080, the fifty-fifth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText55() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285464), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285484, the fifty-sixth slot, which is 284384 + 1100.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText56() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285484), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285504, which is 284384 + 1120, the fifty-seventh slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText57() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285504), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285524, the fifty-eighth slot, which is 284384 + 1140.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText58() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285524), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285544, which is 284384 + 1160, the fifty-ninth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText592() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285544), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285564, the sixtieth slot, which is 284384 + 1180.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText60() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285564), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285584, which is 284384 + 1200, the sixty-first slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText61() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285584), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285604, the sixty-second slot, which is 284384 + 1220.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText622() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285604), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285624, which is 284384 + 1240, the sixty-third slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText63() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285624), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285644, the sixty-fourth slot, which is 284384 + 1260.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText642() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285644), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285664, which is 284384 + 1280, the sixty-fifth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText652() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285664), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285684, the sixty-sixth slot, which is 284384 + 1300.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText662() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285684), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285704, which is 284384 + 1320, the sixty-seventh slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText67() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285704), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285724, the sixty-eighth slot, which is 284384 + 1340.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText68() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285724), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285744, which is 284384 + 1360, the sixty-ninth slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText692() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285744), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285764, the seventieth slot, which is 284384 + 1380.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText70() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285764), resourceCulture);
        }
    
    /// <summary>
    /// Passes 285784, which is 284384 + 1400, the seventy-first and highest index. A new accessor
    /// appended after it would not overlap any index already used if it stepped 20 higher.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static string LocalizedText71() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285784), resourceCulture);
        }
}
}
