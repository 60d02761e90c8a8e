/*
 * Builds the Huichuan rows for one stored creative record of a senior-plan style. Each of the ten
 * private builders first parses IdeaContent as JSON into a style-specific template. When parsing
 * yields null it uses an empty template instead. It then fills two ParameterArray rows: a shared
 * idea-list row returned through ideaList, and a style-specific detail row returned as the result.
 * The idea-list row always holds plan, group and idea ids, the template title, an empty
 * description and the style as an integer template id. The builders read no fields of the class,
 * so calls need no set order.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region 优质计划 - 优品推荐(旗舰展示)【非透出方式】
        /// <summary>
        /// NoInlining stops the JIT from merging this builder into its caller, so it keeps its own
        /// frame in stack traces. Every builder in this file carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorBoothParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Only a null result from Deserialize is handled. The next branch replaces it with a
            // fresh Template_SeniorBooth, so each template member read below gets that member's
            // default value instead of throwing a NullReferenceException.
            var template = MyJson.Deserialize<Template_SeniorBooth>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorBooth();

            // The out row is fully filled before the detail row is started, so the caller gets
            // both rows from a single call. The Title written here is the same template.title that
            // the detail row also receives.
            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            // Description is always string.Empty here and never comes from the template; every
            // builder in this file does the same.
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            // Style is turned into an int with MyConvert.ToInt and stored as the template id in
            // the idea-list row.
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            // Detail keys come from HuiChuan.SEMSeniorPopularBooth. The IdeaId written here equals
            // the one in the idea-list row, so both rows carry the same id.
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Title, template.title);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Targeturl, template.target_url);
            // The booth has three numbered panels. For panel n the template supplies picn_img,
            // _subpath_hn, subpath_text_n and subpath_url_n, which map to Picnimg, Subpathh1_n,
            // Subpathtext_n and Subpathurl_n. For example, panel 2 reads pic2_img and _subpath_h2.
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Pic1img, template.pic1_img);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Subpathh1_1, template._subpath_h1);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Subpathtext_1, template.subpath_text_1);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Subpathurl_1, template.subpath_url_1);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Pic2img, template.pic2_img);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Subpathh1_2, template._subpath_h2);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Subpathtext_2, template.subpath_text_2);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Subpathurl_2, template.subpath_url_2);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Pic3img, template.pic3_img);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Subpathh1_3, template._subpath_h3);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Subpathtext_3, template.subpath_text_3);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Subpathurl_3, template.subpath_url_3);
            // The last four fields come from the record, not the template: Paused as is, State
            // through the null check below, ShowMode through MyConvert.ToInt, and RefuseReason
            // under the NegativeReason key.
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.Pause, idea.Paused);
            // A null State is written as 4; otherwise its value is cast to int. So a State of 2 is
            // written as 2, and a stored value of 4 looks the same as a missing State.
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorPopularBooth.NegativeReason, idea.RefuseReason);

            // The ParameterArray is returned through the Parameters return type. The caller gets
            // the detail row here and the idea-list row through ideaList.
            return parameters;
        }

        #endregion

        #region 优质计划 - 装修单品卡片（融图）
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorPTMixedParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Same null fallback as above, here with Template_SeniorCss. This style reads one
            // picture and three description texts.
            var template = MyJson.Deserialize<Template_SeniorCss>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorCss();

            // The idea-list row is built exactly as in the booth builder; only the template type
            // differs.
            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            parameters.Add(HuiChuan.SEMSeniorPTMixed.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorPTMixed.Title, template.title);
            parameters.Add(HuiChuan.SEMSeniorPTMixed.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorPTMixed.Targeturl, template.target_url);
            // Only one picture, pic_img, is mapped. It is followed by desc1_text to desc3_text,
            // written in order onto Desc1text to Desc3text.
            parameters.Add(HuiChuan.SEMSeniorPTMixed.Picimg, template.pic_img);
            parameters.Add(HuiChuan.SEMSeniorPTMixed.Desc1text, template.desc1_text);
            parameters.Add(HuiChuan.SEMSeniorPTMixed.Desc2text, template.desc2_text);
            parameters.Add(HuiChuan.SEMSeniorPTMixed.Desc3text, template.desc3_text);
            parameters.Add(HuiChuan.SEMSeniorPTMixed.Pause, idea.Paused);
            // The State rule is the same as in every builder here: null becomes 4, any value is
            // cast to int.
            parameters.Add(HuiChuan.SEMSeniorPTMixed.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorPTMixed.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorPTMixed.NegativeReason, idea.RefuseReason);

            return parameters;
        }

        #endregion

        #region 优质计划 - 大牛卡片
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorBannerParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Template_SeniorBanner replaces a null parse result, so the banner fields below read
            // defaults when IdeaContent gives nothing.
            var template = MyJson.Deserialize<Template_SeniorBanner>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorBanner();

            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            // Detail keys come from HuiChuan.SEMSeniorNebulaBanner, although the template type and
            // method are named for a banner.
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Title, template.title);
            // The banner has one description text and one picture, then three subpath headings,
            // then three subpath links. The headings and the links are written as two separate
            // groups, not interleaved per index.
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Desctext, template.desc_text);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Targeturl, template.target_url);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Picimg, template.pic_img);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Subpathh1_1, template._subpath_h1);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Subpathh1_2, template._subpath_h2);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Subpathh1_3, template._subpath_h3);
            // The links come from _subpath_url1 to _subpath_url3. These names differ from the
            // subpath_url_n members read by the booth and holography builders, so each
            // Subpathurl_n key must be matched to the right member by hand.
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Subpathurl_1, template._subpath_url1);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Subpathurl_2, template._subpath_url2);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Subpathurl_3, template._subpath_url3);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.Pause, idea.Paused);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorNebulaBanner.NegativeReason, idea.RefuseReason);

            return parameters;
        }

        #endregion

        #region 优质计划 - 购物橱窗
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorGoodsWindowParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Template_SeniorGoodsWindow replaces a null parse result; this is the widest template
            // in the file, with four pictures and four goods.
            var template = MyJson.Deserialize<Template_SeniorGoodsWindow>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorGoodsWindow();

            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            parameters.Add(HuiChuan.SEMSeniorWindow.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorWindow.Title, template.title);
            parameters.Add(HuiChuan.SEMSeniorWindow.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorWindow.Targeturl, template.target_url);
            // All four pictures are written before any goods text. The goods then follow as title,
            // text and url triples.
            parameters.Add(HuiChuan.SEMSeniorWindow.Pic1img, template.pic1_img);
            parameters.Add(HuiChuan.SEMSeniorWindow.Pic2img, template.pic2_img);
            parameters.Add(HuiChuan.SEMSeniorWindow.Pic3img, template.pic3_img);
            parameters.Add(HuiChuan.SEMSeniorWindow.Pic4img, template.pic4_img);
            // Goods n maps goodsntitle to Subtitleh1_n, goodsntext to Subdesch1_n and goodsnurl to
            // Subpathurl_n. For example, goods3text goes to Subdesch1_3.
            parameters.Add(HuiChuan.SEMSeniorWindow.Subtitleh1_1, template.goods1title);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subdesch1_1, template.goods1text);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subpathurl_1, template.goods1url);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subtitleh1_2, template.goods2title);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subdesch1_2, template.goods2text);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subpathurl_2, template.goods2url);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subtitleh1_3, template.goods3title);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subdesch1_3, template.goods3text);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subpathurl_3, template.goods3url);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subtitleh1_4, template.goods4title);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subdesch1_4, template.goods4text);
            parameters.Add(HuiChuan.SEMSeniorWindow.Subpathurl_4, template.goods4url);
            // The status fields come after the last goods triple, as in the other builders.
            parameters.Add(HuiChuan.SEMSeniorWindow.Pause, idea.Paused);
            parameters.Add(HuiChuan.SEMSeniorWindow.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorWindow.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorWindow.NegativeReason, idea.RefuseReason);

            return parameters;
        }
        #endregion

        #region 优质计划 - 行业卡片【非透出方式】
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorIndustryParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Template_SeniorIndustryCss replaces a null parse result before the phone and picture
            // fields are read.
            var template = MyJson.Deserialize<Template_SeniorIndustryCss>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorIndustryCss();

            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            // Detail keys come from HuiChuan.SEMSeniorIndustrySenior. Of all the builders here,
            // only this one can add a key taken from outside IdeaContent and the four status
            // fields.
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.Title, template.title);
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.Desctext, template.desc_text);
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.Targeturl, template.target_url);
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.Picimg, template.pic_img);
            // tel_phone fills the Telphone key from the template. The optional library link is
            // appended only after the status fields.
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.Telphone, template.tel_phone);
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.Pause, idea.Paused);
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorIndustrySenior.NegativeReason, idea.RefuseReason);
            // Only the first material-library relation is read, and its id is stored as the phone
            // library link. If MaterialLibRelations is null or empty, the record is written
            // without the phone library link.
            if (idea.MaterialLibRelations != null && idea.MaterialLibRelations.Any())
            {
                long lib = idea.MaterialLibRelations[0].LibId;
                parameters.Add(HuiChuan.SEMSeniorIndustrySenior.PhoneLibRelation, lib);
            }
            // When the library link is added, it is the last key in the row, after NegativeReason;
            // otherwise the row ends at NegativeReason.
            return parameters;
        }

        #endregion

        #region 优质计划 - 宝贝详情卡片
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorDetailParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Template_SeniorDetail replaces a null parse result, so the three heading and
            // description pairs read defaults when content is missing.
            var template = MyJson.Deserialize<Template_SeniorDetail>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorDetail();

            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            parameters.Add(HuiChuan.SEMSeniorProductDetails.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Title, template.title);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Desctext, template.desc_text);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Targeturl, template.target_url);
            // One picture goes to Picimg_1. Then come three heading and description pairs:
            // subpath_h1_n maps to Subpathh1_1_n_1 and subpath_h1_des_n to Subpathh1_1_n_2. For
            // example, subpath_h1_des_2 lands on Subpathh1_1_2_2.
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Picimg_1, template.pic_img);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_1, template.subpath_h1_1);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_2, template.subpath_h1_des_1);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_1, template.subpath_h1_2);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_2, template.subpath_h1_des_2);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_1, template.subpath_h1_3);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_2, template.subpath_h1_des_3);
            // A single link, subpath_url, is written once for the whole card as Subpathurl_1, not
            // once per heading pair.
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Subpathurl_1, template.subpath_url);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.Pause, idea.Paused);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorProductDetails.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorProductDetails.NegativeReason, idea.RefuseReason);

            return parameters;
        }

        #endregion

        #region 优质计划 - 全景图
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorPanoramaParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Template_SeniorPanorama replaces a null parse result; only five template members are
            // read from it.
            var template = MyJson.Deserialize<Template_SeniorPanorama>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorPanorama();

            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            // This is the smallest detail row in the file: title, description text, show and
            // target urls and one picture, then the shared status fields.
            parameters.Add(HuiChuan.SEMSeniorPanorama.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorPanorama.Title, template.title);
            parameters.Add(HuiChuan.SEMSeniorPanorama.Desctext, template.desc_text);
            parameters.Add(HuiChuan.SEMSeniorPanorama.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorPanorama.Targeturl, template.target_url);
            parameters.Add(HuiChuan.SEMSeniorPanorama.Picimg, template.pic_img);
            parameters.Add(HuiChuan.SEMSeniorPanorama.Pause, idea.Paused);
            parameters.Add(HuiChuan.SEMSeniorPanorama.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorPanorama.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorPanorama.NegativeReason, idea.RefuseReason);

            return parameters;
        }

        #endregion

        #region 优质计划 - 全息展翅
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorHolographyParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Template_SeniorHolography replaces a null parse result before the price and
            // attribute fields are read.
            var template = MyJson.Deserialize<Template_SeniorHolography>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorHolography();

            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Title, template.title);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Targeturl, template.target_url);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Picimg, template.pic_img);
            // price_h1 is a heading with no subpath text. Attributes 2 and 3 each pair a heading
            // with a subpath text, and this mapping writes no attribute 1 key.
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Priceh1, template.price_h1);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Attribute2h1, template.attribute2_h1);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Attribute2subpathtext, template.attribute2_subpath_text);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Attribute3h1, template.attribute3_h1);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Attribute3subpathtext, template.attribute3_subpath_text);
            // One link, subpath_url_1, follows the attributes and is the only subpath url this
            // style writes.
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Subpathurl_1, template.subpath_url_1);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.Pause, idea.Paused);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorGoodsHologram.NegativeReason, idea.RefuseReason);

            return parameters;
        }

        #endregion

        #region 优质计划 - 图册
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorAtlasParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Template_SeniorAtlas replaces a null parse result; the atlas reads three pictures
            // and one description text.
            var template = MyJson.Deserialize<Template_SeniorAtlas>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorAtlas();

            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            parameters.Add(HuiChuan.SEMSeniorAtlas.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorAtlas.Title, template.title);
            parameters.Add(HuiChuan.SEMSeniorAtlas.Desctext, template.desc_text);
            parameters.Add(HuiChuan.SEMSeniorAtlas.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorAtlas.Targeturl, template.target_url);
            // The three pictures are mapped in order, pic1_img to Pic1img and so on, with no text
            // per picture. The header-atlas builder below uses this same layout and adds a
            // subtitle for each picture.
            parameters.Add(HuiChuan.SEMSeniorAtlas.Pic1img, template.pic1_img);
            parameters.Add(HuiChuan.SEMSeniorAtlas.Pic2img, template.pic2_img);
            parameters.Add(HuiChuan.SEMSeniorAtlas.Pic3img, template.pic3_img);
            parameters.Add(HuiChuan.SEMSeniorAtlas.Pause, idea.Paused);
            parameters.Add(HuiChuan.SEMSeniorAtlas.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorAtlas.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorAtlas.NegativeReason, idea.RefuseReason);
            return parameters;
        }

        #endregion

        #region 优质计划 - 主标题图册
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetSeniorHeaderAtlasParameters(IdeaInfo idea, out ParameterArray ideaList)
        {
            // Template_SeniorHeaderAtlas replaces a null parse result, so missing subtitles read
            // defaults rather than throwing.
            var template = MyJson.Deserialize<Template_SeniorHeaderAtlas>(idea.IdeaContent);
            if (template == null)
                template = new Template_SeniorHeaderAtlas();

            ideaList = new ParameterArray();
            ideaList.Add(HuiChuan.IdeaList.PlanId, idea.PlanId);
            ideaList.Add(HuiChuan.IdeaList.GroupId, idea.GroupId);
            ideaList.Add(HuiChuan.IdeaList.IdeaId, idea.IdeaId);
            ideaList.Add(HuiChuan.IdeaList.Title, template.title);
            ideaList.Add(HuiChuan.IdeaList.Description, string.Empty);
            ideaList.Add(HuiChuan.IdeaList.TemplateId, MyConvert.ToInt(idea.Style));

            ParameterArray parameters = new ParameterArray();
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.IdeaId, idea.IdeaId);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Title, template.title);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Desctext, template.desc_text);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Showurl, template.show_url);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Targeturl, template.target_url);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Pic1img, template.pic1_img);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Pic2img, template.pic2_img);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Pic3img, template.pic3_img);
            // subtitle_h1_n pairs with picn_img by the index n. For example, subtitle_h1_2 goes to
            // Subtitleh1_2, matching Pic2img written just above.
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Subtitleh1_1, template.subtitle_h1_1);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Subtitleh1_2, template.subtitle_h1_2);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Subtitleh1_3, template.subtitle_h1_3);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.Pause, idea.Paused);
            // State is handled as everywhere else in the file: null is written as 4, otherwise the
            // value is cast to int.
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.State, idea.State == null ? 4 : (int)idea.State.Value);
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.ShowMode, MyConvert.ToInt(idea.ShowMode));
            parameters.Add(HuiChuan.SEMSeniorTitleAtlas.NegativeReason, idea.RefuseReason);
            return parameters;
        }

        #endregion

    }
}
