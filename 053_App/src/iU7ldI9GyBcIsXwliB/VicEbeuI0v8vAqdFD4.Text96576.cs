/*
 * Seventy-two read-only static string properties, Text96576 through Text97712, each returning the
 * result of one call to OaDkG8yD0od.GetString. Each getter first passes its own integer key, the
 * number in its name, to LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10. It then reads the
 * shared static member TUaIpiGdQfV of this class and hands both values to GetString. The keys rise
 * in steps of 16 and no two properties share one. The getters keep no field of their own, so every
 * read repeats the whole call chain.
 */
namespace iU7ldI9GyBcIsXwliB
{
    internal partial class VicEbeuI0v8vAqdFD4
    {
        /// <summary>
        /// The numeric suffix of each property name always equals the key its getter passes, so
        /// Text96576 passes 96576. A maintainer renaming or adding a property should keep the two
        /// in step, because nothing in the code checks that they match.
        /// </summary>
        internal static string Text96576
        {
            // C# evaluates arguments left to right, so jVlIDdbTh10(96576) runs before TUaIpiGdQfV
            // is read, and GetString is called only after both are ready. Any exception thrown by
            // either call passes straight to whoever read the property, because the getter catches
            // nothing.
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96576), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        /// <summary>
        /// The keys advance by a fixed 16. This key is 96576 + 16 = 96592, and every later property
        /// adds another 16 to the one before it.
        /// </summary>
        internal static string Text96592
        {
            // TUaIpiGdQfV is written with its full namespace and class name even though this
            // getter sits in the same class. Reaching it through the type name means it must be a
            // static member or a constant, since a static getter has no instance to read from.
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96592), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96608
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96608), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96624
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96624), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96640
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96640), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96656
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96656), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        /// <summary>
        /// At key 96672 the run is at its seventh entry: (96672 − 96576) / 16 = 6 steps from the
        /// first key.
        /// </summary>
        internal static string Text96672
        {
            // The getter stores nothing between reads, so two reads of this property run
            // jVlIDdbTh10 and GetString twice. A caller that reads it in a loop should keep the
            // returned string in a local rather than read the property again.
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96672), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96688
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96688), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96704
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96704), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96720
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96720), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96736
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96736), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96752
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96752), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96768
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96768), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96784
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96784), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96800
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96800), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96816
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96816), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96832
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96832), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96848
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96848), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        /// <summary>
        /// The position of any entry in the run comes from its key: (key − 96576) / 16 + 1. For
        /// 96864 that is 288 / 16 + 1 = 19, the nineteenth property.
        /// </summary>
        internal static string Text96864
        {
            // As in every getter here, the second argument is the same shared TUaIpiGdQfV, so only
            // the integer key separates one property's result from another's. A change to
            // TUaIpiGdQfV therefore affects the values of all seventy-two properties together.
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96864), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96880
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96880), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96896
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96896), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96912
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96912), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96928
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96928), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96944
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96944), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96960
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96960), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96976
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96976), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text96992
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96992), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97008
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97008), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97024
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97024), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97040
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97040), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97056
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97056), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97072
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97072), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97088
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97088), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97104
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97104), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97120
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97120), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97136
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97136), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        /// <summary>
        /// Key 97152 is the midpoint of the run. It lies 576 above the first key and 560 below the
        /// last one, so (97152 − 96576) / 16 = 36 steps in.
        /// </summary>
        internal static string Text97152
        {
            // Every property is declared internal, so code outside this assembly cannot read it,
            // and the getter adds no access checks of its own.
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97152), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97168
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97168), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97184
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97184), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97200
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97200), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97216
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97216), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97232
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97232), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97248
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97248), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97264
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97264), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97280
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97280), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97296
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97296), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97312
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97312), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97328
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97328), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97344
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97344), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97360
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97360), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97376
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97376), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97392
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97392), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97408
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97408), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        /// <summary>
        /// Key 97424 is (97424 − 96576) / 16 + 1 = 54th in order. The gap to the neighbour on each
        /// side is the same 16 as everywhere else in the run.
        /// </summary>
        internal static string Text97424
        {
            // Null, empty or failing results are not filtered here. Whatever GetString returns for
            // key 97424, null included, reaches the caller unchanged.
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97424), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97440
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97440), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97456
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97456), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97472
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97472), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97488
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97488), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97504
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97504), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97520
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97520), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97536
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97536), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97552
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97552), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97568
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97568), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97584
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97584), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97600
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97600), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97616
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97616), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        /// <summary>
        /// Each getter is a single expression with no branch, so no input can take it down a
        /// different path. The only way a result can differ from the one before is for the called
        /// members to return something else.
        /// </summary>
        internal static string Text97632
        {
            // Because the keys are compile-time literals, a wrong digit in one of them compiles
            // without error. It only shows when the property returns a value meant for another
            // key, so a copied getter should be checked against its name.
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97632), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97648
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97648), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97664
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97664), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97680
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97680), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        internal static string Text97696
        {
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97696), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
        
        /// <summary>
        /// Text97712 is the last and highest key: 96576 + 71 × 16 = 97712, which gives 72
        /// properties in all. An entry appended with the same spacing would use key 97728 and take
        /// the name Text97728.
        /// </summary>
        internal static string Text97712
        {
            // Like the others, this getter is static, read-only and writes to no shared state
            // itself. Whether concurrent reads are harmless therefore depends only on jVlIDdbTh10,
            // GetString and how TUaIpiGdQfV is initialised.
            get { return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(97712), iU7ldI9GyBcIsXwliB.VicEbeuI0v8vAqdFD4.TUaIpiGdQfV); }
        }
    }
}
