/*
 * Turns one stored ad idea into two parameter collections, with one method for each of seven
 * senior template layouts. Each method parses the idea's IdeaContent JSON into that template's own
 * type, using an empty instance if parsing returns null. It fills the out collection with a
 * generic idea-list row (plan, group and idea ids, title, an empty description and the numeric
 * style). It then returns a second collection keyed by that template's HuiChuan field constants,
 * closed by the same four status entries: pause, state, show mode and refusal reason. The methods
 * read only the IdeaInfo they are given and write no fields, so no call order is required between
 * them.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region 创意列表
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it keeps its own stack frame. It
        /// returns the navigation-template fields and hands back the shared list row through o,
        /// which is assigned on every path before the method returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters GetSeniorNavigationSupremacyIdea(IdeaInfo c, out ParameterArray o)
        {
            ParameterArray varparam = new ParameterArray();
            // When Deserialize returns null, the ?? gives a blank template. Every later property
            // read then sees default values instead of throwing on a null reference, so an idea
            // with no content still produces both collections.
            var ideaContent = Prilarix.Common.MyJson.Deserialize<Template_SeniorNavigationSupremacy>(c.IdeaContent) ?? new Template_SeniorNavigationSupremacy();

            // The list row uses only the generic IdeaList keys, so all seven templates produce
            // rows of the same shape that can be handled together.
            o = new ParameterArray();//创意列表
            o.Add(HuiChuan.IdeaList.PlanId, c.PlanId); //推广计划id
            o.Add(HuiChuan.IdeaList.GroupId, c.GroupId); //推广组id
            o.Add(HuiChuan.IdeaList.IdeaId, c.IdeaId); //创意id     
            o.Add(HuiChuan.IdeaList.Title, ideaContent.title); //标题
            // The list row's description is always the empty string. The template's desc_text is
            // written only to the returned collection below.
            o.Add(HuiChuan.IdeaList.Description, string.Empty); //描述
            // Style is converted to an integer by MyConvert.ToInt before storage, so the row holds
            // a number rather than the raw Style value.
            o.Add(HuiChuan.IdeaList.TemplateId, Prilarix.Common.MyConvert.ToInt(c.Style)); //模版

            ParameterArray param = new ParameterArray();
            // IdeaId and title go into both collections, so the returned template row and the list
            // row carry the same id and heading.
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.IdeaId, c.IdeaId); //创意id
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Title, ideaContent.title); //标题
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Desctext, ideaContent.desc_text); //描述
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Showurl, ideaContent.show_url); //显示路径
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Targeturl, ideaContent.target_url); //目标URL
            // This template's picture fields are named pic1img to pic4img, without the underscore
            // used by the other templates, and must match its JSON property names.
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Pic1img, ideaContent.pic1img); //图片1
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Pic2img, ideaContent.pic2img); //图片2
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Pic3img, ideaContent.pic3img); //图片3
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Pic4img, ideaContent.pic4img); //图片4
            // The three column titles come from pictitle1 to pictitle3 but are written under the
            // Subtitleh1 keys.
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_1, ideaContent.pictitle1); //栏位标题1
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_2, ideaContent.pictitle2); //栏位标题2
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_3, ideaContent.pictitle3); //栏位标题3
            // The first sub-path block holds four texts (h11 to h14) that share the single URL
            // targeturl1 written after them. The second block, h21 to h24 with targeturl2, follows
            // the same pattern.
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_1, ideaContent.h11); //二级子路径文本1-1
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_2, ideaContent.h12); //二级子路径文本1-2
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_3, ideaContent.h13); //二级子路径文本1-3
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_4, ideaContent.h14); //二级子路径文本1-4  
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_1, ideaContent.targeturl1); //二级子路径文本1URL
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_1, ideaContent.h21); //二级子路径文本2-1
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_2, ideaContent.h22); //二级子路径文本2-2
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_3, ideaContent.h23); //二级子路径文本2-3
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_4, ideaContent.h24); //二级子路径文本2-4  
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_2, ideaContent.targeturl2); //二级子路径文本2URL
            // The template's more value is stored under the Subpathh1_3 key, not under a key of
            // its own.
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Subpathh1_3, ideaContent.more); //更多表现URL
            // Paused is copied unchanged. The next three entries repeat in every method of this
            // class with that method's own key set.
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.Pause, c.Paused);
            // A null State is written as 4. When State has a value, it is cast to int, for example
            // a State whose underlying value is 2 is stored as 2.
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.State, c.State.HasValue ? (int)c.State.Value : 4);
            // ShowMode is converted with MyConvert.ToInt, in the same way as Style in the list
            // row.
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.ShowMode, Prilarix.Common.MyConvert.ToInt(c.ShowMode));
            // The idea's RefuseReason is stored under the template's NegativeReason key.
            param.Add(HuiChuan.SEMSeniorNavigationSupreme.NegativeReason, c.RefuseReason);

            return param;
        }
        #endregion

        #region 创意列表
        /// <summary>
        /// Builds the same list row through o as the other methods. It returns the goods-template
        /// fields, where the product entries replace the sub-path text blocks used by the
        /// navigation template.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters GetSeniorSupremeGoodsIdea(IdeaInfo c, out ParameterArray o)
        {
            ParameterArray varparam = new ParameterArray();
            // Parsing uses Template_SeniorSupremeGoods, whose property names use underscores
            // (pic1_img, subtitle_h1_1). Renaming a property without changing the JSON would leave
            // its entry at the default value.
            var ideaContent = Prilarix.Common.MyJson.Deserialize<Template_SeniorSupremeGoods>(c.IdeaContent) ?? new Template_SeniorSupremeGoods();

            o = new ParameterArray();//创意列表
            o.Add(HuiChuan.IdeaList.PlanId, c.PlanId); //推广计划id
            o.Add(HuiChuan.IdeaList.GroupId, c.GroupId); //推广组id
            o.Add(HuiChuan.IdeaList.IdeaId, c.IdeaId); //创意id     
            o.Add(HuiChuan.IdeaList.Title, ideaContent.title); //标题
            o.Add(HuiChuan.IdeaList.Description, string.Empty); //描述
            o.Add(HuiChuan.IdeaList.TemplateId, Prilarix.Common.MyConvert.ToInt(c.Style)); //模版

            ParameterArray param = new ParameterArray();
            param.Add(HuiChuan.SEMSeniorSupreme.IdeaId, c.IdeaId); //创意id
            param.Add(HuiChuan.SEMSeniorSupreme.Title, ideaContent.title); //标题
            param.Add(HuiChuan.SEMSeniorSupreme.Desctext, ideaContent.desc_text); //描述
            param.Add(HuiChuan.SEMSeniorSupreme.Showurl, ideaContent.show_url); //显示路径
            param.Add(HuiChuan.SEMSeniorSupreme.Targeturl, ideaContent.target_url); //目标URL
            // There are four picture slots here, matching the navigation template's picture count.
            param.Add(HuiChuan.SEMSeniorSupreme.Pic1img, ideaContent.pic1_img); //图片1
            param.Add(HuiChuan.SEMSeniorSupreme.Pic2img, ideaContent.pic2_img); //图片2
            param.Add(HuiChuan.SEMSeniorSupreme.Pic3img, ideaContent.pic3_img); //图片3
            param.Add(HuiChuan.SEMSeniorSupreme.Pic4img, ideaContent.pic4_img); //图片4
            param.Add(HuiChuan.SEMSeniorSupreme.Subtitleh1_1, ideaContent.subtitle_h1_1); //栏位标题1
            param.Add(HuiChuan.SEMSeniorSupreme.Subtitleh1_2, ideaContent.subtitle_h1_2); //栏位标题2
            param.Add(HuiChuan.SEMSeniorSupreme.Subtitleh1_3, ideaContent.subtitle_h1_3); //栏位标题3
            // Products come in two triples of title, price and URL, each triple written in that
            // order for product 1 and then product 2.
            param.Add(HuiChuan.SEMSeniorSupreme.Producttitleh1_1, ideaContent.product_title_h1_1); //商品标题1
            param.Add(HuiChuan.SEMSeniorSupreme.Productpriceh1_1, ideaContent.product_price_h1_1); //商品价格1
            param.Add(HuiChuan.SEMSeniorSupreme.Producturl_1, ideaContent.product_url_1); //商品URL1
            param.Add(HuiChuan.SEMSeniorSupreme.Producttitleh1_2, ideaContent.product_title_h1_2); //商品标题2
            param.Add(HuiChuan.SEMSeniorSupreme.Productpriceh1_2, ideaContent.product_price_h1_2); //商品价格2
            param.Add(HuiChuan.SEMSeniorSupreme.Producturl_2, ideaContent.product_url_2); //商品URL2
            // subpath_h1_3 is written under Subpathh1_3, which is the same key name the navigation
            // template fills from its more field.
            param.Add(HuiChuan.SEMSeniorSupreme.Subpathh1_3, ideaContent.subpath_h1_3);
            param.Add(HuiChuan.SEMSeniorSupreme.Pause, c.Paused);
            // As in every method here, a null State becomes 4 and any other value is stored as its
            // int value.
            param.Add(HuiChuan.SEMSeniorSupreme.State, c.State.HasValue ? (int)c.State.Value : 4);
            param.Add(HuiChuan.SEMSeniorSupreme.ShowMode, Prilarix.Common.MyConvert.ToInt(c.ShowMode));
            param.Add(HuiChuan.SEMSeniorSupreme.NegativeReason, c.RefuseReason);

            return param;
        }
        #endregion

        #region 创意列表
        /// <summary>
        /// Returns the card-template fields and fills o with the shared list row. This template
        /// carries two pictures and two priced sub-paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters GetSeniorCardIdea(IdeaInfo c, out ParameterArray o)
        {
            ParameterArray varparam = new ParameterArray();
            // Template_SeniorCard is the parse target. An idea saved with another template's JSON
            // is read by property name, so only matching names are filled.
            var ideaContent = Prilarix.Common.MyJson.Deserialize<Template_SeniorCard>(c.IdeaContent) ?? new Template_SeniorCard();

            o = new ParameterArray();//创意列表
            o.Add(HuiChuan.IdeaList.PlanId, c.PlanId); //推广计划id
            o.Add(HuiChuan.IdeaList.GroupId, c.GroupId); //推广组id
            o.Add(HuiChuan.IdeaList.IdeaId, c.IdeaId); //创意id     
            o.Add(HuiChuan.IdeaList.Title, ideaContent.title); //标题
            o.Add(HuiChuan.IdeaList.Description, string.Empty); //描述
            o.Add(HuiChuan.IdeaList.TemplateId, Prilarix.Common.MyConvert.ToInt(c.Style)); //模版

            ParameterArray param = new ParameterArray();
            param.Add(HuiChuan.SEMSeniorCard.IdeaId, c.IdeaId); //创意id
            param.Add(HuiChuan.SEMSeniorCard.Title, ideaContent.title); //标题
            param.Add(HuiChuan.SEMSeniorCard.Desctext, ideaContent.desc_text); //描述
            param.Add(HuiChuan.SEMSeniorCard.Showurl, ideaContent.show_url); //显示路径
            param.Add(HuiChuan.SEMSeniorCard.Targeturl, ideaContent.target_url); //目标URL
            // Only two picture keys exist for cards, so pic3 and pic4 style fields are not read
            // here.
            param.Add(HuiChuan.SEMSeniorCard.Pic1img, ideaContent.pic1_img); //图片1
            param.Add(HuiChuan.SEMSeniorCard.Pic2img, ideaContent.pic2_img); //图片2
            param.Add(HuiChuan.SEMSeniorCard.Subtitleh1_1, ideaContent.subtitle_h1_1); //栏位标题1
            param.Add(HuiChuan.SEMSeniorCard.Subtitleh1_2, ideaContent.subtitle_h1_2); //栏位标题2
            // Each card column pairs a sub-path text with a price and a URL. Texts, prices and
            // URLs are written as three consecutive pairs rather than grouped per column.
            param.Add(HuiChuan.SEMSeniorCard.Subpathtext_1, ideaContent.subpath_text_1); //子路径文本1
            param.Add(HuiChuan.SEMSeniorCard.Subpathtext_2, ideaContent.subpath_text_2); //子路径文本2
            // Prices are copied as parsed, with no numeric conversion, unlike Style and ShowMode.
            param.Add(HuiChuan.SEMSeniorCard.Subpriceh1_1, ideaContent.subprice_h1_1); //价格1
            param.Add(HuiChuan.SEMSeniorCard.Subpriceh1_2, ideaContent.subprice_h1_2); //价格2
            param.Add(HuiChuan.SEMSeniorCard.Subpathurl_1, ideaContent.subpath_url_1); //子路径URL1
            param.Add(HuiChuan.SEMSeniorCard.Subpathurl_2, ideaContent.subpath_url_2); //子路径URL2
            param.Add(HuiChuan.SEMSeniorCard.Pause, c.Paused);
            // A missing State is stored as 4. A present value keeps its integer value.
            param.Add(HuiChuan.SEMSeniorCard.State, c.State.HasValue ? (int)c.State.Value : 4);
            param.Add(HuiChuan.SEMSeniorCard.ShowMode, Prilarix.Common.MyConvert.ToInt(c.ShowMode));
            param.Add(HuiChuan.SEMSeniorCard.NegativeReason, c.RefuseReason);

            return param;
        }
        #endregion

        #region 创意列表
        /// <summary>
        /// Returns the article-detail fields, with two articles each made up of title, description
        /// and URL, and fills o with the shared list row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters GetSeniorArticleDetailIdea(IdeaInfo c, out ParameterArray o)
        {
            ParameterArray varparam = new ParameterArray();
            // A null result from Deserialize is replaced with an empty
            // Template_SeniorArticleDetail, so every article field below reads as its default.
            var ideaContent = Prilarix.Common.MyJson.Deserialize<Template_SeniorArticleDetail>(c.IdeaContent) ?? new Template_SeniorArticleDetail();

            o = new ParameterArray();//创意列表
            o.Add(HuiChuan.IdeaList.PlanId, c.PlanId); //推广计划id
            o.Add(HuiChuan.IdeaList.GroupId, c.GroupId); //推广组id
            o.Add(HuiChuan.IdeaList.IdeaId, c.IdeaId); //创意id     
            o.Add(HuiChuan.IdeaList.Title, ideaContent.title); //标题
            o.Add(HuiChuan.IdeaList.Description, string.Empty); //描述
            o.Add(HuiChuan.IdeaList.TemplateId, Prilarix.Common.MyConvert.ToInt(c.Style)); //模版

            ParameterArray param = new ParameterArray();
            param.Add(HuiChuan.SEMSeniorArticleDetails.IdeaId, c.IdeaId); //创意id
            param.Add(HuiChuan.SEMSeniorArticleDetails.Title, ideaContent.title); //标题
            param.Add(HuiChuan.SEMSeniorArticleDetails.Desctext, ideaContent.desc_text); //描述
            param.Add(HuiChuan.SEMSeniorArticleDetails.Showurl, ideaContent.show_url); //显示路径
            param.Add(HuiChuan.SEMSeniorArticleDetails.Targeturl, ideaContent.target_url); //目标URL
            param.Add(HuiChuan.SEMSeniorArticleDetails.Pic1img, ideaContent.pic1_img); //图片1
            param.Add(HuiChuan.SEMSeniorArticleDetails.Pic2img, ideaContent.pic2_img); //图片2
            // Article titles reuse the Subtitleh1 keys that other templates use for column titles.
            param.Add(HuiChuan.SEMSeniorArticleDetails.Subtitleh1_1, ideaContent.article1title); //文章1标题
            param.Add(HuiChuan.SEMSeniorArticleDetails.Subtitleh1_2, ideaContent.article2title); //文章2标题
            // Article body texts go under the Subdesch1 keys, which appear only in this template's
            // key set.
            param.Add(HuiChuan.SEMSeniorArticleDetails.Subdesch1_1, ideaContent.article1text); //文章1描述
            param.Add(HuiChuan.SEMSeniorArticleDetails.Subdesch1_2, ideaContent.article2text); //文章2描述
            // Article URLs reuse the Subpathurl keys, with the same index as the article they
            // follow.
            param.Add(HuiChuan.SEMSeniorArticleDetails.Subpathurl_1, ideaContent.article1url); //文章1URL
            param.Add(HuiChuan.SEMSeniorArticleDetails.Subpathurl_2, ideaContent.article2url); //文章2URL
            param.Add(HuiChuan.SEMSeniorArticleDetails.Pause, c.Paused);
            // A null State becomes 4.
            param.Add(HuiChuan.SEMSeniorArticleDetails.State, c.State.HasValue ? (int)c.State.Value : 4);
            param.Add(HuiChuan.SEMSeniorArticleDetails.ShowMode, Prilarix.Common.MyConvert.ToInt(c.ShowMode));
            param.Add(HuiChuan.SEMSeniorArticleDetails.NegativeReason, c.RefuseReason);

            return param;
        }
        #endregion

        #region 创意列表
        /// <summary>
        /// Returns the hotspot-guide fields, with one picture, three tags and a three-by-three grid
        /// of sub-path texts, and fills o with the shared list row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters GetSeniorHotspotGuideIdea(IdeaInfo c, out ParameterArray o)
        {
            ParameterArray varparam = new ParameterArray();
            // Template_SeniorHotspotGuide is parsed here. A null parse result falls back to an
            // empty instance, as in the other methods.
            var ideaContent = Prilarix.Common.MyJson.Deserialize<Template_SeniorHotspotGuide>(c.IdeaContent) ?? new Template_SeniorHotspotGuide();

            o = new ParameterArray();//创意列表
            o.Add(HuiChuan.IdeaList.PlanId, c.PlanId); //推广计划id
            o.Add(HuiChuan.IdeaList.GroupId, c.GroupId); //推广组id
            o.Add(HuiChuan.IdeaList.IdeaId, c.IdeaId); //创意id     
            o.Add(HuiChuan.IdeaList.Title, ideaContent.title); //标题
            o.Add(HuiChuan.IdeaList.Description, string.Empty); //描述
            o.Add(HuiChuan.IdeaList.TemplateId, Prilarix.Common.MyConvert.ToInt(c.Style)); //模版

            ParameterArray param = new ParameterArray();
            param.Add(HuiChuan.SEMSeniorHotspot.IdeaId, c.IdeaId); //创意id
            param.Add(HuiChuan.SEMSeniorHotspot.Title, ideaContent.title); //标题
            param.Add(HuiChuan.SEMSeniorHotspot.Desctext, ideaContent.desc_text); //描述
            param.Add(HuiChuan.SEMSeniorHotspot.Showurl, ideaContent.show_url); //显示路径
            param.Add(HuiChuan.SEMSeniorHotspot.Targeturl, ideaContent.target_url); //目标URL
            // This template has a single picture key, Picimg, instead of numbered picture keys.
            param.Add(HuiChuan.SEMSeniorHotspot.Picimg, ideaContent.pic_img); //图片
            // The three tags are written in order 1 to 3 under the Tag keys.
            param.Add(HuiChuan.SEMSeniorHotspot.Tag1h1, ideaContent.tag1_h1); //标签1
            param.Add(HuiChuan.SEMSeniorHotspot.Tag2h1, ideaContent.tag2_h1); //标签2  
            param.Add(HuiChuan.SEMSeniorHotspot.Tag3h1, ideaContent.tag3_h1); //标签3
            // Sub-path texts are indexed row then column, so subpath_text_2_3 is row 2, text 3.
            // Row 1 is written first, then all three URLs, then rows 2 and 3.
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathtext_1_1, ideaContent.subpath_text_1_1); //子路径文本1-1
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathtext_1_2, ideaContent.subpath_text_1_2); //子路径文本1-2
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathtext_1_3, ideaContent.subpath_text_1_3); //子路径文本1-3
            // The three URLs are grouped after the first text row. Their index matches the row
            // number, not the position among the texts.
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathurl_1, ideaContent.subpath_url_1); //子路径URL1
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathurl_2, ideaContent.subpath_url_2); //子路径URL2
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathurl_3, ideaContent.subpath_url_3); //子路径URL3
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathtext_2_1, ideaContent.subpath_text_2_1); //子路径文本2-1
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathtext_2_2, ideaContent.subpath_text_2_2); //子路径文本2-2  
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathtext_2_3, ideaContent.subpath_text_2_3); //子路径文本2-3
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathtext_3_1, ideaContent.subpath_text_3_1); //子路径文本3-1
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathtext_3_2, ideaContent.subpath_text_3_2); //子路径文本3-2  
            param.Add(HuiChuan.SEMSeniorHotspot.Subpathtext_3_3, ideaContent.subpath_text_3_3); //子路径文本3-3
            param.Add(HuiChuan.SEMSeniorHotspot.Pause, c.Paused);
            // A missing State is written as 4.
            param.Add(HuiChuan.SEMSeniorHotspot.State, c.State.HasValue ? (int)c.State.Value : 4);
            param.Add(HuiChuan.SEMSeniorHotspot.ShowMode, Prilarix.Common.MyConvert.ToInt(c.ShowMode));
            param.Add(HuiChuan.SEMSeniorHotspot.NegativeReason, c.RefuseReason);

            return param;
        }
        #endregion

        #region 创意列表
        /// <summary>
        /// Returns the booking-template fields, with one picture and three sub-paths each made up
        /// of title, price and URL, and fills o with the shared list row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters GetSeniorBookingIdea(IdeaInfo c, out ParameterArray o)
        {
            ParameterArray varparam = new ParameterArray();
            // The parse target is Template_SeniorBooking. A null result becomes an empty instance,
            // so the entries below hold defaults.
            var ideaContent = Prilarix.Common.MyJson.Deserialize<Template_SeniorBooking>(c.IdeaContent) ?? new Template_SeniorBooking();

            o = new ParameterArray();//创意列表
            o.Add(HuiChuan.IdeaList.PlanId, c.PlanId); //推广计划id
            o.Add(HuiChuan.IdeaList.GroupId, c.GroupId); //推广组id
            o.Add(HuiChuan.IdeaList.IdeaId, c.IdeaId); //创意id     
            o.Add(HuiChuan.IdeaList.Title, ideaContent.title); //标题
            o.Add(HuiChuan.IdeaList.Description, string.Empty); //描述
            o.Add(HuiChuan.IdeaList.TemplateId, Prilarix.Common.MyConvert.ToInt(c.Style)); //模版

            ParameterArray param = new ParameterArray();
            param.Add(HuiChuan.SEMSeniorServerBook.IdeaId, c.IdeaId); //创意id
            param.Add(HuiChuan.SEMSeniorServerBook.Title, ideaContent.title); //标题
            param.Add(HuiChuan.SEMSeniorServerBook.Desctext, ideaContent.desc_text); //描述
            param.Add(HuiChuan.SEMSeniorServerBook.Showurl, ideaContent.show_url); //显示路径
            param.Add(HuiChuan.SEMSeniorServerBook.Targeturl, ideaContent.target_url); //目标URL
            // One picture only, under Picimg, as in the hotspot template.
            param.Add(HuiChuan.SEMSeniorServerBook.Picimg, ideaContent.pic_img); //图片
            // Each sub-path is written as title, price, URL. The price goes under the key with the
            // extra _1 suffix, for example subpath_price_2 under Subpathh1_2_1.
            param.Add(HuiChuan.SEMSeniorServerBook.Subpathh1_1, ideaContent.subpath_h1_1); //子路径标题1
            param.Add(HuiChuan.SEMSeniorServerBook.Subpathh1_1_1, ideaContent.subpath_price_1); //子路径价格1
            param.Add(HuiChuan.SEMSeniorServerBook.Subpathurl_1, ideaContent.subpath_url_1); //子路径URL1
            param.Add(HuiChuan.SEMSeniorServerBook.Subpathh1_2, ideaContent.subpath_h1_2); //子路径标题2
            param.Add(HuiChuan.SEMSeniorServerBook.Subpathh1_2_1, ideaContent.subpath_price_2); //子路径价格2
            param.Add(HuiChuan.SEMSeniorServerBook.Subpathurl_2, ideaContent.subpath_url_2); //子路径URL2
            param.Add(HuiChuan.SEMSeniorServerBook.Subpathh1_3, ideaContent.subpath_h1_3); //子路径标题3
            // The third sub-path follows the same title, price, URL pattern as the first two.
            param.Add(HuiChuan.SEMSeniorServerBook.Subpathh1_3_1, ideaContent.subpath_price_3); //子路径价格3  
            param.Add(HuiChuan.SEMSeniorServerBook.Subpathurl_3, ideaContent.subpath_url_3); //子路径URL3
            param.Add(HuiChuan.SEMSeniorServerBook.Pause, c.Paused);
            // A null State is stored as 4.
            param.Add(HuiChuan.SEMSeniorServerBook.State, c.State.HasValue ? (int)c.State.Value : 4);
            param.Add(HuiChuan.SEMSeniorServerBook.ShowMode, Prilarix.Common.MyConvert.ToInt(c.ShowMode));
            param.Add(HuiChuan.SEMSeniorServerBook.NegativeReason, c.RefuseReason);

            return param;
        }
        #endregion

        #region 创意列表
        /// <summary>
        /// Returns the goods-card sub-chain fields, with two pictures, tag pairs, two columns of
        /// texts and two prices, and fills o with the shared list row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters GetSeniorGoodsCardSubChainIdea(IdeaInfo c, out ParameterArray o)
        {
            ParameterArray varparam = new ParameterArray();
            // Template_SeniorGoodsCardSubChain is parsed here. A null result falls back to an
            // empty template.
            var ideaContent = Prilarix.Common.MyJson.Deserialize<Template_SeniorGoodsCardSubChain>(c.IdeaContent) ?? new Template_SeniorGoodsCardSubChain();

            o = new ParameterArray();//创意列表
            o.Add(HuiChuan.IdeaList.PlanId, c.PlanId); //推广计划id
            o.Add(HuiChuan.IdeaList.GroupId, c.GroupId); //推广组id
            o.Add(HuiChuan.IdeaList.IdeaId, c.IdeaId); //创意id     
            o.Add(HuiChuan.IdeaList.Title, ideaContent.title); //标题
            o.Add(HuiChuan.IdeaList.Description, string.Empty); //描述
            o.Add(HuiChuan.IdeaList.TemplateId, Prilarix.Common.MyConvert.ToInt(c.Style)); //模版

            ParameterArray param = new ParameterArray();
            param.Add(HuiChuan.SEMSeniorCardSubChain.IdeaId, c.IdeaId); //创意id
            param.Add(HuiChuan.SEMSeniorCardSubChain.Title, ideaContent.title); //标题
            // No Desctext entry is written for this template. The title is followed directly by
            // the display and target URLs.
            param.Add(HuiChuan.SEMSeniorCardSubChain.Showurl, ideaContent.show_url); //显示路径
            param.Add(HuiChuan.SEMSeniorCardSubChain.Targeturl, ideaContent.target_url); //目标URL
            param.Add(HuiChuan.SEMSeniorCardSubChain.Pic1img, ideaContent.pic1_img); //图片1
            param.Add(HuiChuan.SEMSeniorCardSubChain.Pic2img, ideaContent.pic2_img); //图片2
            param.Add(HuiChuan.SEMSeniorCardSubChain.H1Tag1, ideaContent.tag1_1_h1); //小标签1
            param.Add(HuiChuan.SEMSeniorCardSubChain.H1Tag1, ideaContent.tag1_1_h1); //小标签1
            // Tags are indexed column then position, so tag2_1_h1 is column 2, tag 1, written
            // under H2Tag1.
            param.Add(HuiChuan.SEMSeniorCardSubChain.H1Tag2, ideaContent.tag1_2_h1); //小标签2
            param.Add(HuiChuan.SEMSeniorCardSubChain.H2Tag1, ideaContent.tag2_1_h1); //小标签2
            param.Add(HuiChuan.SEMSeniorCardSubChain.H2Tag2, ideaContent.tag2_2_h1); //小标签2
            // The two column URLs are written before the column titles they belong to.
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subpathurl_1, ideaContent.subpath_url_1); //子路径URL1
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subpathurl_2, ideaContent.subpath_url_2); //子路径URL2
            // Column titles come from subpath_text_1 and subpath_text_2 but use the Subtitleh1
            // keys.
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subtitleh1_1, ideaContent.subpath_text_1); //栏位标题1
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subtitleh1_2, ideaContent.subpath_text_2); //栏位标题2
            // The column texts use keys without an underscore before the row index
            // (Subpathtext1_1). These must be kept distinct from the Subpathtext_1_1 form used by
            // other templates.
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subpathtext1_1, ideaContent.subpath_text_1_1); //子路径文本1-1
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subpathtext1_2, ideaContent.subpath_text_1_2); //子路径文本1-2
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subpathtext2_1, ideaContent.subpath_text_2_1); //子路径文本2-1
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subpathtext2_2, ideaContent.subpath_text_2_2); //子路径文本2-2
            // The two prices are copied as parsed, in column order.
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subpriceh1_1, ideaContent.subprice_h1_1); //价格1
            param.Add(HuiChuan.SEMSeniorCardSubChain.Subpriceh1_2, ideaContent.subprice_h1_2); //价格2
            param.Add(HuiChuan.SEMSeniorCardSubChain.Pause, c.Paused);
            // As in each method here, a null State becomes 4, and a present State is stored as its
            // integer value.
            param.Add(HuiChuan.SEMSeniorCardSubChain.State, c.State.HasValue ? (int)c.State.Value : 4);
            param.Add(HuiChuan.SEMSeniorCardSubChain.ShowMode, Prilarix.Common.MyConvert.ToInt(c.ShowMode));
            param.Add(HuiChuan.SEMSeniorCardSubChain.NegativeReason, c.RefuseReason);

            return param;
        }
        #endregion
    }
}
