/*
 * Exposes a fixed set of read-only static string properties on o3WgSETaaRsottuXkm, each producing
 * its text on demand. Every getter passes its own integer key to
 * uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb, then hands that result together with
 * RvdtFkO0GlJ to nwiud8NcDgN.GetString, and returns whatever comes back unchanged. The 72 keys run
 * from 97826 to 98962 in steps of exactly 16, and each property name repeats its key after the
 * word Text. No state is kept in this part of the class, so reads can happen in any order and any
 * number of times, each one repeating both calls.
 */
namespace UtHml5yCOn7V4y3Qur {
    internal partial class o3WgSETaaRsottuXkm {
        
        /// <summary>
        /// Text97826 is the first entry; its key 97826 is the base from which every later key is
        /// counted, so entry n (starting at 0) uses 97826 + 16 × n. A caller reading this property
        /// gets a fresh result each time because the getter keeps no field of its own; nothing here
        /// caches the returned string.
        /// </summary>
        internal static string Text97826
        {
            // NoInlining keeps the JIT from folding this getter into its callers, so each read
            // shows up as a real call to get_Text97826 and runs the two nested calls below at that
            // point rather than at a site chosen by the optimizer.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The inner call turns the key into whatever nwiud8NcDgN.GetString expects as its
                // first argument, and RvdtFkO0GlJ is resolved from the scope of this class; no try
                // or catch is present, so any exception from either call reaches the caller, and a
                // null from GetString is returned as is.
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97826), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Second entry: 97826 + 16 × 1 = 97842. Keeping the name and the key equal lets a reader
        /// match a property to its key without opening the getter.
        /// </summary>
        internal static string Text97842
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Same two-step call as the first entry; only the literal key differs, so changing
                // the key here changes which text this property yields without touching anything
                // else.
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97842), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Third entry, 97826 + 16 × 2 = 97858; the stride of 16 holds between every pair of
        /// neighbouring properties in this part of the class.
        /// </summary>
        internal static string Text97858
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97858), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Fourth entry, 97826 + 16 × 3 = 97874.
        /// </summary>
        internal static string Text97874
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // If a new property is added between existing ones, the strict stride of 16 leaves
                // no unused key in this range, so a new key would fall outside the span 97826 to
                // 98962 or duplicate an existing one.
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97874), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Fifth entry, 97826 + 16 × 4 = 97890.
        /// </summary>
        internal static string Text97890
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97890), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Sixth entry, 97826 + 16 × 5 = 97906.
        /// </summary>
        internal static string Text97906
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97906), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Seventh entry, 97826 + 16 × 6 = 97922.
        /// </summary>
        internal static string Text97922
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97922), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Eighth entry, 97826 + 16 × 7 = 97938.
        /// </summary>
        internal static string Text97938
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97938), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Ninth entry, 97826 + 16 × 8 = 97954.
        /// </summary>
        internal static string Text97954
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97954), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Tenth entry, 97826 + 16 × 9 = 97970.
        /// </summary>
        internal static string Text97970
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97970), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Eleventh entry, 97826 + 16 × 10 = 97986.
        /// </summary>
        internal static string Text97986
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97986), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Twelfth entry, 97826 + 16 × 11 = 98002; this is the first key in the range above 98000,
        /// which shows the names follow the numbers rather than any padding or grouping.
        /// </summary>
        internal static string Text98002
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98002), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Thirteenth entry, 97826 + 16 × 12 = 98018.
        /// </summary>
        internal static string Text98018
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98018), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98034
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98034), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Fifteenth entry, 97826 + 16 × 14 = 98050.
        /// </summary>
        internal static string Text98050
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98050), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98066
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98066), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Seventeenth entry, 97826 + 16 × 16 = 98082; its offset from the base, 256, is sixteen
        /// strides of sixteen.
        /// </summary>
        internal static string Text98082
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98082), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98098
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98098), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Nineteenth entry, 97826 + 16 × 18 = 98114.
        /// </summary>
        internal static string Text98114
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98114), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98130
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98130), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Twenty-first entry, 97826 + 16 × 20 = 98146.
        /// </summary>
        internal static string Text98146
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98146), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98162
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98162), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Twenty-third entry, 97826 + 16 × 22 = 98178.
        /// </summary>
        internal static string Text98178
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98178), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98194
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98194), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Twenty-fifth entry, 97826 + 16 × 24 = 98210.
        /// </summary>
        internal static string Text98210
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98210), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98226
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98226), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Twenty-seventh entry, 97826 + 16 × 26 = 98242.
        /// </summary>
        internal static string Text98242
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98242), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98258
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98258), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Twenty-ninth entry, 97826 + 16 × 28 = 98274.
        /// </summary>
        internal static string Text98274
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98274), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98290
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98290), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Thirty-first entry, 97826 + 16 × 30 = 98306.
        /// </summary>
        internal static string Text98306
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98306), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98322
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98322), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Thirty-third entry, 97826 + 16 × 32 = 98338; its offset from the base, 512, is exactly
        /// twice that of Text98082.
        /// </summary>
        internal static string Text98338
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98338), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98354
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98354), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Thirty-fifth entry, 97826 + 16 × 34 = 98370.
        /// </summary>
        internal static string Text98370
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98370), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98386
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98386), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Thirty-seventh entry, 97826 + 16 × 36 = 98402; this is the first entry past the halfway
        /// point of the 72 properties, whose middle pair is Text98386 and Text98402.
        /// </summary>
        internal static string Text98402
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98402), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98418
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98418), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Thirty-ninth entry, 97826 + 16 × 38 = 98434.
        /// </summary>
        internal static string Text98434
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98434), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98450
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98450), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Forty-first entry, 97826 + 16 × 40 = 98466.
        /// </summary>
        internal static string Text98466
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98466), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98482
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98482), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Forty-third entry, 97826 + 16 × 42 = 98498.
        /// </summary>
        internal static string Text98498
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98498), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98514
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98514), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Forty-fifth entry, 97826 + 16 × 44 = 98530.
        /// </summary>
        internal static string Text98530
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98530), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98546
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98546), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Forty-seventh entry, 97826 + 16 × 46 = 98562.
        /// </summary>
        internal static string Text98562
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98562), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98578
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98578), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Forty-ninth entry, 97826 + 16 × 48 = 98594; its offset from the base, 768, is three
        /// times that of Text98082.
        /// </summary>
        internal static string Text98594
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98594), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98610
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98610), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Fifty-first entry, 97826 + 16 × 50 = 98626.
        /// </summary>
        internal static string Text98626
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98626), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98642
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98642), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Fifty-third entry, 97826 + 16 × 52 = 98658.
        /// </summary>
        internal static string Text98658
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98658), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98674
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98674), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Fifty-fifth entry, 97826 + 16 × 54 = 98690.
        /// </summary>
        internal static string Text98690
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98690), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98706
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98706), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Fifty-seventh entry, 97826 + 16 × 56 = 98722.
        /// </summary>
        internal static string Text98722
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98722), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98738
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98738), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Fifty-ninth entry, 97826 + 16 × 58 = 98754.
        /// </summary>
        internal static string Text98754
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98754), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98770
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98770), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Sixty-first entry, 97826 + 16 × 60 = 98786.
        /// </summary>
        internal static string Text98786
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98786), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98802
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98802), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Sixty-third entry, 97826 + 16 × 62 = 98818.
        /// </summary>
        internal static string Text98818
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98818), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98834
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98834), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Sixty-fifth entry, 97826 + 16 × 64 = 98850; its offset from the base, 1024, is four
        /// times that of Text98082.
        /// </summary>
        internal static string Text98850
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98850), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98866
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98866), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Sixty-seventh entry, 97826 + 16 × 66 = 98882.
        /// </summary>
        internal static string Text98882
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98882), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98898
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98898), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Sixty-ninth entry, 97826 + 16 × 68 = 98914.
        /// </summary>
        internal static string Text98914
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98914), RvdtFkO0GlJ);
            }
        }
        
        internal static string Text98930
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98930), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Seventy-first entry, 97826 + 16 × 70 = 98946.
        /// </summary>
        internal static string Text98946
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98946), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Last entry, 97826 + 16 × 71 = 98962, so the 72 properties cover 1136 key units from
        /// first to last; a property placed after this one would continue the pattern at 98978.
        /// </summary>
        internal static string Text98962
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // As in every other getter, the result of GetString is returned without a check,
                // so a null or empty result from it reaches the caller of Text98962 unchanged.
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(98962), RvdtFkO0GlJ);
            }
        }
    }
}
