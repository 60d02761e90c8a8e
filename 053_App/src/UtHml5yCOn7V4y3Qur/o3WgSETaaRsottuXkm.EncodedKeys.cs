namespace UtHml5yCOn7V4y3Qur {
    internal partial class o3WgSETaaRsottuXkm {
        
        /// <summary>
        /// Every accessor in this class has the same shape. It is a parameterless static method
        /// that builds its lookup key from one integer, then returns the text stored under that key
        /// for the culture held in RvdtFkO0GlJ. Nothing is cached here, so each call repeats both
        /// the key computation and the lookup. RvdtFkO0GlJ is read at call time, so a change to it
        /// is seen by the next call. NoInlining keeps the JIT from folding this body into its
        /// callers, so each accessor stays its own frame in stack traces and profiler output.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string TOZurIIiAPW() {
            // The key is not a literal. It comes from m3rt5wNHPKb on every call, so searching the
            // source for a key string will not find the accessor that uses it. Whatever GetString
            // returns, including null, goes straight to the caller with no fallback text, so
            // callers must handle a missing entry themselves.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83954), RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// Same pattern as above. Only the method name and the integer passed to m3rt5wNHPKb differ
        /// from one accessor to the next.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string hnZur1Gw3sI() {
            // The integer arguments rise by 16 per accessor in declaration order: 83970 is 83954 +
            // 16. Changing one argument alone points this accessor at whatever m3rt5wNHPKb yields
            // for the new number, and nothing here checks that the result is the intended key.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83970), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string y76uroB8fFf() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83986), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string IJtur80tDg7() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84002), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string YKFureEFcDB() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84018), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string c5EurlV1BOB() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84034), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ikNurvImKbZ() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84050), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string KREur9VUQkW() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84066), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ybEurhf8bUF() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84082), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HpKurjOQyGh() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84098), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LK2urqmP1P2() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84114), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string I7vurTboA4F() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84130), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ycIurWTxKok() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84146), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CbOurc1M7hD() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84162), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DM5urfI2Q9R() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84178), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string K9Gurr4ZpIT() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84194), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BTjurO3RuIB() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84210), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string pFburnkwFxy() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84226), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string naUurRDBFtN() {
            // 84242 is 83954 + 18 × 16, the nineteenth argument in the run. The step of 16 holds
            // throughout, with no gaps or repeats.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84242), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string uEHurwG4w65() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84258), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string dSmurCiVPNi() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84274), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string rgVurJ1Jcw4() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84290), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string d2eurS7SAbb() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84306), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string USCury979Zy() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84322), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string N1burs3EdQl() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84338), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string hYEurPJLypQ() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84354), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string A4Uur6FusDY() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84370), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string zO3urzOPuVO() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84386), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string EoLuiMlL1tm() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84402), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string S05uiuUEupp() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84418), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string cX4ui78iMLC() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84434), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string piCuiINkJBM() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84450), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string hPnui1pBuaK() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84466), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string K05uiondEve() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84482), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string xvOui811jfk() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84498), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string WOBuiecsPRG() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84514), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string qbjuilR1xcN() {
            // 84530 is 83954 + 36 × 16, the thirty-seventh accessor. No two accessors in this
            // class pass the same integer, so reordering methods does not change which text each
            // one returns, but swapping arguments between them does.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84530), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string msnuiv9x6wX() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84546), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ApMui9ZM9Gb() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84562), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string XDfuihBYims() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84578), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string kYnuijQ3WTi() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84594), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string zCiuiq5MCPu() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84610), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UZruiTnisD7() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84626), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string P0BuiWv7BFx() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84642), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string kxauic7c3mU() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84658), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string sp5uifLlZQn() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84674), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string z1FuirRZMCF() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84690), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string dFbuiOEA6sP() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84706), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string a3SuinABHBL() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84722), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string IgkuiRoeyw6() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84738), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string hZXuiwVLDW2() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84754), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string WLquiCflY1n() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84770), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MOsuiJpIj7v() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84786), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string r6HuiSyPjed() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84802), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string zjKuiyjMueS() {
            // 84818 is 83954 + 54 × 16. Keeping the step intact makes a mistyped argument easy to
            // spot, since it breaks the sequence.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84818), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string qIduisFl3dv() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84834), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ze0uiPDoMUb() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84850), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string AlQui61R835() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84866), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JkDuizqQ4gJ() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84882), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string jFsuOMrQdHQ() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84898), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string irouOuLXgTQ() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84914), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string AIiuO7J40kW() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84930), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MlauOIyD7LK() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84946), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string uuGuO19YwAP() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84962), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string k7FuOobfyx3() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84978), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string McVuO80xTop() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(84994), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string PXuuOeQSs9n() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(85010), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string aAluOldevZh() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(85026), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string IkvuOvXItBI() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(85042), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JsHuO9fVmLA() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(85058), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string K9ruOheMFmb() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(85074), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string yQBuOjWOtxH() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(85090), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string pWUuOqDoUhl() {
            // 85106 is 83954 + 72 × 16, the seventy-third and last argument in the run. All
            // accessors are internal, so only code in the same assembly can reach these strings
            // through them.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(85106), RvdtFkO0GlJ);
        }
    }
}
