/*
 * Sorts a batch of creatives into parameter rows and writes them with HuiChuan insert statements,
 * one table at a time. Each item goes one of three ways. CreativeType 1 builds a procedural row. A
 * Style below 10000 gets a common idea row plus an editor row when the style is recognized. A
 * Style of 10000 or more gets a senior row, and its builder also yields an idea-list row.
 * Procedural rows are written first and idea-list rows next; the senior, idea and editor rows are
 * written only if the idea-list insert reports affected rows.
 */
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3;
using System.Collections.Generic;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// Returns 0 when no idea-list rows were built and -1 when the idea-list insert reports no
        /// affected rows. Otherwise it returns the summed affected-row counts of the senior inserts
        /// and the idea insert; the editor-table and procedural counts are left out. Unrecognized
        /// styles raise rc during the loop, but rc is overwritten before any return, so that tally
        /// is never returned. NoInlining stops the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params IdeaInfo[] datas)
        {
            // Holds one common idea row for every item with a Style below 10000, including styles
            // the editor switch does not recognize.
            List<Parameters> ideas = new List<Parameters>();
            // Collects idea-list rows from both the common branch and the senior branch. Its
            // insert must succeed before any of the dependent tables are written.
            List<Parameters> ideaLists = new List<Parameters>();
            // Each senior list gathers rows for exactly one Style value of 10000 or more and feeds
            // exactly one HuiChuan insert after the loop.
            List<Parameters> seniorSemIdea = new List<Parameters>();
            // Each editor list holds the rows for one Style value below 10000. These lists are
            // filled alongside ideas, not instead of it.
            List<Parameters> appShow = new List<Parameters>();
            List<Parameters> smallPicEditor = new List<Parameters>();
            List<Parameters> verPicEditor = new List<Parameters>();
            List<Parameters> threePicEditor = new List<Parameters>();
            List<Parameters> horVideoEditor = new List<Parameters>();
            List<Parameters> verVideoEditor = new List<Parameters>();
            List<Parameters> topViewVerVideoEditor = new List<Parameters>();
            List<Parameters> seniorHunter = new List<Parameters>();
            List<Parameters> seniorTagAbstract = new List<Parameters>();
            List<Parameters> seniorSubchain = new List<Parameters>();
            List<Parameters> seniorAndroidDetail = new List<Parameters>();
            List<Parameters> seniorGoldenzone = new List<Parameters>();
            List<Parameters> seniorImgLink = new List<Parameters>();
            List<Parameters> seniorLabeltext = new List<Parameters>();
            List<Parameters> seniorPopularBooth = new List<Parameters>();
            List<Parameters> seniorPTMixed = new List<Parameters>();
            List<Parameters> senioNebulaBanner = new List<Parameters>();
            List<Parameters> seniorWindow = new List<Parameters>();
            List<Parameters> seniorIndustryASenior = new List<Parameters>();
            List<Parameters> seniorProductDetails = new List<Parameters>();
            List<Parameters> seniorPanorama = new List<Parameters>();
            List<Parameters> seniorGoodsHologram = new List<Parameters>();
            List<Parameters> seniorAtlas = new List<Parameters>();
            List<Parameters> seniorTitleAtlas = new List<Parameters>();
            List<Parameters> seniorNavigationSupreme = new List<Parameters>();
            List<Parameters> seniorSupreme = new List<Parameters>();
            List<Parameters> seniorCard = new List<Parameters>();
            List<Parameters> seniorArticleDetails = new List<Parameters>();
            List<Parameters> seniorHotspot = new List<Parameters>();
            List<Parameters> seniorServerBook = new List<Parameters>();
            List<Parameters> seniorCardSubChain = new List<Parameters>();
            List<Parameters> seniorIosDetail = new List<Parameters>();
            List<Parameters> seniorIosApp = new List<Parameters>();
            List<Parameters> seniorAndroid = new List<Parameters>();
            // Procedural rows are built from a reduced ProceduralIdeaInfo projection and are
            // written independently of the idea-list result.
            List<Parameters> procedital = new List<Parameters>();

            // During the loop, rc counts the items whose Style matched no case. The value is
            // replaced later, so it only serves as a scratch counter here.
            var rc = 0;
            foreach (var item in datas)
            {

                // Resetting ls for every item is needed because the senior default case never
                // assigns it. Without the reset, the null check further down could re-add the
                // previous item's idea-list row.
                ParameterArray ls = null;

                // CreativeType 1 takes precedence over Style: such items skip both switches and
                // produce no idea-list, idea or editor row.
                if (item.CreativeType == 1)
                {
                    // GetValueOrDefault turns a missing GroupId or PlanId into 0 rather than
                    // throwing.
                    var pre = new ProceduralIdeaInfo
                    {
                        ComponentTypes = item.Components,
                        ClickMonitorUrl = item.ClickMonitorUrl,
                        GroupId = item.GroupId.GetValueOrDefault(),
                        Industry = item.Industry,
                        Label = item.Label,
                        LogoId = item.LogoId,
                        PlanId = item.PlanId.GetValueOrDefault()
                    };
                    // The account id comes from auth, so every procedural row in the batch belongs
                    // to the calling account.
                    procedital.Add(GetProceduralIdeaParameters(pre, auth.AccountId));
                }
                else if (item.Style < 10000)
                {
                    // Each recognized Style maps to exactly one editor builder. An unknown value
                    // such as 8 falls to the default case and still gets its common idea row
                    // below.
                    switch (item.Style)
                    {
                        case 1:
                            appShow.Add(SaveIdeaBigPicParameter(item));
                            break;
                        case 2:
                            smallPicEditor.Add(SaveIdeaSmallPicParameter(item));
                            break;
                        case 4:
                            threePicEditor.Add(SaveIdeaThreePicParameter(item));
                            break;
                        case 16:
                            horVideoEditor.Add(BuildHorVideoEditorParameters(item));
                            break;
                        case 32:
                            verVideoEditor.Add(SaveIdeaVerVideoParameter(item));
                            break;
                        case 64:
                            verPicEditor.Add(SaveIdeaVerPicParameter(item));
                            break;
                        case 512:
                            topViewVerVideoEditor.Add(SaveIdeaTopViewVerVideoParameter(item));
                            break;
                        // The item is counted as unrecognized but not skipped; execution continues
                        // to the common save after the switch.
                        default:
                            rc++;
                            break;
                    }
                    // IdeaCommomSave fills ls with this creative's idea-list row, so ideas and ideaLists stay
                    // one-to-one in this branch.
                    ideas.Add(IdeaCommomSave(item, out ls));
                    // ls is added unconditionally here, unlike in the senior branch, which checks
                    // it for null first.
                    ideaLists.Add(ls);
                }
                else
                {
                    // Each senior builder returns its style-specific row and, through the out
                    // parameter, the matching idea-list row.
                    switch (item.Style)
                    {
                        case 10000:
                            // Style 10000 uses newCommomSave instead of a dedicated senior
                            // builder.
                            seniorSemIdea.Add(newCommomSave(item, out ls));
                            break;
                        case 10126:
                            seniorHunter.Add(BuildSeniorHunterParameters(item, out ls));
                            break;
                        case 10139:
                            seniorTagAbstract.Add(BuildTagAbstractParameters(item, out ls));
                            break;
                        case 10144:
                            seniorSubchain.Add(BuildSeniorSubChainParameters(item, out ls));
                            break;
                        case 10131:
                            // This builder and the one for 10011 also receive auth, unlike the
                            // other senior builders.
                            seniorAndroidDetail.Add(BuildSeniorAndroidDetailParameters(auth, item, out ls));
                            break;
                        case 10014:
                            seniorGoldenzone.Add(BuildSeniorGoldenParameters(item, out ls));
                            break;
                        case 10012:
                            seniorImgLink.Add(BuildSeniorImgLinkParameters(item, out ls));
                            break;
                        case 10138:
                            seniorLabeltext.Add(BuildSeniorTagTextParameters(item, out ls));
                            break;
                        case 10116:
                            seniorPopularBooth.Add(GetSeniorBoothParameters(item, out ls));
                            break;
                        case 10010:
                            seniorPTMixed.Add(GetSeniorPTMixedParameters(item, out ls));
                            break;
                        case 10117:
                            senioNebulaBanner.Add(GetSeniorBannerParameters(item, out ls));
                            break;
                        case 10129:
                            seniorWindow.Add(GetSeniorGoodsWindowParameters(item, out ls));
                            break;
                        case 10113:
                            seniorIndustryASenior.Add(GetSeniorIndustryParameters(item, out ls));
                            break;
                        case 10119:
                            seniorProductDetails.Add(GetSeniorDetailParameters(item, out ls));
                            break;
                        case 10134:
                            seniorPanorama.Add(GetSeniorPanoramaParameters(item, out ls));
                            break;
                        case 10135:
                            seniorGoodsHologram.Add(GetSeniorHolographyParameters(item, out ls));
                            break;
                        case 10146:
                            seniorAtlas.Add(GetSeniorAtlasParameters(item, out ls));
                            break;
                        case 10147:
                            seniorTitleAtlas.Add(GetSeniorHeaderAtlasParameters(item, out ls));
                            break;
                        case 10151:
                            seniorNavigationSupreme.Add(GetSeniorNavigationSupremacyIdea(item, out ls));
                            break;
                        case 10150:
                            seniorSupreme.Add(GetSeniorSupremeGoodsIdea(item, out ls));
                            break;
                        case 10136:
                            seniorCard.Add(GetSeniorCardIdea(item, out ls));
                            break;
                        case 10130:
                            seniorArticleDetails.Add(GetSeniorArticleDetailIdea(item, out ls));
                            break;
                        case 10137:
                            seniorHotspot.Add(GetSeniorHotspotGuideIdea(item, out ls));
                            break;
                        case 10118:
                            seniorServerBook.Add(GetSeniorBookingIdea(item, out ls));
                            break;
                        case 10148:
                            seniorCardSubChain.Add(GetSeniorGoodsCardSubChainIdea(item, out ls));
                            break;
                        case 10133:
                            seniorIosDetail.Add(GetSeniorIosDetailParameters(item, out ls));
                            break;
                        case 10127:
                            seniorIosApp.Add(GetSeniorIosAppParameters(item, out ls));
                            break;
                        case 10011:
                            seniorAndroid.Add(GetSeniorAndroidParameters(auth, item, out ls));
                            break;
                        // An unrecognized senior style produces no row at all, and ls stays null
                        // from the reset above.
                        default:
                            rc++;
                            break;
                    }
                    // The check only filters out the default case, where no builder ran and ls was
                    // never assigned.
                    if (ls != null)
                    {
                        ideaLists.Add(ls);
                    }
                }
            }
            // The procedural insert runs before the idea-list check, so procedural rows are
            // written even when the method later returns 0 or -1. Assigning its count to rc
            // discards the unrecognized-style tally.
            if (procedital.Count > 0)
            {
                // A new auth parameter array is built for each statement rather than shared
                // between inserts.
                rc = HuiChuan.ProceduralIdea.Insert(procedital.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
            }
            // Reached when every item was procedural or an unrecognized senior style. The result
            // is 0 even if procedural rows were inserted.
            if (ideaLists.Count == 0)
                return 0;
            // Resetting rc means the result counts only the inserts made after a successful
            // idea-list write.
            rc = 0;
            // Gates every dependent insert. Example: items with Style 2, Style 10126 and
            // CreativeType 1 give two idea-list rows. If each insert affects one row per element,
            // the hunter and idea inserts add 1 each, the small-picture insert is not counted, and
            // the method returns 2.
            if (HuiChuan.IdeaList.Insert(ideaLists.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth)) > 0)
            {
                // Every senior insert is skipped when its list is empty, so a batch only touches
                // the tables its styles need.
                if (seniorSemIdea.Count > 0)
                {
                    // Each senior insert adds its affected-row count to rc. The write order here
                    // differs from the case order in the switch above.
                    rc += HuiChuan.SEMIdea.Insert(seniorSemIdea.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }

                if (seniorHunter.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorHunter.Insert(seniorHunter.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorTagAbstract.Count > 0)
                {
                    rc += HuiChuan.SEMTagAbstract.Insert(seniorTagAbstract.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorSubchain.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorSubChain.Insert(seniorSubchain.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorAndroidDetail.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorAndroidDetail.Insert(seniorAndroidDetail.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorGoldenzone.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorGoldenzone.Insert(seniorGoldenzone.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorImgLink.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorImgLink.Insert(seniorImgLink.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorLabeltext.Count > 0)
                {
                    rc += HuiChuan.SEMSenitorLabeltext.Insert(seniorLabeltext.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorPopularBooth.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorPopularBooth.Insert(seniorPopularBooth.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorPTMixed.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorPTMixed.Insert(seniorPTMixed.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorWindow.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorWindow.Insert(seniorWindow.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorIndustryASenior.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorIndustrySenior.Insert(seniorIndustryASenior.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorProductDetails.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorProductDetails.Insert(seniorProductDetails.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorPanorama.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorPanorama.Insert(seniorPanorama.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorGoodsHologram.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorGoodsHologram.Insert(seniorGoodsHologram.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorAtlas.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorAtlas.Insert(seniorAtlas.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorTitleAtlas.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorTitleAtlas.Insert(seniorTitleAtlas.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorNavigationSupreme.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorNavigationSupreme.Insert(seniorNavigationSupreme.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                // The card sub-chain, booking, hotspot, article, card, supreme and banner tables
                // are written in reverse of their case order in the switch.
                if (seniorCardSubChain.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorCardSubChain.Insert(seniorCardSubChain.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorServerBook.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorServerBook.Insert(seniorServerBook.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorHotspot.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorHotspot.Insert(seniorHotspot.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorArticleDetails.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorArticleDetails.Insert(seniorArticleDetails.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorCard.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorCard.Insert(seniorCard.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorSupreme.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorSupreme.Insert(seniorSupreme.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (senioNebulaBanner.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorNebulaBanner.Insert(senioNebulaBanner.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorIosDetail.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorIosDetail.Insert(seniorIosDetail.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorIosApp.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorIosApp.Insert(seniorIosApp.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (seniorAndroid.Count > 0)
                {
                    rc += HuiChuan.SEMSeniorAndroid.Insert(seniorAndroid.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                // The common idea rows are written after all senior tables and before any editor
                // table. Their count is included in rc.
                if (ideas.Count > 0)
                {
                    // Holds one row per item with a Style below 10000, so this count can exceed
                    // the number of editor rows when some styles were unrecognized.
                    rc += HuiChuan.Idea.Insert(ideas.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (appShow.Count > 0)
                {
                    // The affected-row counts of the editor-table inserts are discarded and do not
                    // change the returned value.
                    HuiChuan.IdeaBigPicEditor.Insert(appShow.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (smallPicEditor.Count > 0)
                {
                    HuiChuan.IdeaSmallPicEditor.Insert(smallPicEditor.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (verPicEditor.Count > 0)
                {
                    HuiChuan.IdeaVerPicEditor.Insert(verPicEditor.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (threePicEditor.Count > 0)
                {
                    HuiChuan.IdeaThreePicEditor.Insert(threePicEditor.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                // Style 16 rows are built by BuildHorVideoEditorParameters rather than a SaveIdea
                // method, but they are written the same way.
                if (horVideoEditor.Count > 0)
                {
                    HuiChuan.IdeaHorVideoEditor.Insert(horVideoEditor.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                if (verVideoEditor.Count > 0)
                {
                    HuiChuan.IdeaVerVideoEditor.Insert(verVideoEditor.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }
                // The top-view vertical video table is the last insert; after it, rc holds only
                // the senior and idea counts.
                if (topViewVerVideoEditor.Count > 0)
                {
                    HuiChuan.IdeaTopViewVerVideoEditor.Insert(topViewVerVideoEditor.ToArray()).ExecuteNonQuery(GetAuthParameterArray(auth));
                }

                // Returned even when some dependent inserts affected no rows. A failed child
                // insert only lowers the sum and does not change the sign.
                return rc;
            }
            else if (rc > 0)
            {
                return rc;
            }
            // Marks an idea-list insert that reported no affected rows. None of the senior, idea
            // or editor rows were written on this path, although procedural rows may already have
            // been inserted.
            return -1;
        }

    }
}
