/*
 * Stores the integer i into one field of a report-index object, chosen by a text key:
 * SetKeywordReportIndex fills a KeywordReportIndex and SetSearchwordReportIndex fills a
 * SearchwordReportIndex. Each method compares the key against a fixed chain of Base64-encoded
 * UTF-8 literals, decoding each literal at the moment it is compared. It writes i into the field
 * tied to the first literal that equals the key. Ten of the literals occur in both methods, so the
 * same key sets a different field depending on which method receives it. The methods keep no state
 * of their own; their only effect is on the index object passed in, and a key that matches nothing
 * leaves that object unchanged.
 */
using System;
using System.Text;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    public partial class Download : BasicApiBaidu
    {
        /// <summary>
        /// Writes i into at most one KeywordReportIndex field; the chain has 60 branches but only
        /// 59 distinct fields. Fields whose key never arrives keep whatever value the caller's
        /// object already held. Calling again with the same key overwrites the earlier i, so the
        /// last call for a key wins. NoInlining keeps this method as its own call frame instead of
        /// letting the JIT merge it into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetKeywordReportIndex(string key, int i, KeywordReportIndex index)
        {
            // A null key returns without touching index, and an empty or unknown key falls through
            // every branch and also changes nothing. index itself is not checked, so a matching
            // key with a null index throws NullReferenceException on the assignment.
            if (key != null)
            {
                // Each test decodes its literal with Convert.FromBase64String and then
                // Encoding.UTF8.GetString, and compares with string ==, which is ordinal and
                // case-sensitive. Any difference in letter case, surrounding whitespace or Unicode
                // normalization in key therefore causes a miss. Literals are decoded in order
                // until one matches, so a key matched near the end of the chain costs up to 60
                // decodes.
                if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("s5Gauv+O/gOsiZa+DbS84Q==")))
                {
                    // The literal tested here is also the first one tested in
                    // SetSearchwordReportIndex, where it sets MCrNp3iladk instead.
                    index.LOENhldAANo = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("RLQUnaZ7uRWu35fND5Utew==")))
                {
                    // Shares its literal with the second branch of SetSearchwordReportIndex, which
                    // sets G8RNpGNeh7D.
                    index.rKJNhrS45k1 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("HIs/s4DJudYuEJ0mWMn05w==")))
                {
                    // Shares its literal with the SetSearchwordReportIndex branch that sets
                    // T4WNpAULYZZ.
                    index.wM6NhjIFYyX = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("RL1XwFziB/tRn/or4fAlCQ==")))
                {
                    // Shares its literal with the SetSearchwordReportIndex branch that sets
                    // hcpNpuNdVCi.
                    index.p9INhOOTRyb = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("GpCAaYOniILzqU3ikO9j3Q==")))
                {
                    // Shares its literal with the SetSearchwordReportIndex branch that sets
                    // jTCNp7G9n3L.
                    index.c1MNhdTBUne = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("ezPJihGNQa+GoORqyaLqbg==")))
                {
                    // Shares its literal with the SetSearchwordReportIndex branch that sets
                    // xmlNpSVvXNd.
                    index.J2GNhyyp0G4 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("T7LbSnHlx/LNtvPJ1HeFfA==")))
                {
                    // Shares its literal with the SetSearchwordReportIndex branch that sets
                    // Q6mNp6kv2gY.
                    index.vQxNh2P7F4Y = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("hfKXyLpIWKQIDRB54Tln8g==")))
                {
                    // Shares its literal with the SetSearchwordReportIndex branch that sets
                    // XXPNpIK44To.
                    index.JN8NhvoOLQg = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("A4bQP59smRaWOqTzKlo7xA==")))
                {
                    // This branch and the next test two different literals but both write
                    // CuyNhtQnPJd, so either key sets the same field. For example, calling with
                    // the first key and 3, then with the second key and 7, leaves CuyNhtQnPJd at
                    // 7. Both literals likewise map to a single field, UTGNpxTUXm4, in
                    // SetSearchwordReportIndex.
                    index.CuyNhtQnPJd = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("ZuT1ekdeobYsJT+9SH5CoA==")))
                {
                    index.CuyNhtQnPJd = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("OUb1NdEzfiL9qquhYjqOjA==")))
                {
                    // From this branch to the end of the method, the literals do not appear in
                    // SetSearchwordReportIndex, so passing these keys to that method changes
                    // nothing.
                    index.SeYNhignupc = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("jP/8dzCrqbShH9WasoIHTQ==")))
                {
                    index.MjMNhR8nXX1 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("/FzcgUNivVYidaoSzfdRfA==")))
                {
                    index.MVRNhQrB0iL = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("rkFyKoIpOPTvgdDo9nvhGw==")))
                {
                    index.MRBNhJNFnKA = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("4sUrFRbSjJY3oIAPBlxh/w==")))
                {
                    index.OlRNhKffQIP = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("hgufWO50PoRJbamF5iOQLg==")))
                {
                    index.fTgNhVvK9bh = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("gpaoCh/m7HYfiZR8zjuNBQ==")))
                {
                    index.gGLNhkMr8Va = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("vRgGwJY49bQUF7pBnaq3TQ==")))
                {
                    index.x7RNh40cjDK = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("7ZrIq1JVnussafsfN6L4lA==")))
                {
                    index.BjFNhXcU467 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("nERp6cjM0iGPxKUkhDwjnQ==")))
                {
                    index.ohANhsQLIXW = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("pCYZchg4IMvTHxXbLZLoRw==")))
                {
                    index.rHWNhUWiJcA = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("xVhwvOKetowytfCXLq7fHw==")))
                {
                    index.UWDNhwT1fPF = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("7XUSipInFH/yMvOpRNKjAw==")))
                {
                    index.HPcNhPVuhyt = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("lrqOJ9p4HgSTsSVLxydolA==")))
                {
                    index.JM7NhZgDwW6 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("HWjWxXR692OlOjK4QkUqDw==")))
                {
                    index.uAeNhTeTtbr = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("EktoCNEyRldXa4XyMlgG+w==")))
                {
                    index.NhDNhpoLWc6 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("NOYUwyRy6/tICPnlsK9t2w==")))
                {
                    index.tCLNho8Xv8c = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("psCyWBLlVdQ/PqHubkivvA==")))
                {
                    index.MJjNhWNymaE = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("MA1pOzgZUEVsM/JpXLUBug==")))
                {
                    index.KAaNhe4DbAD = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("8L3huiKOxVoEabqSUQHBNQ==")))
                {
                    index.As5NhaEcAUB = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("UqPIM87rxlcrkznpJA1hzQ==")))
                {
                    index.P98NhhitdAZ = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("Jvb2NqbAvm7N72Q+ehOx6g==")))
                {
                    index.uIBNhEUeDtG = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("HScoS5mWoo+8VW8woyaslg==")))
                {
                    index.BeQNhz6PQHn = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("isIS9tBzQSkdHviSd3l3hQ==")))
                {
                    index.scBNE0X9cl8 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("mtyF2N/Yctr2IlmBFIkBFA==")))
                {
                    index.gIANE1RejyT = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("I03y5YLV0egDiHtKh7om5Q==")))
                {
                    index.rFBNEHQ5aP3 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("L/3n5d9RtYZAdJ0tyaPOPQ==")))
                {
                    index.CuLNEfGqmrY = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("YRdkYaV5ALEGKURcYeRuyw==")))
                {
                    index.lKGNEFbVxo8 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("zuWw41whNjOGF8wpIKbL4g==")))
                {
                    index.uRwNEn84TUN = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("b98JDRfrJ88ZvxsnBcKG0Q==")))
                {
                    index.dU0NE925xgP = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("tIS7ogTs93OOUfJcl0L+sQ==")))
                {
                    index.oBwNEYRt65Q = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("7f/rBqbJ/9GIh+S2Ses6dg==")))
                {
                    index.o8ANEbQulvO = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("APpYBl/SFpQqnfeY+eeChg==")))
                {
                    index.ACLNENkqyKc = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("m6su30Og+sN87LO0uIqBnQ==")))
                {
                    index.KaSNE5BDmG8 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("a0V4FCJ7x9995cxH0PO9yw==")))
                {
                    index.cMRNEceVIN6 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("yn3mv9inhDCiedV5peJLEw==")))
                {
                    index.Li3NEGmBtDT = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("4iOOOmltkQyu3R/6HS3LJg==")))
                {
                    index.SVRNEB5TTQ3 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("Y22eTfLqWrodiwDQNV6F5Q==")))
                {
                    index.WXmNEAq986b = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("PGdVZXr7pUCS5C+AqspotQ==")))
                {
                    index.eX2NEDjcQ8s = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("Vqo06hKR4u7wfM0E6xwj+A==")))
                {
                    index.lk7NEMEiLQ7 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("YE2VmdAUzOMEMplSFZkrqw==")))
                {
                    index.I97NE8gRpGI = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("j8g40kbX4Y+Ew31WwjSlug==")))
                {
                    index.RDZNEqgJyLx = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("NxlJemg+PXE56z3Uw++msA==")))
                {
                    index.UMVNEgtiTMo = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("jr5VzsYfLZlTK7TF089ZlA==")))
                {
                    index.J5fNEu77Soi = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("Uk0VU4sWPo7ObjqKZiMbLA==")))
                {
                    index.vXfNE7b9LuL = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("sc6diHfxqV8s8XLBlTrKIA==")))
                {
                    index.QRdNECAasCU = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("xa/YDmmuCeU5R4QpmpUVzA==")))
                {
                    index.mxoNE3u1cAe = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("5SdXou8koJBK1komttEvtA==")))
                {
                    index.dMANESDgeak = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("BhC/wL7fk4KP8jV847Nfvw==")))
                {
                    index.LfiNE6BhfCO = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("tfQwqmqBZfCWXnvmVZomKg==")))
                {
                    // This is the last branch. A key that gets past it is ignored with no
                    // exception or return value, so a caller cannot learn from this method whether
                    // the key was recognised.
                    index.zZaNEI6lpsi = i;
                }
            }
        }

        /// <summary>
        /// Works like SetKeywordReportIndex but over a shorter chain of 18 branches writing 17
        /// distinct SearchwordReportIndex fields. Null, unknown and repeated keys behave the same
        /// way, with the last matching call for a field deciding its value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetSearchwordReportIndex(string key, int i, SearchwordReportIndex index)
        {
            // Same guard as the keyword method: a null key leaves index untouched, while a null
            // index with a matching key throws on the assignment.
            if (key != null)
            {
                // The literals are all distinct, so at most one branch can match. Their order only
                // changes how many decodes a lookup performs, not which field is written.
                if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("s5Gauv+O/gOsiZa+DbS84Q==")))
                {
                    index.MCrNp3iladk = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("RLQUnaZ7uRWu35fND5Utew==")))
                {
                    index.G8RNpGNeh7D = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("9CbGkKIKM+fCTOg6nDHkag==")))
                {
                    // This literal and the one at the Ci7NpDuWbsA branch appear only in this
                    // method, so those keys have no effect when passed to SetKeywordReportIndex.
                    index.S7YNpBfbjm0 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("HIs/s4DJudYuEJ0mWMn05w==")))
                {
                    index.T4WNpAULYZZ = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("X/iq13Rq8F6v+F6nznoYlQ==")))
                {
                    index.Ci7NpDuWbsA = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("RL1XwFziB/tRn/or4fAlCQ==")))
                {
                    index.hcpNpuNdVCi = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("GpCAaYOniILzqU3ikO9j3Q==")))
                {
                    index.jTCNp7G9n3L = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("ezPJihGNQa+GoORqyaLqbg==")))
                {
                    index.xmlNpSVvXNd = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("T7LbSnHlx/LNtvPJ1HeFfA==")))
                {
                    index.Q6mNp6kv2gY = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("hfKXyLpIWKQIDRB54Tln8g==")))
                {
                    index.XXPNpIK44To = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("A4bQP59smRaWOqTzKlo7xA==")))
                {
                    // This branch and the next both write UTGNpxTUXm4, mirroring the pair that
                    // writes CuyNhtQnPJd in SetKeywordReportIndex.
                    index.UTGNpxTUXm4 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("ZuT1ekdeobYsJT+9SH5CoA==")))
                {
                    index.UTGNpxTUXm4 = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("CDmHUpwGgrYBWoOjLns30g==")))
                {
                    // The final six literals, from here to the jUPNpmMFYCd branch, are likewise
                    // tested only in this method.
                    index.b61NpMlWgOs = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("vuf7oh/q5Hx4o47KQS7c2w==")))
                {
                    index.yh9Np8crYJI = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("5GX6fCaJQPrvyc9fqnk3fA==")))
                {
                    index.eeLNpqfjV5i = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("7+4tHVscKWhW5DgRUKrZ0A==")))
                {
                    index.hVSNpgnha3e = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("H5DzMJo03AEdQCZ6FU2vkg==")))
                {
                    index.vVUNpCldcRX = i;
                }
                else if (key == Encoding.UTF8.GetString(System.Convert.FromBase64String("ca+nxfyzaPZSbxpTRhpXgA==")))
                {
                    // This is the last branch. A key matching none of the 18 literals falls out of
                    // the chain, and index keeps its prior values.
                    index.jUPNpmMFYCd = i;
                }
            }
        }
    }
}
