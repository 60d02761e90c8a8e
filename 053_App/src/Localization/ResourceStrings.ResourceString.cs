/*
 * Exposes 72 parameterless accessors, and each one returns a localized string by turning a fixed
 * integer into a resource name through ResourceKeys.TextSource.tEeFEcnrEYd and passing that name,
 * together with resourceCulture, to Manager.GetString. None of the accessors caches, checks or
 * changes its result, so every call repeats both the name computation and the lookup. All of them
 * share the same Manager and resourceCulture. The culture that applies is whatever resourceCulture
 * holds when the call is made. The accessors do not call each other and need no particular order,
 * and no two of them pass the same integer.
 */
namespace Localization {
    internal partial class ResourceStrings {

        /// <summary>
        /// NoInlining tells the JIT compiler never to inline this accessor into its callers. Each
        /// call to it therefore stays a real call with its own stack frame. Every accessor in the
        /// list carries this same attribute, so an accessor added later needs it too if it is to
        /// behave like the rest.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString01() {
            // The integer 52774 goes into tEeFEcnrEYd unchanged, and whatever that returns becomes
            // the resource name. resourceCulture is read at this moment rather than captured once,
            // so a change made to it before the next call takes effect with no reset here.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52774), resourceCulture);
        }
        
        /// <summary>
        /// The method is internal and static, so any code in the same assembly can call it without
        /// an instance. It takes no input, so its result can vary only with resourceCulture and
        /// with what Manager returns for the computed name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString02() {
            // No try or catch surrounds the two calls. An exception thrown by tEeFEcnrEYd or by
            // GetString passes straight out to whoever called ResourceString02.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52792), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString03() {
            // C# evaluates arguments left to right. tEeFEcnrEYd therefore runs first,
            // resourceCulture is read second, and GetString is called only after both are done.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52810), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString04() {
            // The value from GetString is returned exactly as received. If GetString yields null
            // for the computed name, the caller of ResourceString04 gets null.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52826), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString05() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52844), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString06() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52862), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString07() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52880), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString08() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52898), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString09() {
            // Only the integer argument distinguishes one accessor from another. Changing 52916
            // here would make ResourceString09 return a different resource while every caller kept
            // using the same method name.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52916), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString10() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52934), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString11() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52952), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString12() {
            // This argument, 52990, is 38 above the 52952 used by ResourceString11, while earlier
            // neighbours differ by 16 or 18. The shown code offers no rule linking neighbouring
            // arguments, so each one has to be copied exactly as written.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(52990), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString13() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53028), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString14() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53046), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString15() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53062), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString16() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53080), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString17() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53098), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString18() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53116), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString19() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53134), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString20() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53150), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString21() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53168), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString22() {
            // ResourceString22 passes 53222, which is 54 above the 53168 of ResourceString21. Gaps
            // of different sizes occur all through the list.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53222), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString23() {
            // Arguments do not follow the method numbers. Here 72308 sits between the 53222 of
            // ResourceString22 and the 53276 of ResourceString24, so an accessor's integer can
            // never be worked out from its position in the list.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72308), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString24() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53276), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString25() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53292), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString26() {
            // ResourceString26 uses 53364, and the next accessor to continue near that value is
            // ResourceString33 with 53380. The five accessors in between use integers above 72000.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53364), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString27() {
            // ResourceString27 through ResourceString32 pass 72326, 72346, 72366, 72386, 72406 and
            // 72426, each 20 above the one before. Renumbering or reordering these methods does
            // not affect which integers they must keep.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72326), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString28() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72346), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString29() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72366), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString30() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72386), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString31() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72406), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString32() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72426), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString33() {
            // ResourceString33 returns to the 53000 range with 53380. ResourceString34 to
            // ResourceString37 then continue in steps of 18, from 53398 up to 53452.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString34() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53398), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString35() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53416), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString36() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53434), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString37() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53452), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString38() {
            // ResourceString38 passes 72446, which lies outside the range of its neighbours. Its
            // argument is 20 above the 72426 of ResourceString32.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72446), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString39() {
            // ResourceString39 passes 53702, a jump of 250 over the 53452 used by
            // ResourceString37. No accessor in this list passes an integer between those two
            // values.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53702), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString40() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53722), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString41() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53742), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString42() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53764), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString43() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53784), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString44() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53804), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString45() {
            // ResourceString45 passes 72462, the highest of the arguments above 72000. It sits
            // between the 53804 of ResourceString44 and the 53842 of ResourceString46.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72462), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString46() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53842), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString47() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53880), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString48() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53918), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString49() {
            // The argument 53988 is 70 above the 53918 of ResourceString48. That is one of the
            // wider gaps in the list.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(53988), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString50() {
            // ResourceString50 passes 54146, which is 158 above the 53988 of ResourceString49.
            // From here through ResourceString53 the arguments rise by 20 each time.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54146), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString51() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54166), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString52() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54186), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString53() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54206), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString54() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54224), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString55() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54240), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString56() {
            // ResourceString56 passes 54294, which is 54 above the 54240 of ResourceString55.
            // ResourceString57 to ResourceString65 then rise by 18 each time, up to 54456.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54294), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString57() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54312), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString58() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54330), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString59() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54348), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString60() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54366), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString61() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54384), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString62() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54402), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString63() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54420), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString64() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54438), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString65() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54456), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString66() {
            // ResourceString66 and ResourceString67 pass 85776 and 85794, which are the largest
            // integers in the list. They sit between the 54456 of ResourceString65 and the 54474
            // of ResourceString68.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(85776), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString67() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(85794), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString68() {
            // ResourceString68 resumes the run at 54474, which is 18 above the 54456 of
            // ResourceString65. The two accessors in between do not disturb that run.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54474), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString69() {
            // ResourceString69 and ResourceString70 pass 54512 and 54550, which are 38 apart. This
            // matches the earlier 38-step gap between ResourceString11 and ResourceString13.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54512), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString70() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54550), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString71() {
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54568), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString72() {
            // ResourceString72 passes 54586 and closes the list. An accessor added after it would
            // repeat the same attribute and GetString call with an integer of its own that no
            // other accessor uses.
            return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(54586), resourceCulture);
        }
    }
}
