/*
 * Returns fixed strings through 73 parameterless internal static methods. Each method calls
 * jcA3KCC55vk on ResourceKeyProvider.KeyTable with its own integer, then passes that result and
 * the shared static YVS3T07Tinn to k9WYNS4O93g.GetString, and returns that string unchanged. The
 * integers run from 110688 to 111840 in steps of 16, in the order the methods appear, so no two
 * methods read the same entry. Nothing is cached or checked: every call repeats both lookups, and
 * any null or exception from them reaches the caller as it is.
 */
namespace App.Resources2 {
    internal partial class ResourceStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from copying this body into its callers, so every call stays a
        /// real call and the method keeps its own stack frame; the same attribute sits on every
        /// method below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString014() {
            // 110688 is the lowest integer in the run. Every later method adds 16, so the method
            // at zero-based position n passes 110688 + 16n.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110688), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString024() {
            // 110704 is 110688 + 16, position 1. If it were swapped with the value above,
            // GetResourceString014 and GetResourceString024 would swap their results, and nothing
            // would fail to compile.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110704), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString032() {
            // The digits in the method name do not follow the integer. GetResourceString032 passes
            // 110720, position 2, and only the integer decides which entry is read.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110720), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString043() {
            // 110736 is position 3. The second argument is the same static YVS3T07Tinn here as
            // everywhere else, so all 73 lookups change together whenever that field changes.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110736), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString05() {
            // 110752 is position 4. No local state is kept, so concurrent calls share only the
            // static members these methods read.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110752), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString06() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110768), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString072() {
            // 110784 is position 6. The result is not stored, so two calls in a row each run
            // jcA3KCC55vk and GetString again.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110784), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString083() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110800), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString09() {
            // 110816 is position 8. Whatever GetString returns, including null, comes straight
            // back to the caller.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110816), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString10() {
            // 110832 is position 9, since (110832 − 110688) / 16 = 9, making this the tenth method
            // in the run.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110832), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString114() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110848), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString12() {
            // 110864 is position 11. No try or catch surrounds the call, so an exception from
            // either lookup surfaces in the caller.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110864), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString133() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110880), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString142() {
            // 110896 is position 13. Giving two methods the same integer would make them return
            // the same string. Every value in this run is distinct.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110896), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString152() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110912), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString162() {
            // 110928 is position 15, still following the stride of 16 from 110688.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110928), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString174() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110944), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString184() {
            // 110960 is position 17. The method takes no parameters, so its result depends only on
            // this constant and on YVS3T07Tinn.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110960), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString194() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110976), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString20() {
            // 110992 is position 19, the last value below 111000 in the run.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(110992), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString212() {
            // 111008 is position 20, which is 110688 + 16 × 20 = 110688 + 320.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111008), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString224() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111024), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString23() {
            // 111040 is position 22. Access is internal, so only code in the same assembly can
            // reach this method.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111040), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString243() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111056), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString253() {
            // 111072 is position 24. Moving this method elsewhere in the class changes nothing,
            // because only the integer picks the entry.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111072), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString26() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111088), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString272() {
            // 111104 is position 26. Editing this one constant redirects only this method and
            // leaves its neighbours unchanged.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111104), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString284() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111120), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString294() {
            // 111136 is position 28, which is 110688 + 448.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111136), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString303() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111152), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString314() {
            // 111168 is position 30. The chained call evaluates jcA3KCC55vk before GetString, and
            // GetString only runs once the first lookup has produced its result.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111168), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString324() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111184), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString33() {
            // 111200 is position 32. Like its neighbours, this method returns only what GetString
            // returns.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111200), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString344() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111216), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString352() {
            // 111232 is position 34. Removing a method leaves a 16-wide gap in the run but does
            // not shift the other integers.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111232), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString364() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111248), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString37() {
            // 111264 is position 36, the middle entry of the 73 (positions 0 to 72).
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111264), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString38() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111280), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString39() {
            // 111296 is position 38. Like every method here, it is static and needs no instance of
            // ResourceStrings.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111296), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString403() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111312), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString414() {
            // 111328 is position 40, which is 110688 + 640.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111328), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString424() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111344), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString433() {
            // 111360 is position 42. With NoInlining, a profiler or stack trace sees
            // GetResourceString433 itself rather than only its caller.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111360), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString442() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111376), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString45() {
            // 111392 is position 44, which is (111392 − 110688) / 16.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111392), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString462() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111408), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString473() {
            // 111424 is position 46. Calling this in a loop repeats both lookups on every pass,
            // because nothing here remembers the string.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111424), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString484() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111440), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString494() {
            // 111456 is position 48, still in the same unbroken stride.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111456), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString50() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111472), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString512() {
            // 111488 is position 50, which is 110688 + 800.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111488), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString524() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111504), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString53() {
            // 111520 is position 52. The returned string is whatever k9WYNS4O93g gives back for
            // this entry and YVS3T07Tinn.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111520), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString54() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111536), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString552() {
            // 111552 is position 54. Its neighbours above and below differ from it by exactly 16.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111552), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString56() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111568), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString573() {
            // 111584 is position 56. Changing only the method name leaves the lookup untouched,
            // but callers in the assembly must then be renamed too.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111584), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString582() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111600), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString594() {
            // 111616 is position 58, which is 110688 + 928.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111616), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString603() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111632), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString612() {
            // 111648 is position 60. As in every method here, the int literal goes to jcA3KCC55vk,
            // not directly to GetString.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111648), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString622() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111664), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString633() {
            // 111680 is position 62, with ten more entries following.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111680), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString644() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111696), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString654() {
            // 111712 is position 64, which is 110688 + 1024.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111712), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString66() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111728), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString67() {
            // 111744 is position 66. The lookup path through KeyTable and then GetString is the
            // same as in every other method.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111744), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString68() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111760), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString693() {
            // 111776 is position 68, five entries before the end of the run.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111776), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString703() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111792), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString714() {
            // 111808 is position 70, which is 110688 + 1120.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111808), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString722() {
            // 111824 is position 71, the second-to-last entry.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111824), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString73() {
            // 111840 is position 72, the highest value and the last of the 73 methods. Continuing
            // the stride past it would give 111856.
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(111840), YVS3T07Tinn);
        }
    }
}
