#pragma warning disable
namespace wMOFqeK0KhAobouu4x {
    internal partial class ErrorMessages {
        
        /// <summary>
        /// Only the key literal ties this accessor to its resource entry. The method name can
        /// change freely, but editing the key points the call at a different entry, or at none.
        /// </summary>
        internal static string LocalizedString012() {
            // resourceCulture is read again on each call rather than stored when the class loads.
            // If it changes between calls, the same accessor can return text in a different
            // language.
            return ResourceManager.GetString("L8BolUtfuvO", resourceCulture);
        }
        
        /// <summary>
        /// Because these are methods and not properties, each call repeats the lookup. A caller
        /// that needs the same text many times in a loop can fetch it once and reuse the string.
        /// </summary>
        internal static string LocalizedString024() {
            return ResourceManager.GetString("jJmolEkqGDG", resourceCulture);
        }
        
        internal static string LocalizedString034() {
            return ResourceManager.GetString("w68ola1HdWb", resourceCulture);
        }
        
        internal static string LocalizedString044() {
            return ResourceManager.GetString("kqwolrprHlA", resourceCulture);
        }
        
        /// <summary>
        /// The digits in these method names do not affect the lookup. Only the key literal on the
        /// next line decides which entry is read.
        /// </summary>
        internal static string LocalizedString05() {
            return ResourceManager.GetString("ERWolqJfUTh", resourceCulture);
        }
        
        internal static string LocalizedString063() {
            return ResourceManager.GetString("bRKolkq4XG5", resourceCulture);
        }
        
        internal static string LocalizedString07() {
            return ResourceManager.GetString("LqtolfYNXW6", resourceCulture);
        }
        
        internal static string LocalizedString083() {
            return ResourceManager.GetString("TCqolz8gK4X", resourceCulture);
        }
        
        internal static string LocalizedString09() {
            return ResourceManager.GetString("MI4omCbuUqc", resourceCulture);
        }
        
        internal static string LocalizedString104() {
            return ResourceManager.GetString("lqZomoLnDqP", resourceCulture);
        }
        
        /// <summary>
        /// Despite its descriptive name, this works exactly like the numbered accessors. It only
        /// fetches the entry stored under its key; it does not handle or build any exception
        /// itself.
        /// </summary>
        internal static string WebServiceHandleException() {
            return ResourceManager.GetString("J83omgr80IJ", resourceCulture);
        }
        
        /// <summary>
        /// The keys look similar, so when adding an accessor, copy the exact key from the resource
        /// file. A key that differs by one character still compiles and fails only when the lookup
        /// runs.
        /// </summary>
        internal static string LocalizedString12() {
            return ResourceManager.GetString("CFTomHLE3ge", resourceCulture);
        }
        
        internal static string LocalizedString133() {
            return ResourceManager.GetString("XxUomPy0JUo", resourceCulture);
        }
        
        internal static string LocalizedString14() {
            return ResourceManager.GetString("D8GomvyTXie", resourceCulture);
        }
        
        internal static string LocalizedString155() {
            return ResourceManager.GetString("w1LomMb80Qg", resourceCulture);
        }
        
        internal static string LocalizedString163() {
            return ResourceManager.GetString("a5xom0w72GG", resourceCulture);
        }
        
        internal static string LocalizedString17() {
            return ResourceManager.GetString("Km1om6eoaVD", resourceCulture);
        }
        
        internal static string LocalizedString183() {
            return ResourceManager.GetString("rlCom7BBvfm", resourceCulture);
        }
        
        internal static string LocalizedString192() {
            return ResourceManager.GetString("C05omZQZNf0", resourceCulture);
        }
        
        internal static string LocalizedString202() {
            return ResourceManager.GetString("YcGom4fT920", resourceCulture);
        }
        
        internal static string LocalizedString21() {
            return ResourceManager.GetString("IIBomwKuGpK", resourceCulture);
        }
        
        /// <summary>
        /// Nothing here inspects a port or any connection state. The method only reads the message
        /// stored under its key, and using it correctly is up to the caller.
        /// </summary>
        internal static string PortClosedMessage() {
            return ResourceManager.GetString("u5domBWVD2I", resourceCulture);
        }
        
        internal static string LocalizedString232() {
            return ResourceManager.GetString("JKXomjV6bV5", resourceCulture);
        }
        
        internal static string LocalizedString244() {
            return ResourceManager.GetString("TJnomiQgqYh", resourceCulture);
        }
        
        internal static string LocalizedString253() {
            return ResourceManager.GetString("Twoom1bpBMh", resourceCulture);
        }
        
        internal static string LocalizedString26() {
            return ResourceManager.GetString("iu5omRkiZhR", resourceCulture);
        }
        
        internal static string LocalizedString272() {
            return ResourceManager.GetString("pGQomdtTRF6", resourceCulture);
        }
        
        internal static string LocalizedString282() {
            return ResourceManager.GetString("YpHomTj2udG", resourceCulture);
        }
        
        /// <summary>
        /// Returns message text and does not throw or signal failure on its own. Any failure
        /// handling belongs to the code that reports this message.
        /// </summary>
        internal static string SendFileFailed() {
            return ResourceManager.GetString("laOomlomd6S", resourceCulture);
        }
        
        internal static string LocalizedString30() {
            return ResourceManager.GetString("HeTom8K1bjG", resourceCulture);
        }
        
        internal static string LocalizedString313() {
            return ResourceManager.GetString("nQtompCcjPl", resourceCulture);
        }
        
        internal static string LocalizedString325() {
            return ResourceManager.GetString("vmcomUnYypV", resourceCulture);
        }
        
        internal static string LocalizedString332() {
            return ResourceManager.GetString("u3WomEehVl1", resourceCulture);
        }
        
        internal static string LocalizedString342() {
            return ResourceManager.GetString("hH1oma8sd8F", resourceCulture);
        }
        
        internal static string LocalizedString354() {
            return ResourceManager.GetString("po7omrGGSdB", resourceCulture);
        }
        
        internal static string LocalizedString362() {
            return ResourceManager.GetString("XIGomqwVZiP", resourceCulture);
        }
        
        internal static string LocalizedString372() {
            return ResourceManager.GetString("aasomk0DiIp", resourceCulture);
        }
        
        internal static string LocalizedString385() {
            return ResourceManager.GetString("se9omfdyGHS", resourceCulture);
        }
        
        internal static string LocalizedString393() {
            return ResourceManager.GetString("G67omzrYUtl", resourceCulture);
        }
        
        /// <summary>
        /// As with every accessor here, there is no fallback string. What the caller receives is
        /// decided entirely by the resource lookup for the current culture.
        /// </summary>
        internal static string LocalizedString403() {
            return ResourceManager.GetString("LsNo8CKWNPl", resourceCulture);
        }
        
        internal static string LocalizedString414() {
            return ResourceManager.GetString("g6go8omaPBV", resourceCulture);
        }
        
        internal static string LocalizedString424() {
            return ResourceManager.GetString("d9Zo8gyXQ7v", resourceCulture);
        }
        
        internal static string LocalizedString432() {
            return ResourceManager.GetString("Mh2o8H8oAMa", resourceCulture);
        }
        
        internal static string LocalizedString44() {
            return ResourceManager.GetString("MRDo8PNfmj1", resourceCulture);
        }
        
        internal static string LocalizedString454() {
            return ResourceManager.GetString("mCfo8vh16PW", resourceCulture);
        }
        
        internal static string LocalizedString462() {
            return ResourceManager.GetString("VEJo8MSvy5b", resourceCulture);
        }
        
        internal static string LocalizedString475() {
            return ResourceManager.GetString("q3So805Np44", resourceCulture);
        }
        
        internal static string LocalizedString485() {
            return ResourceManager.GetString("yvGo86lFdMm", resourceCulture);
        }
        
        internal static string LocalizedString492() {
            return ResourceManager.GetString("RD6o87fh0nX", resourceCulture);
        }
        
        /// <summary>
        /// The accessors take no arguments, so any placeholders in the stored text stay unfilled
        /// here. A caller that formats the result must supply matching arguments itself.
        /// </summary>
        internal static string LocalizedString502() {
            return ResourceManager.GetString("R0Yo8Z1JK1o", resourceCulture);
        }
        
        internal static string LocalizedString513() {
            return ResourceManager.GetString("sFLo84V6PR4", resourceCulture);
        }
        
        internal static string LocalizedString525() {
            return ResourceManager.GetString("mdBo8wIEV4o", resourceCulture);
        }
        
        internal static string LocalizedString532() {
            return ResourceManager.GetString("LbCo8B8pWTX", resourceCulture);
        }
        
        internal static string LocalizedString54() {
            return ResourceManager.GetString("A75o8jiuZf7", resourceCulture);
        }
        
        internal static string LocalizedString55() {
            return ResourceManager.GetString("CwNo8iJC8gw", resourceCulture);
        }
        
        internal static string LocalizedString563() {
            return ResourceManager.GetString("a6Jo815vKp4", resourceCulture);
        }
        
        internal static string LocalizedString572() {
            return ResourceManager.GetString("QAFo8RBp0Jn", resourceCulture);
        }
        
        internal static string LocalizedString585() {
            return ResourceManager.GetString("yNZo8d8eyJp", resourceCulture);
        }
        
        /// <summary>
        /// Like its neighbours, this only reads text. Whether a service was really not found is
        /// decided elsewhere; this method cannot tell.
        /// </summary>
        internal static string KernelServiceNotFound() {
            return ResourceManager.GetString("zr5o8THEL4r", resourceCulture);
        }
        
        internal static string LocalizedString603() {
            return ResourceManager.GetString("eDto8lInQNp", resourceCulture);
        }
        
        internal static string LocalizedString615() {
            return ResourceManager.GetString("xUOo88goy0d", resourceCulture);
        }
        
        /// <summary>
        /// If the lookup finds no entry for this key, its result still goes straight back to the
        /// caller. Code that logs or concatenates the message should cope with whatever GetString
        /// yields when nothing is found.
        /// </summary>
        internal static string RootConfigLoadFailed() {
            return ResourceManager.GetString("Jolo8pYJKbl", resourceCulture);
        }
        
        internal static string LocalizedString632() {
            return ResourceManager.GetString("MEto8Uk7Faj", resourceCulture);
        }
        
        internal static string LocalizedString645() {
            return ResourceManager.GetString("uMao8EqYSQt", resourceCulture);
        }
        
        internal static string LocalizedString653() {
            return ResourceManager.GetString("WwQo8aiWAUM", resourceCulture);
        }
        
        internal static string LocalizedString664() {
            return ResourceManager.GetString("sWAo8r99x08", resourceCulture);
        }
        
        internal static string LocalizedString672() {
            return ResourceManager.GetString("PDmo8q0LF4o", resourceCulture);
        }
        
        internal static string LocalizedString684() {
            return ResourceManager.GetString("ifPo8kev7pT", resourceCulture);
        }
        
        internal static string LocalizedString694() {
            return ResourceManager.GetString("kmDo8f1Ep5o", resourceCulture);
        }
        
        /// <summary>
        /// Reordering these methods changes nothing at runtime, because each one is independent and
        /// shares only the resource lookup and the culture.
        /// </summary>
        internal static string LocalizedString70() {
            return ResourceManager.GetString("AkUo8zqYULb", resourceCulture);
        }
        
        internal static string LocalizedString71() {
            return ResourceManager.GetString("TA1ocCjNuZ5", resourceCulture);
        }
        
        /// <summary>
        /// The last accessor follows the same single-lookup pattern. A new message is added by
        /// declaring another method like this one with its own distinct key.
        /// </summary>
        internal static string CardHistoryNotFound() {
            return ResourceManager.GetString("o3qocorQiDP", resourceCulture);
        }
    }
}
