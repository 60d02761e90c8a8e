/*
 * Deletes a component's edit records from 25 editor tables and turns a ComponentInfo into a
 * parameter set for the table of its component kind. DeleteComponentEditEvent goes through a fixed
 * list of editor tables, issues one Delete per table and adds up the affected-row counts; both of
 * its branches visit the same tables in the same order. Every builder except Componentlist
 * deserializes bo.ComponentContent into a content type for that kind, substitutes a new empty
 * instance when the result is null, and fills a ParameterArray keyed by that table's HuiChuan
 * columns. The fields shared by those builders are component id, level, StyleType as template id,
 * the GetComponentBindings result, Pause and Status, and the content object supplies the rest.
 * Componentlist reads no content and sets only account, component id and style.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {

        /// <summary>
        /// 删除组件的编辑记录；未传入组件Id时删除全部。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteComponentEditEvent(Auth auth, params long[] datas)
        {
            // res adds up the ExecuteNonQuery result of every table, so the return value is one
            // total across all 25 tables and cannot be broken down per table; for example, 2 rows
            // removed from the title editor, 1 from the form editor and none elsewhere returns 3.
            int res = 0;
            // wb starts as null and is only reassigned in the branch that has ids, so the else
            // branch passes null to every Delete.
            WhereBuilder wb = null;
            // Because datas is a params array, a call with no ids gives an empty array of Length 0
            // and takes the else branch. Callers must not pass an explicit null array, because
            // Length is read here without a check.
            if (datas.Length > 0)
            {
                // wb is rebuilt before every Delete because each condition is made from the
                // ComponentID column of one specific editor table, combined with the whole id
                // array; a condition built for one table is not reused for the next.
                wb = HuiChuan.ComponentStructDescriptionEditor.ComponentID == datas;
                // GetAuth(auth) is evaluated again for each statement. Nothing in this method
                // groups the 25 deletes together, so if one throws, the tables before it have
                // already been processed and no count is returned.
                res += HuiChuan.ComponentStructDescriptionEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentLongLabelEditor.ComponentID == datas;
                res += HuiChuan.ComponentLongLabelEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentShortLabelEditor.ComponentID == datas;
                res += HuiChuan.ComponentShortLabelEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentHighlightsEditor.ComponentID == datas;
                res += HuiChuan.ComponentHighlightsEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentSearchBigPicEditor.ComponentID == datas;
                res += HuiChuan.ComponentSearchBigPicEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == datas;
                res += HuiChuan.ComponentSeacherThreePicEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentSinglePicEditor.ComponentID == datas;
                res += HuiChuan.ComponentSinglePicEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentTitleEditor.ComponentID == datas;
                res += HuiChuan.ComponentTitleEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentSubTitleEditor.ComponentID == datas;
                res += HuiChuan.ComponentSubTitleEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentAndroidAppEditor.ComponentID == datas;
                res += HuiChuan.ComponentAndroidAppEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == datas;
                res += HuiChuan.ComponentAndroidAppDetailEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentIosAppEditor.ComponentID == datas;
                res += HuiChuan.ComponentIosAppEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentIosAppDetailEditor.ComponentID == datas;
                // Any editor table added to or removed from this list must be changed in the else
                // branch as well, or the two paths will cover different sets of tables.
                res += HuiChuan.ComponentIosAppDetailEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentPhoneEditor.ComponentID == datas;
                res += HuiChuan.ComponentPhoneEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentFormEditor.ComponentID == datas;
                res += HuiChuan.ComponentFormEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentLongChainEditor.ComponentID == datas;
                res += HuiChuan.ComponentLongChainEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentShortChainEditor.ComponentID == datas;
                res += HuiChuan.ComponentShortChainEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentShortlabelchainEditor.ComponentID == datas;
                res += HuiChuan.ComponentShortlabelchainEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentHotGuideEditor.ComponentID == datas;
                res += HuiChuan.ComponentHotGuideEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentLongLabelChainEditor.ComponentID == datas;
                res += HuiChuan.ComponentLongLabelChainEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentGoodsCardEditor.ComponentID == datas;
                res += HuiChuan.ComponentGoodsCardEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == datas;
                res += HuiChuan.ComponentGoodsContentDetailsEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentGoodsWindowEditor.ComponentID == datas;
                res += HuiChuan.ComponentGoodsWindowEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentGoodsHologramEditor.ComponentID == datas;
                res += HuiChuan.ComponentGoodsHologramEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                wb = HuiChuan.ComponentServiceBookingEditor.ComponentID == datas;
                res += HuiChuan.ComponentServiceBookingEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
            }
            else
            {
                // wb is still null at this point, so every Delete below receives no condition. The
                // call order mirrors the if branch table for table.
                res += HuiChuan.ComponentStructDescriptionEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentLongLabelEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentShortLabelEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentHighlightsEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentSearchBigPicEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentSeacherThreePicEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentSinglePicEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentTitleEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentSubTitleEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentAndroidAppEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentAndroidAppDetailEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentIosAppEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentIosAppDetailEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentPhoneEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentFormEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentLongChainEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentShortChainEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentShortlabelchainEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentHotGuideEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentLongLabelChainEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentGoodsCardEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentGoodsContentDetailsEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentGoodsWindowEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentGoodsHologramEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
                res += HuiChuan.ComponentServiceBookingEditor.Delete(wb).ExecuteNonQuery(GetAuth(auth));
            }
            // The result counts rows only; it does not tell the caller which tables had matching
            // records.
            return res;
        }


        /// <summary>
        /// 组件列表参数。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters Componentlist(long accountId, ComponentInfo bo)
        {
            // accountId is stored as its own column here, whereas the content builders below pass
            // it only into GetComponentBindings. ComponentContent is not read at all by this
            // builder.
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentList.AccountId, accountId);
            ps.Add(HuiChuan.ComponentList.ComponentId, bo.ComponentId);
            // In this builder StyleType is written to the ComponentStyle column; the content
            // builders write the same StyleType value to their ComponentTemplateId column instead.
            ps.Add(HuiChuan.ComponentList.ComponentStyle, bo.StyleType);
            return ps;
        }

        /// <summary>
        /// 长标签组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentLongLabel(long accountId, ComponentInfo bo)
        {
            // If Deserialize returns null, the ?? on the next line replaces it with a new
            // Component_LabelText, so the property reads of bs below never dereference null. Those
            // fields then carry whatever defaults that type has.
            var bs = MyJson.Deserialize<Component_LabelText>(bo.ComponentContent);
            bs = bs ?? new Component_LabelText();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentLongLabel.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentLongLabel.ComponentLevel, bo.ComponentLevel);
            // The template id column receives bo.StyleType; ComponentInfo has no separate template
            // field in this code.
            ps.Add(HuiChuan.ComponentLongLabel.ComponentTemplateId, bo.StyleType);
            // GetComponentBindings receives both the account and the component, and its result is
            // stored unchanged as the bindings column.
            ps.Add(HuiChuan.ComponentLongLabel.ComponentBindings, GetComponentBindings(accountId, bo));
            // The first text slot of the content becomes Label1, the second becomes Text1, and the
            // first click link becomes TargetUrl1.
            ps.Add(HuiChuan.ComponentLongLabel.Label1, bs.c_text_text_1);
            ps.Add(HuiChuan.ComponentLongLabel.Text1, bs.c_text_text_2);
            ps.Add(HuiChuan.ComponentLongLabel.TargetUrl1, bs.c_click_url_link_1);
            // Pause and Status come from bo itself, not from the deserialized content, which is
            // the same in every builder here.
            ps.Add(HuiChuan.ComponentLongLabel.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentLongLabel.Status, bo.Status);
            return ps;
        }

        /// <summary>
        /// 短标签组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentShortLabel(long accountId, ComponentInfo bo)
        {
            // This builder uses the same Component_LabelText content and the same slot mapping as
            // ComponentLongLabel; only the target table and its unsuffixed column names differ.
            var bs = MyJson.Deserialize<Component_LabelText>(bo.ComponentContent);
            bs = bs ?? new Component_LabelText();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentShortLabel.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentShortLabel.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentShortLabel.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentShortLabel.ComponentBindings, GetComponentBindings(accountId, bo));
            ps.Add(HuiChuan.ComponentShortLabel.Label, bs.c_text_text_1);
            ps.Add(HuiChuan.ComponentShortLabel.Text, bs.c_text_text_2);
            ps.Add(HuiChuan.ComponentShortLabel.TargetUrl, bs.c_click_url_link_1);
            ps.Add(HuiChuan.ComponentShortLabel.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentShortLabel.Status, bo.Status);
            return ps;
        }
        /// <summary>
        /// 结构化描述组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentStructDescription(long accountId, ComponentInfo bo)
        {
            // The three text slots map in order: c_text_text_1 to Description1, c_text_text_2 to
            // Description2, and c_text_text_3 to Description3.
            var bs = MyJson.Deserialize<Component_StructuredDescription>(bo.ComponentContent);
            bs = bs ?? new Component_StructuredDescription();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentStructDescription.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentStructDescription.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentStructDescription.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentStructDescription.ComponentBindings, GetComponentBindings(accountId, bo));
            ps.Add(HuiChuan.ComponentStructDescription.Description1, bs.c_text_text_1);
            ps.Add(HuiChuan.ComponentStructDescription.Description2, bs.c_text_text_2);
            ps.Add(HuiChuan.ComponentStructDescription.Description3, bs.c_text_text_3);
            ps.Add(HuiChuan.ComponentStructDescription.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentStructDescription.Status, bo.Status);
            return ps;
        }
        /// <summary>
        /// 高光区单图片组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentHighlights(long accountId, ComponentInfo bo)
        {
            // Component_SingleGraph is shared by the highlights, search big picture and single
            // picture builders, and each of them copies only c_image_url and c_image_id from it.
            var bs = MyJson.Deserialize<Component_SingleGraph>(bo.ComponentContent);
            bs = bs ?? new Component_SingleGraph();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentHighlights.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentHighlights.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentHighlights.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentHighlights.ComponentBindings, GetComponentBindings(accountId, bo));
            ps.Add(HuiChuan.ComponentHighlights.ImageUrl, bs.c_image_url);
            ps.Add(HuiChuan.ComponentHighlights.ImageID, bs.c_image_id);
            ps.Add(HuiChuan.ComponentHighlights.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentHighlights.Status, bo.Status);
            return ps;
        }
        /// <summary>
        /// 搜索区大图组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentSearchBigPic(long accountId, ComponentInfo bo)
        {

            // The mapping is identical to ComponentHighlights; only the HuiChuan table whose
            // columns are used differs.
            var bs = MyJson.Deserialize<Component_SingleGraph>(bo.ComponentContent);
            bs = bs ?? new Component_SingleGraph();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentSearchBigPic.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentSearchBigPic.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentSearchBigPic.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentSearchBigPic.ComponentBindings, GetComponentBindings(accountId, bo));
            ps.Add(HuiChuan.ComponentSearchBigPic.ImageUrl, bs.c_image_url);
            ps.Add(HuiChuan.ComponentSearchBigPic.ImageID, bs.c_image_id);
            ps.Add(HuiChuan.ComponentSearchBigPic.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentSearchBigPic.Status, bo.Status);
            return ps;
        }
        /// <summary>
        /// 单图片组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentSinglePic(long accountId, ComponentInfo bo)
        {
            // The same single-image mapping again, this time keyed by the ComponentSinglePic
            // columns.
            var bs = MyJson.Deserialize<Component_SingleGraph>(bo.ComponentContent);
            bs = bs ?? new Component_SingleGraph();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentSinglePic.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentSinglePic.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentSinglePic.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentSinglePic.ComponentBindings, GetComponentBindings(accountId, bo));
            ps.Add(HuiChuan.ComponentSinglePic.ImageUrl, bs.c_image_url);
            ps.Add(HuiChuan.ComponentSinglePic.ImageID, bs.c_image_id);
            ps.Add(HuiChuan.ComponentSinglePic.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentSinglePic.Status, bo.Status);
            return ps;
        }



        /// <summary>
        /// 搜索区三图组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentSeacherThreePic(long accountId, ComponentInfo bo)
        {
            // Component_ThreePictures supplies three parallel slots. Picture n gives ImageUrl n,
            // Image n ID and Url n, while titles use text slots 1 to 3 and descriptions use text
            // slots 4 to 6.
            var bs = MyJson.Deserialize<Component_ThreePictures>(bo.ComponentContent);
            bs = bs ?? new Component_ThreePictures();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentSeacherThreePic.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentSeacherThreePic.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentSeacherThreePic.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentSeacherThreePic.ComponentBindings, GetComponentBindings(accountId, bo));
            // The three image URLs are added first, then the three image ids, then the three click
            // links; the number in each name links a column to its source slot.
            ps.Add(HuiChuan.ComponentSeacherThreePic.ImageUrl1, bs.c_image_url_picture_1);
            ps.Add(HuiChuan.ComponentSeacherThreePic.ImageUrl2, bs.c_image_url_picture_2);
            ps.Add(HuiChuan.ComponentSeacherThreePic.ImageUrl3, bs.c_image_url_picture_3);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Image1ID, bs.c_image_id_picture_1);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Image2ID, bs.c_image_id_picture_2);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Image3ID, bs.c_image_id_picture_3);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Url1, bs.c_click_url_link_1);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Url2, bs.c_click_url_link_2);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Url3, bs.c_click_url_link_3);
            // Title n reads c_text_text_n; for example, Title3 takes c_text_text_3.
            ps.Add(HuiChuan.ComponentSeacherThreePic.Title1, bs.c_text_text_1);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Title2, bs.c_text_text_2);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Title3, bs.c_text_text_3);
            // Description slots are offset by three from the title slots, so Describe1 reads
            // c_text_text_4 and Describe3 reads c_text_text_6; a content object with only three
            // texts leaves every description at its default.
            ps.Add(HuiChuan.ComponentSeacherThreePic.Describe1, bs.c_text_text_4);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Describe2, bs.c_text_text_5);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Describe3, bs.c_text_text_6);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentSeacherThreePic.Status, bo.Status);
            return ps;
        }
        /// <summary>
        /// 底部引导条组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentLongChain(long accountId, ComponentInfo bo)
        {
            // Both ComponentLongChain and ComponentShortChain parse Component_ShortSubchain and
            // copy its c_text and c_click_url; the two differ only in the table they target.
            var bs = MyJson.Deserialize<Component_ShortSubchain>(bo.ComponentContent);
            bs = bs ?? new Component_ShortSubchain();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentLongChain.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentLongChain.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentLongChain.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentLongChain.ComponentBindings, GetComponentBindings(accountId, bo));
            // The text and the click URL are written together, and no check is made here that the
            // URL is present.
            ps.Add(HuiChuan.ComponentLongChain.Text, bs.c_text);
            ps.Add(HuiChuan.ComponentLongChain.Click_url, bs.c_click_url);
            ps.Add(HuiChuan.ComponentLongChain.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentLongChain.Status, bo.Status);
            return ps;
        }
        /// <summary>
        /// 底部文字引导组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentShortChain(long accountId, ComponentInfo bo)
        {
            // The same Component_ShortSubchain mapping as ComponentLongChain, keyed by the
            // ComponentShortChain columns.
            var bs = MyJson.Deserialize<Component_ShortSubchain>(bo.ComponentContent);
            bs = bs ?? new Component_ShortSubchain();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentShortChain.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentShortChain.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentShortChain.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentShortChain.ComponentBindings, GetComponentBindings(accountId, bo));
            ps.Add(HuiChuan.ComponentShortChain.Text, bs.c_text);
            ps.Add(HuiChuan.ComponentShortChain.Click_url, bs.c_click_url);
            ps.Add(HuiChuan.ComponentShortChain.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentShortChain.Status, bo.Status);
            return ps;
        }
        /// <summary>
        /// 短标签子链组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentShortlabelchain(long accountId, ComponentInfo bo)
        {
            // The first slot carries both a plain text (c_text_text_1) and a link text
            // (c_text_link_1) with its URL; slots 2 and 3 carry only a link text and a URL.
            var bs = MyJson.Deserialize<Component_ShortLabelSubChain>(bo.ComponentContent);
            bs = bs ?? new Component_ShortLabelSubChain();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentShortlabelchain.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentShortlabelchain.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentShortlabelchain.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentShortlabelchain.ComponentBindings, GetComponentBindings(accountId, bo));
            // Text_text_1 comes from the plain text field, while Text_link_n and Url_link_n come
            // in pairs from c_text_link_n and c_click_url_link_n.
            ps.Add(HuiChuan.ComponentShortlabelchain.Text_text_1, bs.c_text_text_1);
            ps.Add(HuiChuan.ComponentShortlabelchain.Text_link_1, bs.c_text_link_1);
            ps.Add(HuiChuan.ComponentShortlabelchain.Url_link_1, bs.c_click_url_link_1);
            ps.Add(HuiChuan.ComponentShortlabelchain.Text_link_2, bs.c_text_link_2);
            ps.Add(HuiChuan.ComponentShortlabelchain.Url_link_2, bs.c_click_url_link_2);
            ps.Add(HuiChuan.ComponentShortlabelchain.Text_link_3, bs.c_text_link_3);
            ps.Add(HuiChuan.ComponentShortlabelchain.Url_link_3, bs.c_click_url_link_3);
            ps.Add(HuiChuan.ComponentShortlabelchain.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentShortlabelchain.Status, bo.Status);
            return ps;
        }
        /// <summary>
        /// 热力优势导航组件参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ComponentHotGuide(long accountId, ComponentInfo bo)
        {
            // The content object is named j in this builder. It provides twelve text slots and
            // three click links.
            var j = MyJson.Deserialize<Component_HotAdvantageNavigation>(bo.ComponentContent);
            j = j ?? new Component_HotAdvantageNavigation();
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ComponentHotGuide.ComponentID, bo.ComponentId);
            ps.Add(HuiChuan.ComponentHotGuide.ComponentLevel, bo.ComponentLevel);
            ps.Add(HuiChuan.ComponentHotGuide.ComponentTemplateId, bo.StyleType);
            ps.Add(HuiChuan.ComponentHotGuide.ComponentBindings, GetComponentBindings(accountId, bo));
            // The texts are grouped around the links: texts 1 to 6 are followed by link 1, texts 7
            // to 9 by link 2, and texts 10 to 12 by link 3, with each column reading the slot of
            // the same number.
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_1, j.c_text_text_1);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_2, j.c_text_text_2);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_3, j.c_text_text_3);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_4, j.c_text_text_4);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_5, j.c_text_text_5);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_6, j.c_text_text_6);
            // Url_link_1 is added after the sixth text rather than after the third, so the first
            // group holds six texts and the later groups hold three each.
            ps.Add(HuiChuan.ComponentHotGuide.Url_link_1, j.c_click_url_link_1);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_7, j.c_text_text_7);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_8, j.c_text_text_8);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_9, j.c_text_text_9);
            ps.Add(HuiChuan.ComponentHotGuide.Url_link_2, j.c_click_url_link_2);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_10, j.c_text_text_10);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_11, j.c_text_text_11);
            ps.Add(HuiChuan.ComponentHotGuide.Text_text_12, j.c_text_text_12);
            ps.Add(HuiChuan.ComponentHotGuide.Url_link_3, j.c_click_url_link_3);
            // As in every builder here, Pause and Status are added last and come straight from bo.
            ps.Add(HuiChuan.ComponentHotGuide.Pause, bo.Pause);
            ps.Add(HuiChuan.ComponentHotGuide.Status, bo.Status);
            return ps;
        }
    }
}
