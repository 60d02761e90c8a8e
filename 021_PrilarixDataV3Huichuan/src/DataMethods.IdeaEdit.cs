/*
 * Turns a batch of edited creatives into database update commands and runs them all through one
 * ExecuteNonQuery call at the end. EditEvent walks the IdeaInfo items in order and picks the
 * tables to touch from each item's Style. Small style codes update a style detail table plus the
 * Idea and IdeaList rows. The large codes update one style-specific table plus IdeaList. Every
 * update is keyed by the item's IdeaId, and the IdeaList parameters always come from the out value
 * of the builder called on the line before them.
 */
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 跟数据库取数据相关的方法
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// 修改创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(QuaveNor.Auth auth, params IdeaInfo[] datas)
        {
            // The list only collects commands, and none of the updates built in this loop runs
            // until the final call. An exception thrown by a builder for a later item therefore
            // stops the method before the updates for earlier items are sent.
            var commands = new List<Command>();
            // Items are handled in input order and each adds its own commands. An IdeaId that
            // appears twice gets two sets of updates, added in the order the items arrive. A null
            // array makes the foreach throw, and an empty array leaves the list empty for the
            // final call.
            foreach (var item in datas)
            {
                // Styles up to 512 write to three tables: the style's own detail table, the shared
                // Idea table and the IdeaList table. Styles above 512 skip the Idea table and
                // write only the style table and IdeaList.
                if (item.Style <= 512)
                {
                    // Only seven of the small codes have a style table here. Any other value up to
                    // 512, such as 3, 8, 0 or a negative number, matches no case. It adds no style
                    // update but still reaches the Idea and IdeaList updates below.
                    switch (item.Style)
                    {
                        // Each case pairs one detail table with its own parameter builder and
                        // matches the row on IdeaId. The switch only chooses the table and
                        // builder, and the Idea and IdeaList lines after it run the same way for
                        // every case.
                        case 1:
                            commands.Add(HuiChuan.IdeaBigPicEditor.UpdateIgnoreNull(SaveIdeaBigPicParameter(item), HuiChuan.IdeaBigPicEditor.IdeaId == item.IdeaId));
                            break;
                        case 2:
                            commands.Add(HuiChuan.IdeaSmallPicEditor.UpdateIgnoreNull(SaveIdeaSmallPicParameter(item), HuiChuan.IdeaSmallPicEditor.IdeaId == item.IdeaId));
                            break;
                        case 4:
                            commands.Add(HuiChuan.IdeaThreePicEditor.UpdateIgnoreNull(SaveIdeaThreePicParameter(item), HuiChuan.IdeaThreePicEditor.IdeaId == item.IdeaId));
                            break;
                        case 16:
                            commands.Add(HuiChuan.IdeaHorVideoEditor.UpdateIgnoreNull(BuildHorVideoEditorParameters(item), HuiChuan.IdeaHorVideoEditor.IdeaId == item.IdeaId));
                            break;
                        case 32:
                            commands.Add(HuiChuan.IdeaVerVideoEditor.UpdateIgnoreNull(SaveIdeaVerVideoParameter(item), HuiChuan.IdeaVerVideoEditor.IdeaId == item.IdeaId));
                            break;
                        case 64:
                            commands.Add(HuiChuan.IdeaVerPicEditor.UpdateIgnoreNull(SaveIdeaVerPicParameter(item), HuiChuan.IdeaVerPicEditor.IdeaId == item.IdeaId));
                            break;
                        // Style 512 is the top of this branch because the test above uses <=, so
                        // such an item gets three commands: this style update, the Idea update and
                        // the IdeaList update. A Style of 513 goes to the other branch instead.
                        case 512:
                            commands.Add(HuiChuan.IdeaTopViewVerVideoEditor.UpdateIgnoreNull(SaveIdeaTopViewVerVideoParameter(item), HuiChuan.IdeaTopViewVerVideoEditor.IdeaId == item.IdeaId));
                            break;
                    }
                    // IdeaCommomSave fills listParameters while it builds the Idea parameters.
                    // That is why this line must stay before the IdeaList update that reads them.
                    // Both updates match on the same IdeaId, so each creative's rows change
                    // together.
                    commands.Add(HuiChuan.Idea.UpdateIgnoreNull(IdeaCommomSave(item, out ParameterArray listParameters), HuiChuan.Idea.IdeaId == item.IdeaId));
                    // listParameters comes from the previous line, not from the style drawer, so
                    // the IdeaList row only ever gets what IdeaCommomSave chose to pass on.
                    commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(listParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                    continue;
                }
                else
                {
                    // Each case here that has a table adds exactly two commands, the style table
                    // update and then the IdeaList update, and ends with continue to go to the
                    // next item. A code above 512 that matches none of the cases, for example
                    // 1000, adds nothing and the loop moves on.
                    switch (item.Style)
                    {
                        // The builder's out value is assigned while the first update's arguments
                        // are evaluated, so it is ready for the IdeaList line that follows.
                        // Because the variable is declared by that out argument, swapping the two
                        // Add lines would not compile.
                        case 10000:
                            commands.Add(HuiChuan.SEMIdea.UpdateIgnoreNull(newCommomSave(item, out ParameterArray semIdea), HuiChuan.SEMIdea.IdeaId == item.IdeaId));
                            // IdeaList is updated on every path that writes anything, so it is the
                            // one table every edited creative touches. Its values differ per style
                            // because they come from that style's builder.
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(semIdea, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        // This builder and the one for 10131 are the only builders in the method
                        // that receive auth, which they take ahead of the item.
                        case 10011:
                            commands.Add(HuiChuan.SEMSeniorAndroid.UpdateIgnoreNull(GetSeniorAndroidParameters(auth, item, out var seniorParameters), HuiChuan.SEMSeniorAndroid.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(seniorParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10126:
                            commands.Add(HuiChuan.SEMSeniorHunter.UpdateIgnoreNull(BuildSeniorHunterParameters(item, out var hunterParameters), HuiChuan.SEMSeniorHunter.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(hunterParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10139:
                            commands.Add(HuiChuan.SEMTagAbstract.UpdateIgnoreNull(BuildTagAbstractParameters(item, out var tagAbstractParameters), HuiChuan.SEMTagAbstract.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(tagAbstractParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10144:
                            commands.Add(HuiChuan.SEMSeniorSubChain.UpdateIgnoreNull(BuildSeniorSubChainParameters(item, out var subChainParameters), HuiChuan.SEMSeniorSubChain.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(subChainParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        // The cases are not in numeric order. Each label is a distinct constant,
                        // so their order has no effect on which case runs.
                        case 10131:
                            commands.Add(HuiChuan.SEMSeniorAndroidDetail.UpdateIgnoreNull(BuildSeniorAndroidDetailParameters(auth, item, out var androidDetailParameters), HuiChuan.SEMSeniorAndroidDetail.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(androidDetailParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10012:
                            commands.Add(HuiChuan.SEMSeniorImgLink.UpdateIgnoreNull(BuildSeniorImgLinkParameters(item, out var imgLinkParameters), HuiChuan.SEMSeniorImgLink.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(imgLinkParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10133:
                            commands.Add(HuiChuan.SEMSeniorIosDetail.UpdateIgnoreNull(GetSeniorIosDetailParameters(item, out var iosDerailParameters), HuiChuan.SEMSeniorIosDetail.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(iosDerailParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10127:
                            commands.Add(HuiChuan.SEMSeniorIosApp.UpdateIgnoreNull(GetSeniorIosAppParameters(item, out var iosAppParameters), HuiChuan.SEMSeniorIosApp.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(iosAppParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10014:
                            commands.Add(HuiChuan.SEMSeniorGoldenzone.UpdateIgnoreNull(BuildSeniorGoldenParameters(item, out var goldenazoneParameters), HuiChuan.SEMSeniorGoldenzone.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(goldenazoneParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10138:
                            commands.Add(HuiChuan.SEMSenitorLabeltext.UpdateIgnoreNull(BuildSeniorTagTextParameters(item, out var labeltextParameters), HuiChuan.SEMSenitorLabeltext.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(labeltextParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10116:
                            commands.Add(HuiChuan.SEMSeniorPopularBooth.UpdateIgnoreNull(GetSeniorBoothParameters(item, out var popularBoothParameters), HuiChuan.SEMSeniorPopularBooth.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(popularBoothParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10010:
                            commands.Add(HuiChuan.SEMSeniorPTMixed.UpdateIgnoreNull(GetSeniorPTMixedParameters(item, out var mixedDrawersParameters), HuiChuan.SEMSeniorPTMixed.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(mixedDrawersParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10117:
                            commands.Add(HuiChuan.SEMSeniorNebulaBannerEditor.UpdateIgnoreNull(GetSeniorBannerParameters(item, out var nebulaBannerParameters), HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(nebulaBannerParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10129:
                            commands.Add(HuiChuan.SEMSeniorWindow.UpdateIgnoreNull(GetSeniorGoodsWindowParameters(item, out var windowParameters), HuiChuan.SEMSeniorWindow.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(windowParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10113:
                            commands.Add(HuiChuan.SEMSeniorIndustrySenior.UpdateIgnoreNull(GetSeniorIndustryParameters(item, out var industrySeniorParameters), HuiChuan.SEMSeniorIndustrySenior.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(industrySeniorParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10119:
                            commands.Add(HuiChuan.SEMSeniorProductDetails.UpdateIgnoreNull(GetSeniorDetailParameters(item, out var productDetailsParameters), HuiChuan.SEMSeniorProductDetails.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(productDetailsParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10134:
                            commands.Add(HuiChuan.SEMSeniorPanorama.UpdateIgnoreNull(GetSeniorPanoramaParameters(item, out var panoramaParameters), HuiChuan.SEMSeniorPanorama.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(panoramaParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10135:
                            commands.Add(HuiChuan.SEMSeniorGoodsHologram.UpdateIgnoreNull(GetSeniorHolographyParameters(item, out var goodsHologramParameters), HuiChuan.SEMSeniorGoodsHologram.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(goodsHologramParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10146:
                            commands.Add(HuiChuan.SEMSeniorAtlas.UpdateIgnoreNull(GetSeniorAtlasParameters(item, out var atlasParameters), HuiChuan.SEMSeniorAtlas.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(atlasParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10147:
                            commands.Add(HuiChuan.SEMSeniorTitleAtlas.UpdateIgnoreNull(GetSeniorHeaderAtlasParameters(item, out var titleAtlasParameters), HuiChuan.SEMSeniorTitleAtlas.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(titleAtlasParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        // As in every case of this switch, the first line's table and builder and
                        // the second line's out value belong together. When adding a style, pass
                        // the out value from the same case's builder to the IdeaList update.
                        case 10151:
                            commands.Add(HuiChuan.SEMSeniorNavigationSupreme.UpdateIgnoreNull(GetSeniorNavigationSupremacyIdea(item, out var navigationSupremeParameters), HuiChuan.SEMSeniorNavigationSupreme.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(navigationSupremeParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10150:
                            commands.Add(HuiChuan.SEMSeniorSupreme.UpdateIgnoreNull(GetSeniorSupremeGoodsIdea(item, out var supremeParameters), HuiChuan.SEMSeniorSupreme.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(supremeParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10136:
                            commands.Add(HuiChuan.SEMSeniorCard.UpdateIgnoreNull(GetSeniorCardIdea(item, out var cardParameters), HuiChuan.SEMSeniorCard.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(cardParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10130:
                            commands.Add(HuiChuan.SEMSeniorArticleDetails.UpdateIgnoreNull(GetSeniorArticleDetailIdea(item, out var articleDetailsParameters), HuiChuan.SEMSeniorArticleDetails.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(articleDetailsParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10137:
                            commands.Add(HuiChuan.SEMSeniorHotspot.UpdateIgnoreNull(GetSeniorHotspotGuideIdea(item, out var hotspotParameters), HuiChuan.SEMSeniorHotspot.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(hotspotParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10118:
                            commands.Add(HuiChuan.SEMSeniorServerBook.UpdateIgnoreNull(GetSeniorBookingIdea(item, out var serverBookParameters), HuiChuan.SEMSeniorServerBook.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(serverBookParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        case 10148:
                            commands.Add(HuiChuan.SEMSeniorCardSubChain.UpdateIgnoreNull(GetSeniorGoodsCardSubChainIdea(item, out var cardSubChainParameters), HuiChuan.SEMSeniorCardSubChain.IdeaId == item.IdeaId));
                            commands.Add(HuiChuan.IdeaList.UpdateIgnoreNull(cardSubChainParameters, HuiChuan.IdeaList.IdeaId == item.IdeaId));
                            continue;
                        // These seventeen codes are accepted but write nothing: they share one
                        // continue, so such an item adds no command at all. An unlisted code up to
                        // 512 differs, because it still updates Idea and IdeaList.
                        case 10013:
                        case 10114:
                        case 10115:
                        case 10120:
                        case 10121:
                        case 10122:
                        case 10123:
                        case 10124:
                        case 10125:
                        case 10128:
                        case 10132:
                        case 10140:
                        case 10141:
                        case 10142:
                        case 10143:
                        case 10145:
                        case 10149:
                            continue;
                    }
                }
            }
            // The whole list is passed as one array together with ResolveAuth(auth), and the
            // method returns whatever Operation.ExecuteNonQuery reports for that batch. For
            // example, items with Style 1, 10000 and 10013 give 3 + 2 + 0 = 5 commands, added in
            // that order.
            return Operation.ExecuteNonQuery(ResolveAuth(auth), commands.ToArray());
        }
    }
}
