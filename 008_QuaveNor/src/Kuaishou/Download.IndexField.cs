/*
 * Records an integer against one named slot of an IdeaKsReportIndex. A caller passes a text key
 * and a number. The nested ym helper compares the key with a fixed sequence of strings produced by
 * Xr9N663SsakeEXj8hwu.jQN5T3xqjFP and writes the number into the field paired with the first
 * string that matches. Nothing is returned and ym keeps no state of its own; the only effect is on
 * the index object passed in. Null keys, and keys that match none of the strings, leave the index
 * untouched.
 */
using System;
using System.Runtime.CompilerServices;
using j2t7m43cTDWuqdpUTSZ;
using mPenuPjFwZKxRviXTfg;
using QuaveNor.Model;

namespace QuaveNor.Kuaishou
{
    public partial class Download : BasicApiKuaishou, wkGNQFjYAoQUmYX6cok
    {
        [Serializable]
        private sealed partial class ym
        {
            /// <summary>
            /// The key is compared with string equality, which is ordinal and case-sensitive. A key
            /// that differs only in letter case, or that carries extra spaces, therefore matches
            /// nothing. The value i is stored exactly as given, with no range check, so zero and
            /// negative numbers are written like any other value. Because the method only writes,
            /// calling it twice with the same key overwrites the earlier number for that field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetIndexField(string key, int i, IdeaKsReportIndex index)
            {
                // A null key returns at once, before any lookup string is fetched, so every field
                // of index keeps its previous value.
                if (key == null)
                {
                    return;
                }
                // The tests run top to bottom and stop at the first match. Each lookup call is
                // made only until a match is found, and at most one field is set per call. For
                // example, if key equals the string returned for 312520, the first test fails and
                // the second matches. xooNa9tBpoh then receives i, and no later lookup runs. If
                // two lookups returned the same string, only the earlier field could ever be set.
                // A key that matches no test falls past the last branch without an error or any
                // change.
                if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(317908))
                    index.B4358jqoGCV = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(312520))
                    index.xooNa9tBpoh = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319962))
                    index.Ih1NaY9qtOM = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319922))
                    index.z4QNan88pff = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135430))
                    index.UZtNab24eYD = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(317930))
                    index.CNf58ObdyZf = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(312586))
                    index.bEK58dGXk9I = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(317946))
                    index.q3b58lQ8wq1 = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(317972))
                    index.F0958LnYfCo = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(317988))
                    index.sXA58yICCIU = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318004))
                    index.Xtn58iehEbf = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318044))
                    index.kRq58RPYdeK = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(313808))
                    index.zd358JjDg66 = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(313358))
                    index.Wgc58KtQF7V = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(312796))
                    index.EEP58VYVc5Z = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(312598))
                    index.rFx58kIROgI = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318080))
                    index.zDY584SL5Sm = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318110))
                    index.Wwm58X12e3a = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318126))
                    index.jq958sa0pVV = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318140))
                    index.vDm58UTxYkI = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318160))
                    index.MnN58wQYrPt = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318176))
                    index.j6P58PWDABA = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318212))
                    index.pJE58ZvZvLj = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318252))
                    index.qx558TBW8LI = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318276))
                    index.UhB58pbo8nb = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318318))
                    index.uDb58oEuS7v = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318392))
                    index.QIM58WmTDHB = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318442))
                    index.HgV58eqABJI = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318464))
                    index.dgo58aEUplu = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318518))
                    index.Gx758hLkMUk = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318548))
                    index.WKS58EkTgbS = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318580))
                    index.dmn58zqb3YO = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318620))
                    index.z7c5q0SiPiJ = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318668))
                    index.g5L5q1aXZNY = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318704))
                    index.CLb5qHPupEs = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318772))
                    index.jAT5qfYhwCb = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318814))
                    index.G6D5qFLXqfK = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318838))
                    index.aV55qnGy3xU = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318896))
                    index.BCr5q9Q5Mbf = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(318962))
                    index.Xh85qY91YtN = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319000))
                    index.Oar5qbbPkSy = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319036))
                    index.Dm75qN9qrqA = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319074))
                    index.Tqq5qmZeol3 = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319106))
                    index.HQj5qOLu6Le = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319146))
                    index.A195qLBoKRq = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319186))
                    index.Pwk5qvqC7ub = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319254))
                    index.DmH5qRgmuwR = i;
                else if (key == Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(319320))
                    index.obF5qjSWlCm = i;
            }
        }
    }
}
