namespace QuaveNor.v3 {
    internal partial class Strings {
        
        internal static string ResourceString93202() {
            return ResourceManager.GetString("NpLusCqjYvc", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93218() {
            return ResourceManager.GetString("TClusJXlSAh", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93234() {
            return ResourceManager.GetString("dokusSflk8R", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93250() {
            return ResourceManager.GetString("caYusyTbUAx", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93266() {
            return ResourceManager.GetString("vsvussrAICw", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93282() {
            return ResourceManager.GetString("UK4usPkTUJc", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93298() {
            return ResourceManager.GetString("Uk6us6DhdPS", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93314() {
            return ResourceManager.GetString("yZMuszlfH2Y", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93330() {
            return ResourceManager.GetString("ADUupMtWVMp", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93346() {
            return ResourceManager.GetString("NgbupuZSyI2", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93362() {
            return ResourceManager.GetString("xIgup7Ww90s", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93378() {
            return ResourceManager.GetString("q66upIpf7uu", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93394() {
            return ResourceManager.GetString("dbFup1kI914", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93410() {
            return ResourceManager.GetString("CZnupos156t", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93426() {
            return ResourceManager.GetString("WDEup8d1EnE", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93442() {
            return ResourceManager.GetString("KpLupei8sFV", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93458() {
            return ResourceManager.GetString("RG5uplLbMky", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93474() {
            return ResourceManager.GetString("c67upvl6u1X", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93490() {
            return ResourceManager.GetString("Y2Tup9hypMj", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93506() {
            return ResourceManager.GetString("kS3uphoaxhw", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93522() {
            return ResourceManager.GetString("AfDupj2mL98", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93538() {
            return ResourceManager.GetString("WADupqLOQVG", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93554() {
            return ResourceManager.GetString("NorupTR7Eqs", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93570() {
            return ResourceManager.GetString("OfiupWLHtPH", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93586() {
            return ResourceManager.GetString("VUFupco4VWi", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93602() {
            return ResourceManager.GetString("ecLupfSifSM", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93618() {
            return ResourceManager.GetString("H1Wuprfhe7y", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93634() {
            return ResourceManager.GetString("HOnupOUlq4W", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93650() {
            return ResourceManager.GetString("j73upnqvpQQ", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93666() {
            return ResourceManager.GetString("EKHupRfhGuR", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93682() {
            return ResourceManager.GetString("zePupwtjeTV", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93698() {
            return ResourceManager.GetString("bSgupCSt4gK", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93714() {
            return ResourceManager.GetString("jy2upJphh1p", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93730() {
            return ResourceManager.GetString("mNaupSJF0iP", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93746() {
            return ResourceManager.GetString("bc5upyRWDC8", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93762() {
            return ResourceManager.GetString("RrXupsPfYQw", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93778() {
            return ResourceManager.GetString("I0MupPhH3yB", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93794() {
            return ResourceManager.GetString("zUFup62O5Eo", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93810() {
            return ResourceManager.GetString("Q7ZupzELPqs", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93826() {
            return ResourceManager.GetString("ASCuPM8HKLu", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93842() {
            return ResourceManager.GetString("DU9uPuTisup", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93858() {
            return ResourceManager.GetString("suAuP7RWq0k", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93874() {
            return ResourceManager.GetString("KXnuPIawbcZ", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93890() {
            return ResourceManager.GetString("SZBuP1JkxuU", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93906() {
            return ResourceManager.GetString("aWpuPoK8tGD", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93922() {
            return ResourceManager.GetString("OmPuP83PIvY", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93938() {
            return ResourceManager.GetString("g3EuPeoZhX3", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93954() {
            return ResourceManager.GetString("N3BuPlKau4k", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93970() {
            return ResourceManager.GetString("wxBuPv6ViCk", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString93986() {
            return ResourceManager.GetString("iiPuP94yCFV", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94002() {
            return ResourceManager.GetString("tRfuPhybu1U", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94018() {
            return ResourceManager.GetString("GBMuPjCaYMg", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94034() {
            return ResourceManager.GetString("ufTuPqHAVWc", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94050() {
            return ResourceManager.GetString("n0uuPTBkuSA", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94066() {
            return ResourceManager.GetString("uk5uPWmdXyY", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94082() {
            return ResourceManager.GetString("pp3uPcPI58w", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94098() {
            return ResourceManager.GetString("uXRuPfCT5b5", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94114() {
            return ResourceManager.GetString("JA3uPri1xsN", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94130() {
            return ResourceManager.GetString("PKruPOn8Nuq", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94146() {
            return ResourceManager.GetString("OnGuPnuEIUy", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94162() {
            return ResourceManager.GetString("UE0uPRlG4SE", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94178() {
            return ResourceManager.GetString("JsJuPwDNSAB", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94194() {
            return ResourceManager.GetString("ORcuPCLZm2U", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94210() {
            return ResourceManager.GetString("lqIuPJpaQdB", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94226() {
            return ResourceManager.GetString("c2suPS3Dbp4", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94242() {
            return ResourceManager.GetString("J7huPysVESm", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94258() {
            return ResourceManager.GetString("jcNuPsu6qJb", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94274() {
            return ResourceManager.GetString("tbDuPPDoetL", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94290() {
            return ResourceManager.GetString("VW6uP6QZd9L", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94306() {
            return ResourceManager.GetString("gQTuPzlfY6E", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94322() {
            return ResourceManager.GetString("AE1ugMbQwjH", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94338() {
            return ResourceManager.GetString("y1Cuguquf5I", RvdtFkO0GlJ);
        }
        
        internal static string ResourceString94354() {
            return ResourceManager.GetString("X8pug7UD9RS", RvdtFkO0GlJ);
        }
    }
}
