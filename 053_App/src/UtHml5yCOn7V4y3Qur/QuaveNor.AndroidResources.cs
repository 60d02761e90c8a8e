/*
 * Provides 72 parameterless static accessors that each return one string. Each accessor passes its
 * own integer to uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb to build a key, then hands that
 * key and the class member RvdtFkO0GlJ to nwiud8NcDgN.GetString. No accessor keeps state of its
 * own: nwiud8NcDgN and RvdtFkO0GlJ are shared by all of them and read afresh on every call. The
 * integers rise by 16 from one accessor to the next, from 100130 up to 101266, so no two accessors
 * pass the same argument. No accessor calls another, so they can be called in any order.
 */
namespace UtHml5yCOn7V4y3Qur {
    /// <summary>
    ///   Um recurso de string fortemente tipado para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // da ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo ResX e execute novamente ResGen
    // com a opção /str ou recrie o projeto do VS.
    internal partial class o3WgSETaaRsottuXkm {
        
        /// <summary>
        /// NoInlining keeps this accessor as a separate call, so its key is computed inside it and
        /// not inside the caller. It uses 100130, the lowest argument in the class and the base of
        /// the +16 sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string HSUtIwTqdiD() {
            // Neither the key from m3rt5wNHPKb nor the string from GetString is cached here, so
            // every call repeats both steps. Whatever GetString returns, including any null, is
            // passed back to the caller unchanged.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100130), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument 100146 is 100130 + 16, the gap between every pair of neighbouring accessors
        /// in this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string xnitIC5AjRu() {
            // RvdtFkO0GlJ is read at the moment of the call. If it changes between two calls, the
            // same key built from 100146 can yield a different string.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100146), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100162 = 100130 + 2 × 16, the third value in the sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string pxotIJafhw4() {
            // No try or catch surrounds the lookup, so any exception from m3rt5wNHPKb or GetString
            // reaches the caller directly.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100162), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100178 = 100130 + 3 × 16. Changing this number changes which key is
        /// built, and so which string the accessor returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string AgCtISQtM6B() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100178), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100194, the fifth step of 16 above 100130. The accessor has no
        /// parameters, so the number is its only input besides the shared members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Gx8tIyik52j() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100194), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// SpecialNameAttribute flags this method in metadata as having a special name. It is still
        /// an ordinary static method, called with parentheses, and its argument is 100210.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string fTVtIsekhdK() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100210), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100226 = 100130 + 6 × 16. Like its neighbours, this accessor uses no
        /// instance, so it can be called without creating the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string G7wtIPFfMMM() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100226), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100242. A new accessor needs an argument that no other accessor uses, or
        /// two accessors would build the same key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string DC2tI61JvuG() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100242), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100258 = 100130 + 8 × 16, the ninth value in the sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string abAtIzWVf7w() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100258), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100274. Because the accessor is internal, only code in the same assembly
        /// can call it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string bUDt4Mj1grS() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100274), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100290 = 100130 + 10 × 16. The same nwiud8NcDgN member serves this
        /// accessor and every other one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Dd4t4uPh3G6() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100290), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100306. NoInlining means each call runs this body in its own frame.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string sdit47rm1jM() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100306), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100322 = 100130 + 12 × 16, the thirteenth in the sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Y69t4IC5x2Z() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100322), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100338. The key is rebuilt from this number on every call and is not
        /// stored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string s6et41ycMb8() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100338), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100354 = 100130 + 14 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string QWGt4otKlxC() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100354), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100370, exactly 240 (15 × 16) above the first accessor's 100130.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string WDtt48d71A7() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100370), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100386 = 100130 + 16 × 16, the seventeenth value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string auZt4e0r2pG() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100386), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100402. The result depends only on this number and on the state of
        /// nwiud8NcDgN and RvdtFkO0GlJ when the call is made.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Wfxt4lHdYNU() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100402), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100418 = 100130 + 18 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string hN8t4vMIkiX() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100418), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100434, the twentieth value in the sequence, 304 above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string CMLt49Kh3qG() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100434), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100450 = 100130 + 20 × 16. Any exception from the lookup is not handled
        /// here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Lwjt4h1TJT7() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100450), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100466, 16 above the 100450 of Lwjt4h1TJT7 just before it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string tSIt4jLpJZH() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100466), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100482 = 100130 + 22 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string mk2t4qG5nne() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100482), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100498. The string is returned exactly as GetString gives it, without
        /// trimming or formatting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string GZ9t4TN5y3i() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100498), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100514 = 100130 + 24 × 16, the twenty-fifth value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string IRUt4W1ssfL() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100514), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100530, 400 (25 × 16) above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string BaVt4cqKrUV() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100530), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100546 = 100130 + 26 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Hkft4fQKCja() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100546), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100562. Calling this accessor twice performs two full lookups.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string udnt4r9EIX6() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100562), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100578 = 100130 + 28 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string bHGt4Odn7JR() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100578), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100594, the thirtieth value in the sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string gEDt4n6ySJ1() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100594), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100610 = 100130 + 30 × 16, 480 above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string vZPt4RmeLcT() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100610), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100626. Like every accessor here, it passes RvdtFkO0GlJ as the second
        /// argument to GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string nPUt4wQGEHW() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100626), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100642 = 100130 + 32 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ATQt4CiwaRF() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100642), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100658, 16 above ATQt4CiwaRF's 100642.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string r3xt4JYOsMf() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100658), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100674 = 100130 + 34 × 16, the thirty-fifth value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string d82t4SRQP11() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100674), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100690. Editing this number alone changes the result without touching
        /// any other accessor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string TRWt4yA292B() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100690), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100706 = 100130 + 36 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string O6At4sAA46x() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100706), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100722, 592 (37 × 16) above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string iytt4PK3j9E() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100722), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100738 = 100130 + 38 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string IVbt46SEBXs() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100738), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100754, the fortieth value in the sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LXMt4zfQMAW() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100754), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100770 = 100130 + 40 × 16, exactly 640 above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string UIUt1MPi95A() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100770), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100786. The accessor performs no check on the value returned by
        /// GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string TQ1t1uafSRj() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100786), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100802 = 100130 + 42 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string PRtt171hHNo() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100802), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100818, 16 above PRtt171hHNo's 100802.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string epBt1IwVFsF() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100818), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100834 = 100130 + 44 × 16, the forty-fifth value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string RPyt118TJ7f() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100834), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100850. Reordering the accessor methods in the class would not change
        /// any result, because each number is fixed in its own body.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string raqt1oRtALn() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100850), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100866 = 100130 + 46 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Hist18vhLvE() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100866), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100882, 752 (47 × 16) above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string GLSt1egdw0m() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100882), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100898 = 100130 + 48 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string j17t1lP3VZ8() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100898), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100914, the fiftieth value in the sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string QCat1vsWGQP() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100914), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100930 = 100130 + 50 × 16, 800 above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string I7Nt192MZsq() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100930), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100946. A change to RvdtFkO0GlJ made elsewhere shows up on this
        /// accessor's next call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string WVYt1h6T9ib() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100946), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100962 = 100130 + 52 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string qkCt1jtmRjL() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100962), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100978, 16 above qkCt1jtmRjL's 100962.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string D8ut1qUjO0M() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100978), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 100994 = 100130 + 54 × 16, the fifty-fifth value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string qQ0t1TJ9CTG() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(100994), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101010, the first in the sequence above 101000.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string t4rt1WScdPZ() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101010), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101026 = 100130 + 56 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string C1tt1csu1GH() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101026), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101042, 912 (57 × 16) above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string YZ7t1fQY165() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101042), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101058 = 100130 + 58 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string S50t1rJ7gZV() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101058), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101074, the sixtieth value in the sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string w4ct1OJjZ30() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101074), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101090 = 100130 + 60 × 16, 960 above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string MW1t1nEqDPn() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101090), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101106. This accessor is independent of every other one, so it has no
        /// required call order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string bJNt1R6Pj5j() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101106), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101122 = 100130 + 62 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string tjLt1w5tEEr() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101122), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101138, 16 above tjLt1w5tEEr's 101122.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string YZ6t1CtMRcp() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101138), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101154 = 100130 + 64 × 16, the sixty-fifth value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string caRt1JE2ajA() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101154), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101170, 1040 (65 × 16) above the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string qbtt1SPdFAn() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101170), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101186 = 100130 + 66 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string rtFt1yIaqk2() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101186), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101202. Like the others, each call rebuilds the key and repeats the
        /// lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Puut1sTJQTA() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101202), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101218 = 100130 + 68 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LYRt1P8eU96() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101218), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101234, the seventieth value in the sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string iQLt16Mg6tX() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101234), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The argument is 101250 = 100130 + 70 × 16, 16 below the final accessor's argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LSRt1zRJFMr() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101250), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// The last accessor uses 101266 = 100130 + 71 × 16, the highest argument in the class. A
        /// new accessor that follows the pattern would take 101282.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string fpCt2Mr0JQR() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(101266), RvdtFkO0GlJ);
        }
    }
}
