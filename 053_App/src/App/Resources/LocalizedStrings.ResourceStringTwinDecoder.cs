/*
 * Returns localized strings through parameterless static accessors. Each accessor turns one
 * integer literal into a resource name with ResourceKeys.Decoder.GetKey, then asks ResourceManager
 * for that name under resourceCulture. Every accessor takes this same two-step path and keeps no
 * state of its own. The only shared inputs are the class's ResourceManager and resourceCulture
 * members, and both are read afresh on each call. The literals rise strictly from top to bottom,
 * so no two accessors pass the same argument to GetKey, and nothing is cached between calls.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {

        /// <summary>
        /// C# evaluates arguments left to right, so GetKey(56756) runs before resourceCulture is
        /// read and before GetString is entered. If GetKey throws, the call ends without any
        /// lookup. Whatever GetString returns is handed straight back to the caller, with no null
        /// check or fallback text.
        /// </summary>
        internal static string ResourceString01() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56756), resourceCulture);
        }
        
        /// <summary>
        /// The digits in an accessor's name are not its argument. This one is named 02 but passes
        /// 56774, which is 18 above the 56756 used by ResourceString01. Match an accessor to its
        /// resource by the literal, not by the name.
        /// </summary>
        internal static string ResourceString02() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56774), resourceCulture);
        }
        
        /// <summary>
        /// Name and argument drift further apart here, since ResourceString032 passes 56792.
        /// Renaming an accessor changes nothing about which resource it reads; only the literal
        /// handed to GetKey does.
        /// </summary>
        internal static string ResourceString032() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56792), resourceCulture);
        }
        
        internal static string ResourceString042() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56810), resourceCulture);
        }
        
        /// <summary>
        /// Because resourceCulture is read when the call happens, changing it between two calls to
        /// this accessor can return text for two different cultures from the same 56828 argument.
        /// </summary>
        internal static string ResourceString05() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56828), resourceCulture);
        }
        
        internal static string ResourceString063() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56846), resourceCulture);
        }
        
        /// <summary>
        /// From ResourceString01 through ResourceString253, each literal is exactly 18 above the
        /// one before. For example, the 56846 of ResourceString063 plus 18 gives the 56864 passed
        /// here.
        /// </summary>
        internal static string ResourceString072() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56864), resourceCulture);
        }
        
        internal static string ResourceString084() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56882), resourceCulture);
        }
        
        internal static string ResourceString094() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56900), resourceCulture);
        }
        
        /// <summary>
        /// This accessor reads only the two shared members and its own literal. Editing its body
        /// does not change what any other accessor in this file returns.
        /// </summary>
        internal static string ResourceString103() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56918), resourceCulture);
        }
        
        internal static string ResourceString112() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56936), resourceCulture);
        }
        
        internal static string ResourceString122() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56954), resourceCulture);
        }
        
        internal static string ResourceString132() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56972), resourceCulture);
        }
        
        /// <summary>
        /// Repeated calls repeat both GetKey(56990) and the lookup, because no result is stored in
        /// a field.
        /// </summary>
        internal static string ResourceString143() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(56990), resourceCulture);
        }
        
        internal static string ResourceString152() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57008), resourceCulture);
        }
        
        internal static string ResourceString164() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57026), resourceCulture);
        }
        
        internal static string ResourceString172() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57044), resourceCulture);
        }
        
        internal static string ResourceString184() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57062), resourceCulture);
        }
        
        internal static string ResourceString193() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57080), resourceCulture);
        }
        
        /// <summary>
        /// ResourceString203 passes 57098 and the next accessor, ResourceString21, passes 57116.
        /// The names do not sort the way the arguments do, so declaration order, not the name,
        /// follows the rising literals.
        /// </summary>
        internal static string ResourceString203() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57098), resourceCulture);
        }
        
        internal static string ResourceString21() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57116), resourceCulture);
        }
        
        internal static string ResourceString224() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57134), resourceCulture);
        }
        
        internal static string ResourceString234() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57152), resourceCulture);
        }
        
        internal static string ResourceString243() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57170), resourceCulture);
        }
        
        internal static string ResourceString253() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57188), resourceCulture);
        }
        
        /// <summary>
        /// The step from the previous accessor is 20 here (57188 to 57208) instead of 18. No code
        /// here relies on the spacing, so each literal has to be copied exactly rather than worked
        /// out from a neighbour.
        /// </summary>
        internal static string ResourceString262() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57208), resourceCulture);
        }
        
        /// <summary>
        /// The 18 step resumes here, 57208 plus 18 giving 57226, and it holds down to
        /// ResourceString352's 57370.
        /// </summary>
        internal static string ResourceString274() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57226), resourceCulture);
        }
        
        internal static string ResourceString28() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57244), resourceCulture);
        }
        
        internal static string ResourceString29() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57262), resourceCulture);
        }
        
        internal static string ResourceString30() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57280), resourceCulture);
        }
        
        internal static string ResourceString312() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57298), resourceCulture);
        }
        
        internal static string ResourceString32() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57316), resourceCulture);
        }
        
        internal static string ResourceString334() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57334), resourceCulture);
        }
        
        internal static string ResourceString34() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57352), resourceCulture);
        }
        
        internal static string ResourceString352() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57370), resourceCulture);
        }
        
        /// <summary>
        /// 57384 is only 14 above ResourceString352's 57370, the smallest gap between neighbouring
        /// literals in this file.
        /// </summary>
        internal static string ResourceString362() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57384), resourceCulture);
        }
        
        /// <summary>
        /// 57408 is 24 above 57384. From here to the end, neighbouring literals differ by 24 or 26,
        /// with one exception further down.
        /// </summary>
        internal static string ResourceString37() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57408), resourceCulture);
        }
        
        internal static string ResourceString382() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57434), resourceCulture);
        }
        
        /// <summary>
        /// 57460 is 26 above ResourceString382's 57434, which in turn is 26 above 57408.
        /// </summary>
        internal static string ResourceString393() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57460), resourceCulture);
        }
        
        internal static string ResourceString40() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57486), resourceCulture);
        }
        
        internal static string ResourceString41() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57512), resourceCulture);
        }
        
        internal static string ResourceString424() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57538), resourceCulture);
        }
        
        internal static string ResourceString434() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57564), resourceCulture);
        }
        
        internal static string ResourceString443() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57590), resourceCulture);
        }
        
        /// <summary>
        /// 57618 is 28 above ResourceString443's 57590, the widest gap in the file, and the next
        /// accessor returns to a 24 step with 57642.
        /// </summary>
        internal static string ResourceString45() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57618), resourceCulture);
        }
        
        internal static string ResourceString462() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57642), resourceCulture);
        }
        
        internal static string ResourceString47() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57668), resourceCulture);
        }
        
        internal static string ResourceString484() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57694), resourceCulture);
        }
        
        internal static string ResourceString493() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57720), resourceCulture);
        }
        
        /// <summary>
        /// 57744 follows ResourceString493's 57720 by 24, while the next accessor steps by 26 to
        /// 57770.
        /// </summary>
        internal static string ResourceString50() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57744), resourceCulture);
        }
        
        internal static string ResourceString513() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57770), resourceCulture);
        }
        
        internal static string ResourceString52() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57796), resourceCulture);
        }
        
        internal static string ResourceString534() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57822), resourceCulture);
        }
        
        /// <summary>
        /// ResourceString54 through ResourceString58 each step by 24, from 57846 up to 57942.
        /// </summary>
        internal static string ResourceString54() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57846), resourceCulture);
        }
        
        internal static string ResourceString55() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57870), resourceCulture);
        }
        
        internal static string ResourceString563() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57894), resourceCulture);
        }
        
        internal static string ResourceString57() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57918), resourceCulture);
        }
        
        internal static string ResourceString58() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57942), resourceCulture);
        }
        
        /// <summary>
        /// 57968 is 26 above ResourceString58's 57942, the last 26 step in the file.
        /// </summary>
        internal static string ResourceString593() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57968), resourceCulture);
        }
        
        internal static string ResourceString603() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(57992), resourceCulture);
        }
        
        /// <summary>
        /// From ResourceString603's 57992 to the end, every step is 24. For example, 58016 here
        /// plus 24 gives ResourceString62's 58040.
        /// </summary>
        internal static string ResourceString61() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58016), resourceCulture);
        }
        
        internal static string ResourceString62() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58040), resourceCulture);
        }
        
        internal static string ResourceString63() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58064), resourceCulture);
        }
        
        internal static string ResourceString644() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58088), resourceCulture);
        }
        
        /// <summary>
        /// Like every accessor, this one returns whatever GetString yields for GetKey(58112) under
        /// the current resourceCulture, so a missing entry reaches the caller unchanged.
        /// </summary>
        internal static string ResourceString652() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58112), resourceCulture);
        }
        
        internal static string ResourceString66() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58136), resourceCulture);
        }
        
        internal static string ResourceString672() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58160), resourceCulture);
        }
        
        internal static string ResourceString682() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58184), resourceCulture);
        }
        
        /// <summary>
        /// 58208 is 24 above ResourceString682's 58184 and 24 below ResourceString70's 58232.
        /// </summary>
        internal static string ResourceString692() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58208), resourceCulture);
        }
        
        internal static string ResourceString70() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58232), resourceCulture);
        }
        
        internal static string ResourceString713() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58256), resourceCulture);
        }
        
        /// <summary>
        /// This accessor passes 58280, the largest literal in the file. A new accessor that reused
        /// a literal already present here would give GetKey the same input as an existing accessor.
        /// </summary>
        internal static string ResourceString72() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(58280), resourceCulture);
        }
    }
}
