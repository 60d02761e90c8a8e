/*
 * Writes an integer into one property of an AccountHcReportIndex, chosen by a string key, and
 * passes sequences of AccountHcReport through unchanged. izt compares the key against property
 * names that nameof fixes at compile time, and stores the given integer in the one property whose
 * name matches. Any other key leaves the index as it was. izu returns the same sequence it
 * receives, so callers that route report data through it get back exactly their input. Neither
 * method keeps state on abw in this code: every change lands in the index object the caller
 * supplies.
 */
using static QuaveNor.Extensions;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.IO.Compression;

namespace QuaveNor.Lanmenia
{
    public partial class Download
    {
        [Serializable]
        private sealed partial class abw
        {
            /// <summary>
            /// NoInlining stops the JIT from folding this method into its callers. It therefore
            /// always runs as a separate call and keeps its own frame in stack traces.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void izt(string key, int i, AccountHcReportIndex index)
            {
                // Switching on a string uses ordinal, case-sensitive equality. A key that differs
                // only in letter case, or carries extra whitespace, matches no label and drops to
                // default. A null key also matches no label and does not throw. Because nameof is
                // resolved at compile time and never reads index, a null index fails with a
                // NullReferenceException only when a label matches and its assignment runs.
                switch (key)
                {
                    // Each label is the bare property name that nameof yields, and its body writes
                    // i into that same property and nothing else. Example: izt("oVV5M89BB9W", 7,
                    // index) skips this label, matches the next one, sets index.oVV5M89BB9W to 7
                    // and leaves every other property untouched. Renaming a property changes its
                    // label too, so callers must send the new name or their key falls through to
                    // default.
                    case nameof(index.yrp5MMttFWn):
                        // The value is stored as given, with no range check, so zero or negative
                        // numbers are kept. Calling again with the same key overwrites the earlier
                        // value, and the last write wins.
                        index.yrp5MMttFWn = i;
                        break;
                    case nameof(index.oVV5M89BB9W):
                        index.oVV5M89BB9W = i;
                        break;
                    case nameof(index.oxh5Mqtg0pv):
                        index.oxh5Mqtg0pv = i;
                        break;
                    case nameof(index.xep5MgCDac6):
                        index.xep5MgCDac6 = i;
                        break;
                    case nameof(index.TZe5MuHA6NN):
                        index.TZe5MuHA6NN = i;
                        break;
                    case nameof(index.U8E5M7hoW8m):
                        index.U8E5M7hoW8m = i;
                        break;
                    case nameof(index.d9j5MCvk9Gd):
                        index.d9j5MCvk9Gd = i;
                        break;
                    case nameof(index.lMX5M3j8X5m):
                        index.lMX5M3j8X5m = i;
                        break;
                    case nameof(index.Xd95MSMD1Zl):
                        index.Xd95MSMD1Zl = i;
                        break;
                    case nameof(index.gMt5M6kV2Om):
                        index.gMt5M6kV2Om = i;
                        break;
                    case nameof(index.mgv5MIf5UuV):
                        index.mgv5MIf5UuV = i;
                        break;
                    case nameof(index.tLE5MxUU8hW):
                        index.tLE5MxUU8hW = i;
                        break;
                    case nameof(index.Q1b5Mmohnla):
                        index.Q1b5Mmohnla = i;
                        break;
                    case nameof(index.iNj5MrByC4i):
                        index.iNj5MrByC4i = i;
                        break;
                    case nameof(index.r2K5MjY3O0I):
                        index.r2K5MjY3O0I = i;
                        break;
                    case nameof(index.H2h5MOYxBK2):
                        index.H2h5MOYxBK2 = i;
                        break;
                    case nameof(index.wQU5Md4j1Eb):
                        index.wQU5Md4j1Eb = i;
                        break;
                    case nameof(index.dS85MlWubFM):
                        index.dS85MlWubFM = i;
                        break;
                    case nameof(index.QD75MLHiXa7):
                        index.QD75MLHiXa7 = i;
                        break;
                    case nameof(index.dY15MyEaN2l):
                        index.dY15MyEaN2l = i;
                        break;
                    case nameof(index.BtI5M2CIFTZ):
                        index.BtI5M2CIFTZ = i;
                        break;
                    case nameof(index.kmh5Mv4ovKf):
                        index.kmh5Mv4ovKf = i;
                        break;
                    case nameof(index.vbn5MtMbHW0):
                        index.vbn5MtMbHW0 = i;
                        break;
                    case nameof(index.emj5MidaiYK):
                        index.emj5MidaiYK = i;
                        break;
                    case nameof(index.wtS5MRYwElU):
                        index.wtS5MRYwElU = i;
                        break;
                    case nameof(index.uaN5MQLshuv):
                        index.uaN5MQLshuv = i;
                        break;
                    case nameof(index.ovf5MJbfDJ0):
                        index.ovf5MJbfDJ0 = i;
                        break;
                    case nameof(index.lvL5MKyaS8r):
                        index.lvL5MKyaS8r = i;
                        break;
                    case nameof(index.dcF5MVyGGkY):
                        index.dcF5MVyGGkY = i;
                        break;
                    case nameof(index.sIq5MkiN7h2):
                        index.sIq5MkiN7h2 = i;
                        break;
                    case nameof(index.S8k5M4bOsY3):
                        index.S8k5M4bOsY3 = i;
                        break;
                    case nameof(index.IHd5MXKDuDP):
                        index.IHd5MXKDuDP = i;
                        break;
                    case nameof(index.WNJ5MsKRWBf):
                        index.WNJ5MsKRWBf = i;
                        break;
                    case nameof(index.juq5MU15qXM):
                        index.juq5MU15qXM = i;
                        break;
                    case nameof(index.a575MwLm9l1):
                        index.a575MwLm9l1 = i;
                        break;
                    case nameof(index.hyq5MPU0bW5):
                        index.hyq5MPU0bW5 = i;
                        break;
                    case nameof(index.eDf5MZaumgZ):
                        index.eDf5MZaumgZ = i;
                        break;
                    case nameof(index.snF5MTuQ5ZZ):
                        index.snF5MTuQ5ZZ = i;
                        break;
                    case nameof(index.RA25MpfO7nC):
                        index.RA25MpfO7nC = i;
                        break;
                    case nameof(index.OSq5MoTPE2L):
                        index.OSq5MoTPE2L = i;
                        break;
                    case nameof(index.eZu5MWRJI1T):
                        index.eZu5MWRJI1T = i;
                        break;
                    case nameof(index.aFy5Me4cpnU):
                        index.aFy5Me4cpnU = i;
                        break;
                    case nameof(index.YQt5MaEl5xu):
                        index.YQt5MaEl5xu = i;
                        break;
                    case nameof(index.Hv15MhjBtqB):
                        index.Hv15MhjBtqB = i;
                        break;
                    case nameof(index.d375MEQrBuh):
                        index.d375MEQrBuh = i;
                        break;
                    case nameof(index.Q4d5MzwF5cF):
                        index.Q4d5MzwF5cF = i;
                        break;
                    case nameof(index.Dqg580NIJOH):
                        index.Dqg580NIJOH = i;
                        break;
                    case nameof(index.SIu581RORfJ):
                        index.SIu581RORfJ = i;
                        break;
                    case nameof(index.SFV58HeCE3M):
                        index.SFV58HeCE3M = i;
                        break;
                    case nameof(index.a3b58fa4Tck):
                        index.a3b58fa4Tck = i;
                        break;
                    case nameof(index.yhc58FAAYrS):
                        index.yhc58FAAYrS = i;
                        break;
                    case nameof(index.U9Z58nGQxXh):
                        index.U9Z58nGQxXh = i;
                        break;
                    case nameof(index.qLX589mhvsv):
                        index.qLX589mhvsv = i;
                        break;
                    case nameof(index.L7J58Y5Idbw):
                        index.L7J58Y5Idbw = i;
                        break;
                    case nameof(index.CiG58bUF2wF):
                        index.CiG58bUF2wF = i;
                        break;
                    case nameof(index.T1x58NEEjfN):
                        index.T1x58NEEjfN = i;
                        break;
                    case nameof(index.Mqu585XKpXo):
                        index.Mqu585XKpXo = i;
                        break;
                    case nameof(index.OX658cy1GqQ):
                        index.OX658cy1GqQ = i;
                        break;
                    case nameof(index.F2358GQP3O0):
                        index.F2358GQP3O0 = i;
                        break;
                    case nameof(index.r6q58Bo1XVj):
                        index.r6q58Bo1XVj = i;
                        break;
                    case nameof(index.Y6758AMNv1L):
                        index.Y6758AMNv1L = i;
                        break;
                    case nameof(index.coV58Dhn9rf):
                        index.coV58Dhn9rf = i;
                        break;
                    case nameof(index.wTP58MT9SkB):
                        index.wTP58MT9SkB = i;
                        break;
                    case nameof(index.hlc588aGChQ):
                        index.hlc588aGChQ = i;
                        break;
                    case nameof(index.WHc58qGVYX8):
                        index.WHc58qGVYX8 = i;
                        break;
                    case nameof(index.Jrg58gG2FIe):
                        index.Jrg58gG2FIe = i;
                        break;
                    case nameof(index.tjq58udmPxq):
                        index.tjq58udmPxq = i;
                        break;
                    case nameof(index.JIj5879KYgb):
                        index.JIj5879KYgb = i;
                        break;
                    case nameof(index.cwx58Cq5tJe):
                        index.cwx58Cq5tJe = i;
                        break;
                    case nameof(index.cuA583ZD3CW):
                        index.cuA583ZD3CW = i;
                        break;
                    case nameof(index.uAI58SgtiyE):
                        index.uAI58SgtiyE = i;
                        break;
                    case nameof(index.hRE586Mk7ba):
                        index.hRE586Mk7ba = i;
                        break;
                    case nameof(index.hEi58IuUx1h):
                        index.hEi58IuUx1h = i;
                        break;
                    case nameof(index.P8m58xwVwfp):
                        index.P8m58xwVwfp = i;
                        break;
                    case nameof(index.CXe58mR0ePk):
                        index.CXe58mR0ePk = i;
                        break;
                    case nameof(index.PP858rLQbk1):
                        index.PP858rLQbk1 = i;
                        break;
                    // An unknown key is ignored without an exception or any other signal. The
                    // index keeps whatever values it already held, so a misspelled key leaves its
                    // intended property at its previous value.
                    default:
                        break;
                }
            }

            /// <summary>
            /// Hands back its argument as the result, with no filtering, copying or reordering.
            /// Callers can treat the returned sequence as the same object they passed in.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IEnumerable<AccountHcReport> izu(IEnumerable<AccountHcReport> datas)
            {
                // The sequence is not enumerated here, so a lazy query passed in stays deferred
                // until the caller iterates it. A null argument comes back as null rather than
                // throwing.
                return datas;
            }
        }
    }
}
