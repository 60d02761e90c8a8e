#pragma warning disable 1591

namespace iU7ldI9GyBcIsXwliB {
    
    
    internal partial class VicEbeuI0v8vAqdFD4 {
        
        /// <summary>
        /// First accessor, at key 95424, the base of the sequence. The k-th method in this class
        /// uses key 95424 + 16 × (k − 1), so this one is k = 1.
        /// </summary>
        internal static string cOukNywlQ3J() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95424), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 95440, which is 95424 + 16. Every accessor shares OaDkG8yD0od and TUaIpiGdQfV, so a
        /// change to either of those affects all 72 results at once.
        /// </summary>
        internal static string WZwkNz7qPiU() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95440), TUaIpiGdQfV);
        }
        
        internal static string zC9kxYAj10C() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95456), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Fourth accessor. Trace: 95424 + 16 × 3 = 95472. If a method is inserted between two
        /// existing ones, its key must keep this spacing or the pattern described here no longer
        /// holds.
        /// </summary>
        internal static string D4ykxk863dL() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95472), TUaIpiGdQfV);
        }
        
        internal static string GUAkxrZq9Nc() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95488), TUaIpiGdQfV);
        }
        
        internal static string LNxkx4cY1gH() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95504), TUaIpiGdQfV);
        }
        
        internal static string AJ7kxCORoOf() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95520), TUaIpiGdQfV);
        }
        
        internal static string pMvkx6MHFLk() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95536), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Ninth accessor, at key 95552, which is 95424 + 16 × 8.
        /// </summary>
        internal static string iDukx95aHvf() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95552), TUaIpiGdQfV);
        }
        
        internal static string sNgkxmFJArI() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95568), TUaIpiGdQfV);
        }
        
        internal static string pfmkxueF7R5() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95584), TUaIpiGdQfV);
        }
        
        internal static string WrPkxW6Q5SY() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95600), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 95616, the thirteenth in the sequence (95424 + 16 × 12).
        /// </summary>
        internal static string nxNkxnLdWN0() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95616), TUaIpiGdQfV);
        }
        
        internal static string U6dkx0d8qJp() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95632), TUaIpiGdQfV);
        }
        
        internal static string SYmkx8MWoRV() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95648), TUaIpiGdQfV);
        }
        
        internal static string ot2kxdHewWs() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95664), TUaIpiGdQfV);
        }
        
        internal static string eTKkxVKA5Sg() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95680), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 95696, the eighteenth (95424 + 16 × 17). As with the rest, the value comes only from
        /// the constant and the two shared members, with no parameters involved.
        /// </summary>
        internal static string lZMkxJUXPH7() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95696), TUaIpiGdQfV);
        }
        
        internal static string ySZkx7oiqZ3() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95712), TUaIpiGdQfV);
        }
        
        internal static string PjHkx5XO5f3() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95728), TUaIpiGdQfV);
        }
        
        internal static string oUKkxgmDejn() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95744), TUaIpiGdQfV);
        }
        
        internal static string AHrkxSU0hbO() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95760), TUaIpiGdQfV);
        }
        
        internal static string LrMkxHbbA0R() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95776), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 95792, the twenty-fourth (95424 + 16 × 23).
        /// </summary>
        internal static string WyJkxDfxpVL() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95792), TUaIpiGdQfV);
        }
        
        internal static string Y4DkxvpEEgW() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95808), TUaIpiGdQfV);
        }
        
        internal static string GyNkxE1f9GD() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95824), TUaIpiGdQfV);
        }
        
        internal static string jhRkxXl7aeg() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95840), TUaIpiGdQfV);
        }
        
        internal static string e4ukx13xOqK() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95856), TUaIpiGdQfV);
        }
        
        internal static string yoikxUFTcxu() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95872), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Thirtieth accessor. Trace: 95424 + 16 × 29 = 95424 + 464 = 95888.
        /// </summary>
        internal static string SYCkxRLaGAW() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95888), TUaIpiGdQfV);
        }
        
        internal static string AkVkxNZbs4m() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95904), TUaIpiGdQfV);
        }
        
        internal static string sDQkxy8UPnA() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95920), TUaIpiGdQfV);
        }
        
        internal static string WSekxzvTeYg() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95936), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 95952, the thirty-fourth. Method names change their fifth letter here, from x to y,
        /// but the key step stays 16.
        /// </summary>
        internal static string AySkyYe6P5F() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95952), TUaIpiGdQfV);
        }
        
        internal static string Wa6kykwcTCL() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95968), TUaIpiGdQfV);
        }
        
        internal static string WmHkyrhMlFB() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(95984), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 96000, the thirty-seventh (95424 + 16 × 36 = 95424 + 576).
        /// </summary>
        internal static string FcKky4u1ug9() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96000), TUaIpiGdQfV);
        }
        
        internal static string CqFkyCaxbb5() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96016), TUaIpiGdQfV);
        }
        
        internal static string HVwky66J97c() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96032), TUaIpiGdQfV);
        }
        
        internal static string vEkky9CLo9L() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96048), TUaIpiGdQfV);
        }
        
        internal static string TdQkymErZZ1() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96064), TUaIpiGdQfV);
        }
        
        internal static string VKLkyuIH8mW() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96080), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 96096, the forty-third (95424 + 16 × 42).
        /// </summary>
        internal static string uIskyW4mJT7() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96096), TUaIpiGdQfV);
        }
        
        internal static string W3ikyn2y6u3() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96112), TUaIpiGdQfV);
        }
        
        internal static string GZnky0E4yQa() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96128), TUaIpiGdQfV);
        }
        
        internal static string UMfky8GFDKX() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96144), TUaIpiGdQfV);
        }
        
        internal static string ET6kydFsvTD() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96160), TUaIpiGdQfV);
        }
        
        internal static string mmJkyVe46fS() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96176), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 96192, the forty-ninth (95424 + 16 × 48 = 95424 + 768).
        /// </summary>
        internal static string sP0kyJCCQuS() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96192), TUaIpiGdQfV);
        }
        
        internal static string DWDky77jFBo() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96208), TUaIpiGdQfV);
        }
        
        internal static string RbCky5pPWt3() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96224), TUaIpiGdQfV);
        }
        
        internal static string mtrkygv8Ioy() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96240), TUaIpiGdQfV);
        }
        
        internal static string sRVkySSvxtd() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96256), TUaIpiGdQfV);
        }
        
        internal static string mXPkyHulPXC() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96272), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 96288, the fifty-fifth (95424 + 16 × 54).
        /// </summary>
        internal static string R7DkyDOKHZr() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96288), TUaIpiGdQfV);
        }
        
        internal static string CiekyvlxUoF() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96304), TUaIpiGdQfV);
        }
        
        internal static string uA4kyEMxtFD() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96320), TUaIpiGdQfV);
        }
        
        internal static string ImKkyXDm6aV() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96336), TUaIpiGdQfV);
        }
        
        internal static string gOoky1hE8sI() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96352), TUaIpiGdQfV);
        }
        
        internal static string DFdkyUk2CQn() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96368), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 96384, the sixty-first (95424 + 16 × 60 = 95424 + 960).
        /// </summary>
        internal static string hH8kyRPCc0M() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96384), TUaIpiGdQfV);
        }
        
        internal static string CR7kyN47WnP() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96400), TUaIpiGdQfV);
        }
        
        internal static string yRQkyyFG1oP() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96416), TUaIpiGdQfV);
        }
        
        internal static string GdQkyzFKHDd() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96432), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 96448, the sixty-fifth (95424 + 16 × 64 = 95424 + 1024). Method names change their
        /// fifth letter again, from y to o, while the key step stays 16.
        /// </summary>
        internal static string PJLkoY3MNln() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96448), TUaIpiGdQfV);
        }
        
        internal static string aaEkokrMeoC() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96464), TUaIpiGdQfV);
        }
        
        internal static string KqHkorPgY5D() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96480), TUaIpiGdQfV);
        }
        
        internal static string tuHko4qvBIG() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96496), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Key 96512, the sixty-ninth (95424 + 16 × 68).
        /// </summary>
        internal static string DoTkoCy7EjB() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96512), TUaIpiGdQfV);
        }
        
        internal static string xW8ko6rEO1X() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96528), TUaIpiGdQfV);
        }
        
        internal static string Yvcko902RDb() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96544), TUaIpiGdQfV);
        }
        
        /// <summary>
        /// Last accessor, the seventy-second. Trace: 95424 + 16 × 71 = 95424 + 1136 = 96560. A
        /// method added after this one would continue the sequence at 96576.
        /// </summary>
        internal static string dJBkomgfhjt() {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(96560), TUaIpiGdQfV);
        }
    }
}
#pragma warning restore 1591
