namespace iU7ldI9GyBcIsXwliB {
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class VicEbeuI0v8vAqdFD4 {

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HyVI3gi1ppF() {
            return OaDkG8yD0od.GetString("HyVI3gi1ppF", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string eNII3S2YYuY() {
            return OaDkG8yD0od.GetString("eNII3S2YYuY", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string uPGI3HnK73l() {
            return OaDkG8yD0od.GetString("uPGI3HnK73l", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ObeI3DOlr5g() {
            return OaDkG8yD0od.GetString("ObeI3DOlr5g", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string oL3I3vtrS5C() {
            return OaDkG8yD0od.GetString("oL3I3vtrS5C", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string xdAI3EcHgR8() {
            return OaDkG8yD0od.GetString("xdAI3EcHgR8", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string n4YI3XAjRaf() {
            return OaDkG8yD0od.GetString("n4YI3XAjRaf", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string P0JI31sw0og() {
            return OaDkG8yD0od.GetString("P0JI31sw0og", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UPrI3UWCtRf() {
            return OaDkG8yD0od.GetString("UPrI3UWCtRf", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string bciI3RBVuTJ() {
            return OaDkG8yD0od.GetString("bciI3RBVuTJ", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string YtkI3NE3wKU() {
            return OaDkG8yD0od.GetString("YtkI3NE3wKU", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string osRI3y0MBnu() {
            return OaDkG8yD0od.GetString("osRI3y0MBnu", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DvnI3zC5nqq() {
            return OaDkG8yD0od.GetString("DvnI3zC5nqq", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string N58IYYojna0() {
            return OaDkG8yD0od.GetString("N58IYYojna0", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BTgIYkU3cnf() {
            return OaDkG8yD0od.GetString("BTgIYkU3cnf", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string pj1IYrHQ4od() {
            return OaDkG8yD0od.GetString("pj1IYrHQ4od", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string hW5IY4mShIn() {
            return OaDkG8yD0od.GetString("hW5IY4mShIn", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UMJIYCBknfP() {
            return OaDkG8yD0od.GetString("UMJIYCBknfP", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string oYDIY6bY17p() {
            return OaDkG8yD0od.GetString("oYDIY6bY17p", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string OjtIY9FbQZu() {
            return OaDkG8yD0od.GetString("OjtIY9FbQZu", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string dw1IYmPBHjj() {
            return OaDkG8yD0od.GetString("dw1IYmPBHjj", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string w4sIYuQryfq() {
            return OaDkG8yD0od.GetString("w4sIYuQryfq", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JR4IYWPTxBo() {
            return OaDkG8yD0od.GetString("JR4IYWPTxBo", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string AHsIYnJdB7X() {
            return OaDkG8yD0od.GetString("AHsIYnJdB7X", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string IHKIY0W0LB4() {
            return OaDkG8yD0od.GetString("IHKIY0W0LB4", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CDwIY8EHy1c() {
            return OaDkG8yD0od.GetString("CDwIY8EHy1c", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string eehIYdbvY26() {
            return OaDkG8yD0od.GetString("eehIYdbvY26", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string X3JIYV9Po15() {
            return OaDkG8yD0od.GetString("X3JIYV9Po15", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string tWZIYJWpH0g() {
            return OaDkG8yD0od.GetString("tWZIYJWpH0g", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Pq1IY7yUFCF() {
            return OaDkG8yD0od.GetString("Pq1IY7yUFCF", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HdUIY5HK1Ll() {
            return OaDkG8yD0od.GetString("HdUIY5HK1Ll", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string QdfIYgMoAxq() {
            return OaDkG8yD0od.GetString("QdfIYgMoAxq", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NQ3IYSgk3aU() {
            return OaDkG8yD0od.GetString("NQ3IYSgk3aU", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string tw9IYHWSH9g() {
            return OaDkG8yD0od.GetString("tw9IYHWSH9g", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string bD8IYDGoF5E() {
            return OaDkG8yD0od.GetString("bD8IYDGoF5E", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string YqLIYv9t7ej() {
            return OaDkG8yD0od.GetString("YqLIYv9t7ej", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FprIYEqCuZx() {
            return OaDkG8yD0od.GetString("FprIYEqCuZx", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string wEjIYXaciHH() {
            return OaDkG8yD0od.GetString("wEjIYXaciHH", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string VfpIY1425py() {
            return OaDkG8yD0od.GetString("VfpIY1425py", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string fSWIYUXc4sE() {
            return OaDkG8yD0od.GetString("fSWIYUXc4sE", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string V1wIYRxgAtA() {
            return OaDkG8yD0od.GetString("V1wIYRxgAtA", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string PZ2IYNCZnya() {
            return OaDkG8yD0od.GetString("PZ2IYNCZnya", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string w4cIYyAeO0b() {
            return OaDkG8yD0od.GetString("w4cIYyAeO0b", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string RWbIYzpv07P() {
            return OaDkG8yD0od.GetString("RWbIYzpv07P", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ORmIMYO3AV5() {
            return OaDkG8yD0od.GetString("ORmIMYO3AV5", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string iSvIMkQQL14() {
            return OaDkG8yD0od.GetString("iSvIMkQQL14", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string aAVIMrPyaik() {
            return OaDkG8yD0od.GetString("aAVIMrPyaik", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string D92IM4m3HHB() {
            return OaDkG8yD0od.GetString("D92IM4m3HHB", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Eo0IMCPQ965() {
            return OaDkG8yD0od.GetString("Eo0IMCPQ965", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string REMIM6sySas() {
            return OaDkG8yD0od.GetString("REMIM6sySas", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string wWmIM910NuI() {
            return OaDkG8yD0od.GetString("wWmIM910NuI", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ubiIMmVfm2p() {
            return OaDkG8yD0od.GetString("ubiIMmVfm2p", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CH2IMuqwprJ() {
            return OaDkG8yD0od.GetString("CH2IMuqwprJ", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HbmIMWXdfS6() {
            return OaDkG8yD0od.GetString("HbmIMWXdfS6", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string V9ZIMnjwFha() {
            return OaDkG8yD0od.GetString("V9ZIMnjwFha", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string tBEIM0QBYFB() {
            return OaDkG8yD0od.GetString("tBEIM0QBYFB", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string pysIM8PMdOa() {
            return OaDkG8yD0od.GetString("pysIM8PMdOa", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JQIIMdybi0D() {
            return OaDkG8yD0od.GetString("JQIIMdybi0D", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string PHRIMVTyHwe() {
            return OaDkG8yD0od.GetString("PHRIMVTyHwe", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BdoIMJjEDt7() {
            return OaDkG8yD0od.GetString("BdoIMJjEDt7", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SkCIM7u8h64() {
            return OaDkG8yD0od.GetString("SkCIM7u8h64", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string xRJIM5HaFhQ() {
            return OaDkG8yD0od.GetString("xRJIM5HaFhQ", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ciuIMgpnZCT() {
            return OaDkG8yD0od.GetString("ciuIMgpnZCT", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JaSIMS7T3Y8() {
            return OaDkG8yD0od.GetString("JaSIMS7T3Y8", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ALLIMHMAwxC() {
            return OaDkG8yD0od.GetString("ALLIMHMAwxC", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string A8HIMDp1SDZ() {
            return OaDkG8yD0od.GetString("A8HIMDp1SDZ", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LIgIMvkGQsA() {
            return OaDkG8yD0od.GetString("LIgIMvkGQsA", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string tTLIMEIUhHg() {
            return OaDkG8yD0od.GetString("tTLIMEIUhHg", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LXuIMXTXjhX() {
            return OaDkG8yD0od.GetString("LXuIMXTXjhX", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DECIM1K45eh() {
            return OaDkG8yD0od.GetString("DECIM1K45eh", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string zY6IMU5ko1i() {
            return OaDkG8yD0od.GetString("zY6IMU5ko1i", TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string k0TIMReQk8H() {
            return OaDkG8yD0od.GetString("k0TIMReQk8H", TUaIpiGdQfV);
        }
    }
}
