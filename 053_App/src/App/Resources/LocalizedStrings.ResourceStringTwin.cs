/*
 * Provides seventy-two parameterless accessors that each turn one fixed integer into a resource
 * name with ResourceKeyTable.KeyTable.Lookup, then fetch the string stored under that name from
 * Resources for the culture held in resourceCulture. Data moves the same way in every accessor:
 * the integer literal goes into Lookup, Lookup's result becomes the name, and GetString's result
 * goes back to the caller unchanged. None of the accessors writes any member. Their only shared
 * inputs are Resources and resourceCulture, so they can be called in any order and any number of
 * times. The literal is the only thing that differs from one accessor to the next.
 */
namespace App.Resources {
    
    
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining stops the JIT compiler from copying this method's body into its callers.
        /// Every call therefore stays a real call with its own stack frame and appears under the
        /// accessor's own name in stack traces. All seventy-two accessors carry the same attribute,
        /// and a new accessor needs it too to behave like the others.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString01() {
            // C# evaluates arguments left to right, so Lookup(49136) runs first and
            // resourceCulture is read only afterwards, at the moment of the call. Traced:
            // ResourceString01 hands 49136 to Lookup, passes the key that comes back to GetString
            // together with the current resourceCulture, and returns whatever GetString produces.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49136), resourceCulture);
        }
        
        /// <summary>
        /// ResourceString02 matches ResourceString01 except for its literal, so the literal alone
        /// decides which string an accessor returns. Two accessors given the same literal would
        /// return the same text, and editing a literal points its accessor at a different entry
        /// without any other visible change.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString02() {
            // Nothing is cached between calls. Every call repeats both the Lookup and the
            // GetString step, so a caller that needs the string many times in a loop pays for both
            // steps each time unless it keeps the returned value itself.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString03() {
            // The literals grow with the method number: 49136, 49156, 49178 and 49196 for the
            // first four. The steps between them are 20, 22 and 18 rather than one fixed stride,
            // so no accessor's literal can be computed from its index, and each one must be kept
            // exactly as written.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49178), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString04() {
            // The method name plays no part at run time. ResourceString04 reaches its string only
            // through 49196, so renaming or moving the method leaves its result unchanged, while
            // editing the literal changes it.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49196), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString05() {
            // There is no try or catch, so any exception thrown by Lookup or by GetString passes
            // straight up to whoever called ResourceString05.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49216), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString06() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49236), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString07() {
            // The returned value is not checked, trimmed or replaced by a default. Callers of
            // ResourceString07 receive exactly what GetString produced for the looked-up key and
            // culture, so any handling of an unexpected result has to happen on their side.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49256), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString08() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49276), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString09() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49294), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString10() {
            // resourceCulture is read afresh on every call, so two calls can use different
            // cultures. Suppose resourceCulture changes after ResourceString10 is called and
            // before ResourceString11 is called. The second call then looks up its key under the
            // new culture, while the first has already returned text for the old one.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49314), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString11() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49332), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString12() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49352), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString13() {
            // Because the accessors are static, ResourceString13 and its neighbours are called on
            // the class itself with no instance to create. Because they are internal, only code in
            // the same assembly can reach them.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49370), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString14() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49388), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString15() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49406), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString16() {
            // The accessors never call one another. ResourceString16 depends only on its literal,
            // Lookup, Resources and resourceCulture, so calling it before or after any other
            // accessor gives the same result as long as resourceCulture has not changed.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49424), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString17() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49440), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString18() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49458), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString19() {
            // Lookup receives the literal, 49480 here, as its only argument. It therefore has
            // nothing but the number itself to tell which accessor is asking, and the key it
            // returns is the only link between ResourceString19 and its entry in Resources.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49480), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString20() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49500), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString21() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49520), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString22() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49540), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString23() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49560), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString24() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49580), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString25() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49600), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString26() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49620), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString27() {
            // From ResourceString20 through ResourceString26 the literals rise by exactly 20 each
            // time, from 49500 to 49620. The step to 49638 in ResourceString27 is 18, which again
            // shows that the literals cannot be filled in by a rule.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49638), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString28() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49656), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString29() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49674), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString30() {
            // A string obtained from ResourceString30 is a fixed value once returned. If
            // resourceCulture changes afterwards, the caller's copy stays as it was, and only a
            // new call reflects the change.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49692), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString31() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49710), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString32() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49730), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString33() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49748), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString34() {
            // ResourceString34 takes no parameters. The only things that can change what it
            // returns are the state behind Lookup, the contents of Resources and the value of
            // resourceCulture at the time of the call.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49766), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString35() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49784), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString36() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49802), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString37() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49818), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString38() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49836), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString39() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49854), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString40() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49868), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString41() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49886), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString42() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49904), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString43() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49922), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString44() {
            // Each accessor makes exactly two calls, Lookup and then GetString, inside one return
            // expression. With no branching, the code path is the same whatever key Lookup
            // returns.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49940), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString45() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49958), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString46() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49974), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString47() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(49992), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString48() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50010), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString49() {
            // ResourceString49 does its lookup only when it is called, not ahead of time. A
            // Resources entry that cannot be found or read for its key therefore shows up at the
            // first call to this accessor rather than earlier.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50028), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString50() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50046), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString51() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50064), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString52() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50080), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString53() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50098), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString54() {
            // The literal 50114 in ResourceString54 is an int constant compiled into the method,
            // not a value read at run time. Changing which entry this accessor uses means editing
            // and rebuilding this code.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50114), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString55() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50132), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString56() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50150), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString57() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50168), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString58() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50186), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString59() {
            // Nothing here compares one accessor's literal with another's. Keeping the seventy-two
            // literals distinct, as they currently are, depends entirely on whoever edits the
            // list.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50202), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString60() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50220), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString61() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50238), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString62() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50256), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString63() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50274), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString64() {
            // ResourceString64 passes 50290. The literals increase without a break across the
            // list, which makes finding the accessor for a given literal a matter of scanning in
            // order. Nothing in the code depends on that ordering, though, so an accessor placed
            // out of order would still return its own string.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50290), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString65() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50308), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString66() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50326), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString67() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50344), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString68() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50362), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString69() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString70() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50398), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString71() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50416), resourceCulture);
        }
        
        /// <summary>
        /// Adding a string means adding a method of this same shape: the NoInlining attribute, an
        /// internal static string signature with no parameters, and a single return that passes a
        /// new literal to Lookup and the result, together with resourceCulture, to GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString72() {
            // ResourceString72 ends the list with 50434, the largest literal here. Its body is the
            // same two-step lookup as every other accessor, and the class closes right after it.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(50434), resourceCulture);
        }
    }
}
