/*
 * Exposes parameterless static accessors on VicEbeuI0v8vAqdFD4, each returning what
 * OaDkG8yD0od.GetString yields for one fixed key. In every accessor the key literal is spelled
 * exactly like the method's own name, and the second argument is always TUaIpiGdQfV, so all
 * lookups share that one value. Nothing here assigns OaDkG8yD0od or TUaIpiGdQfV. Whatever they
 * hold when an accessor runs decides its result. No state is kept between calls, and no accessor
 * depends on another.
 */
using iU7ldI9GyBcIsXwliB;
using System.CodeDom.Compiler;
using System.Resources;

namespace iU7ldI9GyBcIsXwliB
{
    internal partial class VicEbeuI0v8vAqdFD4
    {
        /// <summary>
        /// The key and the method name are kept identical by hand, so renaming this method leaves
        /// the lookup key unchanged. The literal on the return line must be edited on its own if
        /// the entry it reads is renamed.
        /// </summary>
        internal static string uinIb7lWTVD()
        {
            // A fresh lookup happens on every call, with no caching here. Two calls with the same
            // TUaIpiGdQfV value ask for the same key, while changing that value between calls
            // passes a different second argument.
            return OaDkG8yD0od.GetString("uinIb7lWTVD", TUaIpiGdQfV);
        }

        /// <summary>
        /// Like the other accessors, this takes no arguments and is static, so callers need no
        /// instance of VicEbeuI0v8vAqdFD4. The internal modifier limits callers to the same
        /// assembly.
        /// </summary>
        internal static string lhfIb5KgEHC()
        {
            // The key is a plain string literal, not built with nameof, so the compiler never
            // checks it against the method name. A mismatch would only surface at run time as a
            // request for a different key.
            return OaDkG8yD0od.GetString("lhfIb5KgEHC", TUaIpiGdQfV);
        }

        internal static string SK2Ibg78W0a()
        {
            return OaDkG8yD0od.GetString("SK2Ibg78W0a", TUaIpiGdQfV);
        }

        internal static string qpUIbSceIoT()
        {
            return OaDkG8yD0od.GetString("qpUIbSceIoT", TUaIpiGdQfV);
        }

        internal static string RH3IbHmJZZW()
        {
            return OaDkG8yD0od.GetString("RH3IbHmJZZW", TUaIpiGdQfV);
        }

        internal static string KTuIbDsg1Is()
        {
            return OaDkG8yD0od.GetString("KTuIbDsg1Is", TUaIpiGdQfV);
        }

        internal static string BPCIbvxIA35()
        {
            return OaDkG8yD0od.GetString("BPCIbvxIA35", TUaIpiGdQfV);
        }

        internal static string CCMIbEEcbOf()
        {
            return OaDkG8yD0od.GetString("CCMIbEEcbOf", TUaIpiGdQfV);
        }

        internal static string xxbIbXWfNbr()
        {
            return OaDkG8yD0od.GetString("xxbIbXWfNbr", TUaIpiGdQfV);
        }

        internal static string BSbIb1h7DdA()
        {
            return OaDkG8yD0od.GetString("BSbIb1h7DdA", TUaIpiGdQfV);
        }

        internal static string BYSIbUgWcfI()
        {
            return OaDkG8yD0od.GetString("BYSIbUgWcfI", TUaIpiGdQfV);
        }

        internal static string mEOIbRbxqXP()
        {
            return OaDkG8yD0od.GetString("mEOIbRbxqXP", TUaIpiGdQfV);
        }

        internal static string MaZIbNiDGvs()
        {
            return OaDkG8yD0od.GetString("MaZIbNiDGvs", TUaIpiGdQfV);
        }

        internal static string nwwIbyXFRVi()
        {
            return OaDkG8yD0od.GetString("nwwIbyXFRVi", TUaIpiGdQfV);
        }

        internal static string cE5IbziKnVB()
        {
            return OaDkG8yD0od.GetString("cE5IbziKnVB", TUaIpiGdQfV);
        }

        /// <summary>
        /// The same pattern continues from here. No key literal in this file repeats another, so
        /// each accessor asks for a distinct key.
        /// </summary>
        internal static string qf4ImYN3afO()
        {
            // The value from GetString is passed back unchanged, with no trimming, null check or
            // formatting. Callers receive exactly the lookup result, including a null if the
            // lookup yields one.
            return OaDkG8yD0od.GetString("qf4ImYN3afO", TUaIpiGdQfV);
        }

        internal static string vxiImkKq7Ap()
        {
            return OaDkG8yD0od.GetString("vxiImkKq7Ap", TUaIpiGdQfV);
        }

        internal static string BnMImrnAkEN()
        {
            return OaDkG8yD0od.GetString("BnMImrnAkEN", TUaIpiGdQfV);
        }

        internal static string pDCIm4ogP5F()
        {
            return OaDkG8yD0od.GetString("pDCIm4ogP5F", TUaIpiGdQfV);
        }

        internal static string BLeImCgFwbK()
        {
            return OaDkG8yD0od.GetString("BLeImCgFwbK", TUaIpiGdQfV);
        }

        internal static string i5aIm6I6mU0()
        {
            return OaDkG8yD0od.GetString("i5aIm6I6mU0", TUaIpiGdQfV);
        }

        internal static string ppTIm90Rms5()
        {
            return OaDkG8yD0od.GetString("ppTIm90Rms5", TUaIpiGdQfV);
        }

        internal static string aLWImmdYwfV()
        {
            return OaDkG8yD0od.GetString("aLWImmdYwfV", TUaIpiGdQfV);
        }

        internal static string yOSImuVIynQ()
        {
            return OaDkG8yD0od.GetString("yOSImuVIynQ", TUaIpiGdQfV);
        }

        internal static string UwJImWULyAg()
        {
            return OaDkG8yD0od.GetString("UwJImWULyAg", TUaIpiGdQfV);
        }

        internal static string fg5ImnMHEmi()
        {
            return OaDkG8yD0od.GetString("fg5ImnMHEmi", TUaIpiGdQfV);
        }

        internal static string we1Im0OAkWY()
        {
            return OaDkG8yD0od.GetString("we1Im0OAkWY", TUaIpiGdQfV);
        }

        internal static string f8VIm86HwMt()
        {
            return OaDkG8yD0od.GetString("f8VIm86HwMt", TUaIpiGdQfV);
        }

        internal static string qRTImdlqdqb()
        {
            return OaDkG8yD0od.GetString("qRTImdlqdqb", TUaIpiGdQfV);
        }

        internal static string mrVImVdLkXc()
        {
            return OaDkG8yD0od.GetString("mrVImVdLkXc", TUaIpiGdQfV);
        }

        internal static string HWTImJG6wNK()
        {
            // TUaIpiGdQfV is evaluated on each call rather than captured once. An assignment to it
            // made later therefore affects every subsequent call of this and every other accessor.
            return OaDkG8yD0od.GetString("HWTImJG6wNK", TUaIpiGdQfV);
        }

        internal static string RgPIm7vMxpj()
        {
            return OaDkG8yD0od.GetString("RgPIm7vMxpj", TUaIpiGdQfV);
        }

        internal static string qhyIm5NcuLS()
        {
            return OaDkG8yD0od.GetString("qhyIm5NcuLS", TUaIpiGdQfV);
        }

        internal static string ieNImgAep0t()
        {
            return OaDkG8yD0od.GetString("ieNImgAep0t", TUaIpiGdQfV);
        }

        internal static string FUTImS7Qbkp()
        {
            return OaDkG8yD0od.GetString("FUTImS7Qbkp", TUaIpiGdQfV);
        }

        internal static string npWImHq4oiq()
        {
            return OaDkG8yD0od.GetString("npWImHq4oiq", TUaIpiGdQfV);
        }

        internal static string Kx4ImDbdrsv()
        {
            return OaDkG8yD0od.GetString("Kx4ImDbdrsv", TUaIpiGdQfV);
        }

        internal static string HqgImvWoESw()
        {
            return OaDkG8yD0od.GetString("HqgImvWoESw", TUaIpiGdQfV);
        }

        internal static string bl2ImEv4WsP()
        {
            return OaDkG8yD0od.GetString("bl2ImEv4WsP", TUaIpiGdQfV);
        }

        internal static string cvFImX2sFpf()
        {
            return OaDkG8yD0od.GetString("cvFImX2sFpf", TUaIpiGdQfV);
        }

        internal static string LgJIm19C044()
        {
            return OaDkG8yD0od.GetString("LgJIm19C044", TUaIpiGdQfV);
        }

        internal static string SIcImUO5TOu()
        {
            return OaDkG8yD0od.GetString("SIcImUO5TOu", TUaIpiGdQfV);
        }

        internal static string NwEImRmheLB()
        {
            return OaDkG8yD0od.GetString("NwEImRmheLB", TUaIpiGdQfV);
        }

        internal static string gmVImNFSdio()
        {
            return OaDkG8yD0od.GetString("gmVImNFSdio", TUaIpiGdQfV);
        }

        internal static string cSyImyvswVs()
        {
            return OaDkG8yD0od.GetString("cSyImyvswVs", TUaIpiGdQfV);
        }

        internal static string WutImzVaqk3()
        {
            return OaDkG8yD0od.GetString("WutImzVaqk3", TUaIpiGdQfV);
        }

        /// <summary>
        /// Because no accessor calls another or relies on one having run first, they can be used in
        /// any order. Removing one affects only its own callers.
        /// </summary>
        internal static string gmwItYZO2ac()
        {
            // Nothing here catches exceptions, so any exception thrown by GetString for this key
            // propagates straight to the caller.
            return OaDkG8yD0od.GetString("gmwItYZO2ac", TUaIpiGdQfV);
        }

        internal static string GmbItkvXart()
        {
            return OaDkG8yD0od.GetString("GmbItkvXart", TUaIpiGdQfV);
        }

        internal static string a74Itr2yr4o()
        {
            return OaDkG8yD0od.GetString("a74Itr2yr4o", TUaIpiGdQfV);
        }

        internal static string fMMIt4CE13t()
        {
            return OaDkG8yD0od.GetString("fMMIt4CE13t", TUaIpiGdQfV);
        }

        internal static string jTpItCIKkL1()
        {
            return OaDkG8yD0od.GetString("jTpItCIKkL1", TUaIpiGdQfV);
        }

        internal static string cc6It6g5hBv()
        {
            return OaDkG8yD0od.GetString("cc6It6g5hBv", TUaIpiGdQfV);
        }

        internal static string Uw3It9Uf21m()
        {
            return OaDkG8yD0od.GetString("Uw3It9Uf21m", TUaIpiGdQfV);
        }

        internal static string bK2ItmCYVGL()
        {
            return OaDkG8yD0od.GetString("bK2ItmCYVGL", TUaIpiGdQfV);
        }

        internal static string G7tItuVgDxv()
        {
            return OaDkG8yD0od.GetString("G7tItuVgDxv", TUaIpiGdQfV);
        }

        internal static string x4YItWdkRLf()
        {
            return OaDkG8yD0od.GetString("x4YItWdkRLf", TUaIpiGdQfV);
        }

        internal static string ASDItnPYUgk()
        {
            return OaDkG8yD0od.GetString("ASDItnPYUgk", TUaIpiGdQfV);
        }

        internal static string cmJIt0bOCvM()
        {
            return OaDkG8yD0od.GetString("cmJIt0bOCvM", TUaIpiGdQfV);
        }

        /// <summary>
        /// To add an accessor, follow the same shape: an internal static string method whose return
        /// line passes its own name as the key literal and TUaIpiGdQfV as the second argument. It
        /// then behaves like every other lookup here.
        /// </summary>
        internal static string aDFIt8RiUUG()
        {
            return OaDkG8yD0od.GetString("aDFIt8RiUUG", TUaIpiGdQfV);
        }

        internal static string wluItdcc8TJ()
        {
            return OaDkG8yD0od.GetString("wluItdcc8TJ", TUaIpiGdQfV);
        }

        internal static string su0ItVlFqlj()
        {
            return OaDkG8yD0od.GetString("su0ItVlFqlj", TUaIpiGdQfV);
        }

        internal static string EaCItJY8r83()
        {
            return OaDkG8yD0od.GetString("EaCItJY8r83", TUaIpiGdQfV);
        }

        internal static string aCsIt7n7H2m()
        {
            return OaDkG8yD0od.GetString("aCsIt7n7H2m", TUaIpiGdQfV);
        }

        internal static string fZkIt5fNRBC()
        {
            return OaDkG8yD0od.GetString("fZkIt5fNRBC", TUaIpiGdQfV);
        }

        internal static string wPDItgP3XVF()
        {
            return OaDkG8yD0od.GetString("wPDItgP3XVF", TUaIpiGdQfV);
        }

        internal static string X0uItS8hpke()
        {
            return OaDkG8yD0od.GetString("X0uItS8hpke", TUaIpiGdQfV);
        }

        internal static string QUuItHKuG0w()
        {
            return OaDkG8yD0od.GetString("QUuItHKuG0w", TUaIpiGdQfV);
        }

        internal static string IhwItDKVTjy()
        {
            return OaDkG8yD0od.GetString("IhwItDKVTjy", TUaIpiGdQfV);
        }

        internal static string BPYItv1I5VD()
        {
            return OaDkG8yD0od.GetString("BPYItv1I5VD", TUaIpiGdQfV);
        }

        internal static string dnYItE7vZmv()
        {
            return OaDkG8yD0od.GetString("dnYItE7vZmv", TUaIpiGdQfV);
        }

        internal static string HeiItXsVcyn()
        {
            return OaDkG8yD0od.GetString("HeiItXsVcyn", TUaIpiGdQfV);
        }

        /// <summary>
        /// Asks for the key x2MIt1pRnOU with the same second argument as the rest. The literal is
        /// the only link between method and entry, so keep the two spelled identically when
        /// editing.
        /// </summary>
        internal static string x2MIt1pRnOU()
        {
            return OaDkG8yD0od.GetString("x2MIt1pRnOU", TUaIpiGdQfV);
        }
    }
}
