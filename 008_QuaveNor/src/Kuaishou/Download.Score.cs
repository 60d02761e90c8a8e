/*
 * Copies one integer score into a report index object by key: SetScore takes a key such as
 * "score_7", picks the matching property of PlanKsReportIndex and assigns the value to it. Keys
 * "score_1" through "score_46" each map to a distinct property, and every other key, including
 * null, leaves the object untouched. Each call writes at most one property, so a caller filling a
 * whole report calls it once per key, and a later call with the same key overwrites the earlier
 * value. ScoreHandlers is private and sealed inside Download, so it is reachable only from within
 * Download.
 */
using System.Security.Cryptography;
using QuaveNor.Model;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Kuaishou
{
    public partial class Download : BasicApiKuaishou, mPenuPjFwZKxRviXTfg.wkGNQFjYAoQUmYX6cok
    {
        private sealed partial class ScoreHandlers
        {
            /// <summary>
            /// The attribute keeps the JIT from inlining this method into its callers, so it always
            /// runs in its own call frame. The integer is stored exactly as given with no range
            /// check, so zero or negative values are written like any other.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void SetScore(string key, int i, global::QuaveNor.Model.PlanKsReportIndex index)
            {
                // A null key skips the switch entirely, so index is neither changed nor
                // dereferenced in that case.
                if (key != null)
                {
                    // The string switch compares keys ordinally and case-sensitively: "score_7"
                    // matches, while "Score_7", "score_07" or "score_7 " with a trailing space do
                    // not.
                    switch (key)
                    {
                        // Any key outside "score_1" to "score_46", such as "score_0" or
                        // "score_47", returns without writing. Because this happens before index
                        // is used, an unknown key with a null index raises nothing, whereas a
                        // known key with a null index throws NullReferenceException at the
                        // assignment.
                        default:
                            return;
                        // Each case writes only its own property; for example SetScore("score_19",
                        // 80, index) sets B4358jqoGCV to 80 and leaves the other 45 mapped
                        // properties as they were.
                        case "score_19":
                            index.B4358jqoGCV = i;
                            break;
                        case "score_35":
                            index.iOh51kkdHFI = i;
                            break;
                        case "score_16":
                            index.mM0514VlIuY = i;
                            break;
                        case "score_15":
                            index.CNf58ObdyZf = i;
                            break;
                        case "score_18":
                            index.bEK58dGXk9I = i;
                            break;
                        case "score_21":
                            index.q3b58lQ8wq1 = i;
                            break;
                        case "score_2":
                            index.F0958LnYfCo = i;
                            break;
                        case "score_20":
                            index.kRq58RPYdeK = i;
                            break;
                        case "score_28":
                            index.Xtn58iehEbf = i;
                            break;
                        case "score_6":
                            index.sXA58yICCIU = i;
                            break;
                        case "score_7":
                            index.rFx58kIROgI = i;
                            break;
                        case "score_8":
                            index.zDY584SL5Sm = i;
                            break;
                        case "score_9":
                            index.Wwm58X12e3a = i;
                            break;
                        case "score_22":
                            index.zd358JjDg66 = i;
                            break;
                        case "score_23":
                            index.EEP58VYVc5Z = i;
                            break;
                        case "score_24":
                            index.j6P58PWDABA = i;
                            break;
                        case "score_26":
                            index.pJE58ZvZvLj = i;
                            break;
                        case "score_10":
                            index.UhB58pbo8nb = i;
                            break;
                        case "score_29":
                            index.uDb58oEuS7v = i;
                            break;
                        case "score_27":
                            index.QIM58WmTDHB = i;
                            break;
                        case "score_38":
                            index.HgV58eqABJI = i;
                            break;
                        case "score_34":
                            index.dgo58aEUplu = i;
                            break;
                        case "score_30":
                            index.WKS58EkTgbS = i;
                            break;
                        case "score_25":
                            index.dmn58zqb3YO = i;
                            break;
                        case "score_32":
                            index.jq958sa0pVV = i;
                            break;
                        // The numeric suffix is matched as text, not parsed, so "score_1" has its
                        // own case and shares nothing with "score_10" through "score_19" despite
                        // the common prefix.
                        case "score_1":
                            index.CLb5qHPupEs = i;
                            break;
                        case "score_31":
                            index.jAT5qfYhwCb = i;
                            break;
                        case "score_39":
                            index.vDm58UTxYkI = i;
                            break;
                        case "score_5":
                            index.Wgc58KtQF7V = i;
                            break;
                        case "score_37":
                            index.G6D5qFLXqfK = i;
                            break;
                        case "score_40":
                            index.obF5qjSWlCm = i;
                            break;
                        case "score_42":
                            index.DmH5qRgmuwR = i;
                            break;
                        case "score_33":
                            index.Xh85qY91YtN = i;
                            break;
                        case "score_17":
                            index.aV55qnGy3xU = i;
                            break;
                        case "score_13":
                            index.Oar5qbbPkSy = i;
                            break;
                        case "score_14":
                            index.Dm75qN9qrqA = i;
                            break;
                        case "score_36":
                            index.MnN58wQYrPt = i;
                            break;
                        case "score_41":
                            index.HQj5qOLu6Le = i;
                            break;
                        case "score_4":
                            index.A195qLBoKRq = i;
                            break;
                        case "score_3":
                            index.BCr5q9Q5Mbf = i;
                            break;
                        case "score_11":
                            index.qx558TBW8LI = i;
                            break;
                        case "score_12":
                            index.Gx758hLkMUk = i;
                            break;
                        case "score_43":
                            index.Tqq5qmZeol3 = i;
                            break;
                        case "score_44":
                            index.z7c5q0SiPiJ = i;
                            break;
                        case "score_45":
                            index.Pwk5qvqC7ub = i;
                            break;
                        // This case handles "score_46", the highest mapped suffix; after any
                        // case's break the method leaves the switch and returns.
                        case "score_46":
                            index.g5L5q1aXZNY = i;
                            break;
                    }
                }
            }
        }
    }
}
