namespace TDOPOKXQexNqsNdCELK {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class zYQf63XkMdcl4te7wf8 {

        internal static string sWObZM0K1wD() {
            return IeEb2A8HRxH.GetString("sWObZM0K1wD", M7BNFOkODyJ);
        }
        
        internal static string DRGbZqRyTPV() {
            return IeEb2A8HRxH.GetString("DRGbZqRyTPV", M7BNFOkODyJ);
        }
        
        internal static string kgAbZu2OJ7K() {
            return IeEb2A8HRxH.GetString("kgAbZu2OJ7K", M7BNFOkODyJ);
        }
        
        internal static string HsPbZCNPKTO() {
            return IeEb2A8HRxH.GetString("HsPbZCNPKTO", M7BNFOkODyJ);
        }
        
        internal static string FoSbZSE6VTi() {
            return IeEb2A8HRxH.GetString("FoSbZSE6VTi", M7BNFOkODyJ);
        }
        
        internal static string pMvbZIxXn5M() {
            return IeEb2A8HRxH.GetString("pMvbZIxXn5M", M7BNFOkODyJ);
        }
        
        internal static string TfAbZmYtBdU() {
            return IeEb2A8HRxH.GetString("TfAbZmYtBdU", M7BNFOkODyJ);
        }
        
        internal static string fcqbZjweAXf() {
            return IeEb2A8HRxH.GetString("fcqbZjweAXf", M7BNFOkODyJ);
        }
        
        internal static string AuLbZdALKbF() {
            return IeEb2A8HRxH.GetString("AuLbZdALKbF", M7BNFOkODyJ);
        }

        internal static string hRcbZL2WecS() {
            return IeEb2A8HRxH.GetString("hRcbZL2WecS", M7BNFOkODyJ);
        }

        internal static string P36bZ2Js8MM() {
            return IeEb2A8HRxH.GetString("P36bZ2Js8MM", M7BNFOkODyJ);
        }

        internal static string OVfbZt6mqy7() {
            return IeEb2A8HRxH.GetString("OVfbZt6mqy7", M7BNFOkODyJ);
        }

        internal static string FuAbZRC5l9l() {
            return IeEb2A8HRxH.GetString("FuAbZRC5l9l", M7BNFOkODyJ);
        }

        internal static string ElSbZJLj5Df() {
            return IeEb2A8HRxH.GetString("ElSbZJLj5Df", M7BNFOkODyJ);
        }

        internal static string g8nbZVJFWLA() {
            return IeEb2A8HRxH.GetString("g8nbZVJFWLA", M7BNFOkODyJ);
        }

        internal static string OgJbZ4hwGsD() {
            return IeEb2A8HRxH.GetString("OgJbZ4hwGsD", M7BNFOkODyJ);
        }

        internal static string NTubZsCR0Jn() {
            return IeEb2A8HRxH.GetString("NTubZsCR0Jn", M7BNFOkODyJ);
        }

        internal static string NtObZwNjof4() {
            return IeEb2A8HRxH.GetString("NtObZwNjof4", M7BNFOkODyJ);
        }

        internal static string BYXbZZNTf0H() {
            return IeEb2A8HRxH.GetString("BYXbZZNTf0H", M7BNFOkODyJ);
        }

        internal static string B9KbZpBH25S() {
            return IeEb2A8HRxH.GetString("B9KbZpBH25S", M7BNFOkODyJ);
        }

        internal static string tVPbZWnrfuC() {
            return IeEb2A8HRxH.GetString("tVPbZWnrfuC", M7BNFOkODyJ);
        }

        internal static string EulbZaMsPKb() {
            return IeEb2A8HRxH.GetString("EulbZaMsPKb", M7BNFOkODyJ);
        }

        internal static string uTFbZERK7Ot() {
            return IeEb2A8HRxH.GetString("uTFbZERK7Ot", M7BNFOkODyJ);
        }

        internal static string tUDbT0lGsGd() {
            return IeEb2A8HRxH.GetString("tUDbT0lGsGd", M7BNFOkODyJ);
        }

        internal static string QAybTH0X0aU() {
            return IeEb2A8HRxH.GetString("QAybTH0X0aU", M7BNFOkODyJ);
        }

        internal static string b3NbTFYEowI() {
            return IeEb2A8HRxH.GetString("b3NbTFYEowI", M7BNFOkODyJ);
        }

        internal static string ItRbT9hkNYU() {
            return IeEb2A8HRxH.GetString("ItRbT9hkNYU", M7BNFOkODyJ);
        }

        internal static string mndbTbwkwvF() {
            return IeEb2A8HRxH.GetString("mndbTbwkwvF", M7BNFOkODyJ);
        }

        internal static string SnhbT5Lt80b() {
            return IeEb2A8HRxH.GetString("SnhbT5Lt80b", M7BNFOkODyJ);
        }

        internal static string VtWbTGvjcos() {
            return IeEb2A8HRxH.GetString("VtWbTGvjcos", M7BNFOkODyJ);
        }

        internal static string sIkbTAujQg6() {
            return IeEb2A8HRxH.GetString("sIkbTAujQg6", M7BNFOkODyJ);
        }

        internal static string jVDbTMIaCPZ() {
            return IeEb2A8HRxH.GetString("jVDbTMIaCPZ", M7BNFOkODyJ);
        }

        internal static string NMXbTq628KO() {
            return IeEb2A8HRxH.GetString("NMXbTq628KO", M7BNFOkODyJ);
        }

        internal static string iLRbTuL6ZqS() {
            return IeEb2A8HRxH.GetString("iLRbTuL6ZqS", M7BNFOkODyJ);
        }

        internal static string KPjbTCFTpgD() {
            return IeEb2A8HRxH.GetString("KPjbTCFTpgD", M7BNFOkODyJ);
        }

        internal static string cmwbTSeGMQk() {
            return IeEb2A8HRxH.GetString("cmwbTSeGMQk", M7BNFOkODyJ);
        }

        internal static string ObhbTIeypHh() {
            return IeEb2A8HRxH.GetString("ObhbTIeypHh", M7BNFOkODyJ);
        }

        internal static string fPbbTm8uAG1() {
            return IeEb2A8HRxH.GetString("fPbbTm8uAG1", M7BNFOkODyJ);
        }

        internal static string cHYbTjjvvDU() {
            return IeEb2A8HRxH.GetString("cHYbTjjvvDU", M7BNFOkODyJ);
        }

        internal static string U6RbTdSw1e7() {
            return IeEb2A8HRxH.GetString("U6RbTdSw1e7", M7BNFOkODyJ);
        }

        internal static string aj6bTLyt8JG() {
            return IeEb2A8HRxH.GetString("aj6bTLyt8JG", M7BNFOkODyJ);
        }

        internal static string AwobT2IubsL() {
            return IeEb2A8HRxH.GetString("AwobT2IubsL", M7BNFOkODyJ);
        }

        internal static string Ph4bTtGuMTa() {
            return IeEb2A8HRxH.GetString("Ph4bTtGuMTa", M7BNFOkODyJ);
        }

        internal static string ikybTRfuS4K() {
            return IeEb2A8HRxH.GetString("ikybTRfuS4K", M7BNFOkODyJ);
        }

        internal static string RDJbTJ6D8AS() {
            return IeEb2A8HRxH.GetString("RDJbTJ6D8AS", M7BNFOkODyJ);
        }

        internal static string JqFbTVf7RiY() {
            return IeEb2A8HRxH.GetString("JqFbTVf7RiY", M7BNFOkODyJ);
        }

        internal static string Es8bT40lCp3() {
            return IeEb2A8HRxH.GetString("Es8bT40lCp3", M7BNFOkODyJ);
        }

        internal static string LOobTsnNvkd() {
            return IeEb2A8HRxH.GetString("LOobTsnNvkd", M7BNFOkODyJ);
        }

        internal static string QhjbTwOhHjp() {
            return IeEb2A8HRxH.GetString("QhjbTwOhHjp", M7BNFOkODyJ);
        }

        internal static string j6BbTZ1Cgyp() {
            return IeEb2A8HRxH.GetString("j6BbTZ1Cgyp", M7BNFOkODyJ);
        }

        internal static string Q4QbTpVBZ0O() {
            return IeEb2A8HRxH.GetString("Q4QbTpVBZ0O", M7BNFOkODyJ);
        }

        internal static string BvQbTWK3Lon() {
            return IeEb2A8HRxH.GetString("BvQbTWK3Lon", M7BNFOkODyJ);
        }

        internal static string fLsbTa0amT6() {
            return IeEb2A8HRxH.GetString("fLsbTa0amT6", M7BNFOkODyJ);
        }

        internal static string jevbTE9aniC() {
            return IeEb2A8HRxH.GetString("jevbTE9aniC", M7BNFOkODyJ);
        }

        internal static string bV8bp0pWMae() {
            return IeEb2A8HRxH.GetString("bV8bp0pWMae", M7BNFOkODyJ);
        }

        internal static string gmqbpHnhyJ2() {
            return IeEb2A8HRxH.GetString("gmqbpHnhyJ2", M7BNFOkODyJ);
        }

        internal static string yIwbpFXck0O() {
            return IeEb2A8HRxH.GetString("yIwbpFXck0O", M7BNFOkODyJ);
        }

        internal static string Nf4bp9IVQQd() {
            return IeEb2A8HRxH.GetString("Nf4bp9IVQQd", M7BNFOkODyJ);
        }

        internal static string dJybpb9PSAf() {
            return IeEb2A8HRxH.GetString("dJybpb9PSAf", M7BNFOkODyJ);
        }

        internal static string LMXbp5US8lk() {
            return IeEb2A8HRxH.GetString("LMXbp5US8lk", M7BNFOkODyJ);
        }

        internal static string p4UbpGpEvvW() {
            return IeEb2A8HRxH.GetString("p4UbpGpEvvW", M7BNFOkODyJ);
        }

        internal static string O8ubpAPVkyd() {
            return IeEb2A8HRxH.GetString("O8ubpAPVkyd", M7BNFOkODyJ);
        }

        internal static string Oc1bpMNHLPe() {
            return IeEb2A8HRxH.GetString("Oc1bpMNHLPe", M7BNFOkODyJ);
        }

        internal static string FuvbpqWuSbC() {
            return IeEb2A8HRxH.GetString("FuvbpqWuSbC", M7BNFOkODyJ);
        }

        internal static string rwvbpu6FENR() {
            return IeEb2A8HRxH.GetString("rwvbpu6FENR", M7BNFOkODyJ);
        }

        internal static string MGPbpChJTvc() {
            return IeEb2A8HRxH.GetString("MGPbpChJTvc", M7BNFOkODyJ);
        }

        internal static string WF8bpSglWyV() {
            return IeEb2A8HRxH.GetString("WF8bpSglWyV", M7BNFOkODyJ);
        }

        internal static string w78bpIvsSaV() {
            return IeEb2A8HRxH.GetString("w78bpIvsSaV", M7BNFOkODyJ);
        }

        internal static string hhvbpmnrIGp() {
            return IeEb2A8HRxH.GetString("hhvbpmnrIGp", M7BNFOkODyJ);
        }

        internal static string JaIbpjpeXaT() {
            return IeEb2A8HRxH.GetString("JaIbpjpeXaT", M7BNFOkODyJ);
        }

        internal static string ThhbpdPeurY() {
            return IeEb2A8HRxH.GetString("ThhbpdPeurY", M7BNFOkODyJ);
        }
    }
}
