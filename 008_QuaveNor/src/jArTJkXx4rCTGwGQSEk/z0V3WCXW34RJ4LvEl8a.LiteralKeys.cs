namespace jArTJkXx4rCTGwGQSEk
{


#pragma warning disable 1591

    internal partial class z0V3WCXW34RJ4LvEl8a {
        
        /// <summary>
        /// All 71 accessors share this shape: the NoInlining attribute, a literal key equal to the
        /// method name, and kTAb2Ge9uHp as the second argument. NoInlining stops the JIT from
        /// folding the body into its caller, so each lookup stays a real call to its own method. A
        /// new accessor should copy all three parts together.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string L20b3BbUKGb() {
            // The key is a hand-written string literal, not nameof, so renaming this method
            // changes only the identifier. The key sent to GetString stays "L20b3BbUKGb" until the
            // literal is edited too.
            return GSZbAYkmdg9.GetString("L20b3BbUKGb", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string qRqb3DywaG0() {
            // Every accessor passes the same member, kTAb2Ge9uHp, as the second argument. Changing
            // what it holds or refers to therefore changes the input of every lookup in this class
            // at once, not just this one.
            return GSZbAYkmdg9.GetString("qRqb3DywaG0", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string t1ab38Oqn5a() {
            return GSZbAYkmdg9.GetString("t1ab38Oqn5a", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string t2mb3gBvbEK() {
            return GSZbAYkmdg9.GetString("t2mb3gBvbEK", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string lr3b376Cx7r() {
            return GSZbAYkmdg9.GetString("lr3b376Cx7r", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string kkgb33F2WAf() {
            return GSZbAYkmdg9.GetString("kkgb33F2WAf", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Gmnb36NTmbD() {
            return GSZbAYkmdg9.GetString("Gmnb36NTmbD", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string OSnb3xkWulW() {
            return GSZbAYkmdg9.GetString("OSnb3xkWulW", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FLwb3rFmOY3() {
            return GSZbAYkmdg9.GetString("FLwb3rFmOY3", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string i1Ib3OZm2wM() {
            return GSZbAYkmdg9.GetString("i1Ib3OZm2wM", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string RfKb3lLgjF7() {
            // Nothing between the call and the return checks the value. A null or empty string
            // from GetString reaches the caller exactly as returned, so callers must handle those
            // cases themselves.
            return GSZbAYkmdg9.GetString("RfKb3lLgjF7", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string XhOb3ySqPgG() {
            return GSZbAYkmdg9.GetString("XhOb3ySqPgG", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MNqb3virV49() {
            return GSZbAYkmdg9.GetString("MNqb3virV49", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string taQb3iDUMO7() {
            return GSZbAYkmdg9.GetString("taQb3iDUMO7", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string jxob3Qo7mLD() {
            return GSZbAYkmdg9.GetString("jxob3Qo7mLD", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string njyb3K4yYfe() {
            return GSZbAYkmdg9.GetString("njyb3K4yYfe", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string QOCb3kveq2o() {
            return GSZbAYkmdg9.GetString("QOCb3kveq2o", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string sMfb3XmeQ0Z() {
            return GSZbAYkmdg9.GetString("sMfb3XmeQ0Z", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Y9Zb3UX8bpV() {
            return GSZbAYkmdg9.GetString("Y9Zb3UX8bpV", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string PxKb3PVPyT2() {
            return GSZbAYkmdg9.GetString("PxKb3PVPyT2", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GvZb3TWwH5t() {
            // No try or catch surrounds any of these calls. An exception raised inside GetString
            // for this key propagates straight to whoever called GvZb3TWwH5t.
            return GSZbAYkmdg9.GetString("GvZb3TWwH5t", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Ylhb3oIsTle() {
            return GSZbAYkmdg9.GetString("Ylhb3oIsTle", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string d7db3e9cLyQ() {
            return GSZbAYkmdg9.GetString("d7db3e9cLyQ", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string T4Ib3hFcQy5() {
            return GSZbAYkmdg9.GetString("T4Ib3hFcQy5", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Vikb3zpQ1Dr() {
            return GSZbAYkmdg9.GetString("Vikb3zpQ1Dr", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SHXbS1YPeY5() {
            // The methods are static, so they are called on the type z0V3WCXW34RJ4LvEl8a with no
            // instance. Being internal, they are visible only within the same assembly.
            return GSZbAYkmdg9.GetString("SHXbS1YPeY5", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string kZubSfBSKSe() {
            return GSZbAYkmdg9.GetString("kZubSfBSKSe", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FombSnmJg9c() {
            return GSZbAYkmdg9.GetString("FombSnmJg9c", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string q2ibSYboQ3o() {
            return GSZbAYkmdg9.GetString("q2ibSYboQ3o", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string AQcbSNKe9HY() {
            return GSZbAYkmdg9.GetString("AQcbSNKe9HY", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string D0mbSc2V7He() {
            return GSZbAYkmdg9.GetString("D0mbSc2V7He", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string vdDbSBi8ftC() {
            return GSZbAYkmdg9.GetString("vdDbSBi8ftC", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string k7wbSDTkYUK() {
            return GSZbAYkmdg9.GetString("k7wbSDTkYUK", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string viKbS8ahd4e() {
            return GSZbAYkmdg9.GetString("viKbS8ahd4e", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string uRKbSgJ8B3m() {
            return GSZbAYkmdg9.GetString("uRKbSgJ8B3m", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string U0ObS7FFiER() {
            return GSZbAYkmdg9.GetString("U0ObS7FFiER", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string AyDbS397qMu() {
            return GSZbAYkmdg9.GetString("AyDbS397qMu", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string VDsbS6mLhkU() {
            return GSZbAYkmdg9.GetString("VDsbS6mLhkU", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string secbSxIMoSA() {
            // The keys in this class cannot repeat. Each literal equals its method's name, and C#
            // does not allow two parameterless methods with the same name in one class. A second
            // accessor reusing an existing key would need a different method name and a copied
            // literal, which breaks the name-equals-key rule.
            return GSZbAYkmdg9.GetString("secbSxIMoSA", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LtTbSr6liMI() {
            return GSZbAYkmdg9.GetString("LtTbSr6liMI", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string bq5bSOa1yFe() {
            return GSZbAYkmdg9.GetString("bq5bSOa1yFe", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string qawbSl6BRKy() {
            return GSZbAYkmdg9.GetString("qawbSl6BRKy", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string QKrbSyP4qb1() {
            return GSZbAYkmdg9.GetString("QKrbSyP4qb1", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GZ8bSvT92Xn() {
            return GSZbAYkmdg9.GetString("GZ8bSvT92Xn", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string zufbSidsAXA() {
            return GSZbAYkmdg9.GetString("zufbSidsAXA", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string TeobSQVAkMd() {
            return GSZbAYkmdg9.GetString("TeobSQVAkMd", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string oBmbSKYqPSq() {
            return GSZbAYkmdg9.GetString("oBmbSKYqPSq", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string F2QbSkjPfh9() {
            return GSZbAYkmdg9.GetString("F2QbSkjPfh9", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string j0ibSXVFXRj() {
            return GSZbAYkmdg9.GetString("j0ibSXVFXRj", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string opxbSUNCnhU() {
            // Each call runs GetString again; nothing in this class stores a result between calls.
            // A caller that needs the same value many times can keep it in a local rather than
            // calling opxbSUNCnhU repeatedly.
            return GSZbAYkmdg9.GetString("opxbSUNCnhU", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string KK2bSPnb3jL() {
            return GSZbAYkmdg9.GetString("KK2bSPnb3jL", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string I3TbSTJWg6v() {
            return GSZbAYkmdg9.GetString("I3TbSTJWg6v", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string YQpbSoZXgd9() {
            return GSZbAYkmdg9.GetString("YQpbSoZXgd9", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string EQ2bSeU74j9() {
            return GSZbAYkmdg9.GetString("EQ2bSeU74j9", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string pASbShXDxFj() {
            return GSZbAYkmdg9.GetString("pASbShXDxFj", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string nBWbSz7QAvK() {
            return GSZbAYkmdg9.GetString("nBWbSz7QAvK", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LXob61JoD3f() {
            return GSZbAYkmdg9.GetString("LXob61JoD3f", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Uflb6fGEPY5() {
            return GSZbAYkmdg9.GetString("Uflb6fGEPY5", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Yjpb6nSf9gX() {
            // None of these accessors reads or writes a field of its own, so calling them from
            // several threads adds no shared state on this side. Any such concern rests with
            // GetString and kTAb2Ge9uHp.
            return GSZbAYkmdg9.GetString("Yjpb6nSf9gX", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SQob6YEFoF2() {
            return GSZbAYkmdg9.GetString("SQob6YEFoF2", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Tqgb6Nn5eWw() {
            return GSZbAYkmdg9.GetString("Tqgb6Nn5eWw", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string asLb6cyxW2P() {
            return GSZbAYkmdg9.GetString("asLb6cyxW2P", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string C6db6BRvjlZ() {
            return GSZbAYkmdg9.GetString("C6db6BRvjlZ", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string VELb6D3Hcbf() {
            return GSZbAYkmdg9.GetString("VELb6D3Hcbf", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string XAtb68WCtST() {
            return GSZbAYkmdg9.GetString("XAtb68WCtST", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string t6Gb6gOkBym() {
            return GSZbAYkmdg9.GetString("t6Gb6gOkBym", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string juvb671bwdV() {
            return GSZbAYkmdg9.GetString("juvb671bwdV", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GXeb63uBTr9() {
            return GSZbAYkmdg9.GetString("GXeb63uBTr9", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MNMb66UQuXj() {
            return GSZbAYkmdg9.GetString("MNMb66UQuXj", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string kG7b6xaa9iB() {
            return GSZbAYkmdg9.GetString("kG7b6xaa9iB", kTAb2Ge9uHp);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GkQb6r5TiLg() {
            return GSZbAYkmdg9.GetString("GkQb6r5TiLg", kTAb2Ge9uHp);
        }
    }


#pragma warning restore 1591
}
