/*
 * Turns a stored ad component record into a flat parameter set for one HuiChuan component row,
 * with one builder per component kind. Every builder follows the same path: it deserializes
 * ComponentInfo.ComponentContent into a kind-specific content class and swaps a null result for an
 * empty instance. It then writes the shared header (ID, level, template from StyleType, bindings
 * JSON), copies the kind's content fields onto HuiChuan column keys, and closes with Pause and
 * Status. The four app builders also parse the button ID as a number and, when it is positive,
 * attach one material-library relation. No state is shared between calls, and each builder returns
 * a new ParameterArray.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region #长文组件

        /// <summary>
        /// Builds the long-label chain row: two texts and one click link on top of the common
        /// header. The NoInlining attribute, here and on each sibling builder, stops the JIT from
        /// inlining the method, so each builder keeps its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentLongLabelChainRow(long accountId, ComponentInfo componentInfo)
        {
            // ComponentContent holds the kind-specific JSON. When deserialization yields null, the
            // check below puts a default object in its place, so the field reads that follow never
            // dereference null and the content columns carry that class's default values.
            var content = MyJson.Deserialize<Component_LongLabelSubChain>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_LongLabelSubChain();
            }

            // The header columns come first and are written the same way in every builder. The
            // template ID column is filled from StyleType, not from any field in the content JSON.
            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentLongLabelChain.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentLongLabelChain.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentLongLabelChain.ComponentTemplateId, componentInfo.StyleType);
            // The bindings column is computed on each call from accountId and the whole
            // componentInfo, rather than read from the content JSON.
            p.Add(HuiChuan.ComponentLongLabelChain.ComponentBindings, GetComponentBingdingsJson(accountId, componentInfo));
            p.Add(HuiChuan.ComponentLongLabelChain.Text_text_1, content.c_text_text_1);
            p.Add(HuiChuan.ComponentLongLabelChain.Text_text_2, content.c_text_text_2);
            p.Add(HuiChuan.ComponentLongLabelChain.Url_link_1, content.c_click_url_link_1);
            // Pause and Status come from the ComponentInfo record, not from the content JSON. A
            // component whose content deserialized to null therefore still carries its paused
            // state and status.
            p.Add(HuiChuan.ComponentLongLabelChain.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentLongLabelChain.Status, componentInfo.Status);
            return p;
        }

        #endregion

        #region #商品卡免组件

        /// <summary>
        /// Builds the goods-card row: nine texts, one click link and one picture given both as a
        /// URL and as an ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentGoodsCardRow(long accountId, ComponentInfo componentInfo)
        {
            // A null deserialization result still produces a full row, because the null check
            // below puts an empty Component_CommodityCard in its place.
            var content = MyJson.Deserialize<Component_CommodityCard>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_CommodityCard();
            }

            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentGoodsCard.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentGoodsCard.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentGoodsCard.ComponentTemplateId, componentInfo.StyleType);
            p.Add(HuiChuan.ComponentGoodsCard.ComponentBindings, GetComponentBingdingsJson(accountId, componentInfo));
            // Texts 1 to 9 map one-to-one onto Text_text_1 to Text_text_9. Adding a text slot
            // needs both a content property and a matching HuiChuan column key.
            p.Add(HuiChuan.ComponentGoodsCard.Text_text_1, content.c_text_text_1);
            p.Add(HuiChuan.ComponentGoodsCard.Text_text_2, content.c_text_text_2);
            p.Add(HuiChuan.ComponentGoodsCard.Text_text_3, content.c_text_text_3);
            p.Add(HuiChuan.ComponentGoodsCard.Text_text_4, content.c_text_text_4);
            p.Add(HuiChuan.ComponentGoodsCard.Text_text_5, content.c_text_text_5);
            p.Add(HuiChuan.ComponentGoodsCard.Text_text_6, content.c_text_text_6);
            p.Add(HuiChuan.ComponentGoodsCard.Text_text_7, content.c_text_text_7);
            p.Add(HuiChuan.ComponentGoodsCard.Text_text_8, content.c_text_text_8);
            p.Add(HuiChuan.ComponentGoodsCard.Text_text_9, content.c_text_text_9);
            p.Add(HuiChuan.ComponentGoodsCard.Url_link_1, content.c_click_url_link_1);
            // The picture is sent twice, once as a URL and once as an ID. The two values are
            // copied independently, so one can be set while the other is empty.
            p.Add(HuiChuan.ComponentGoodsCard.Image_url_picture_1, content.c_image_url_picture_1);
            p.Add(HuiChuan.ComponentGoodsCard.Image_id_picture_1, content.c_image_id_picture_1);
            p.Add(HuiChuan.ComponentGoodsCard.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentGoodsCard.Status, componentInfo.Status);
            return p;
        }

        #endregion

        #region #商品详情组件

        /// <summary>
        /// Builds the product-detail row. It is laid out as two groups of two texts plus a link,
        /// followed by two pictures, each sent as a URL and an ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentGoodsContentDetailsRow(long accountId, ComponentInfo componentInfo)
        {
            var content = MyJson.Deserialize<Component_ProductDetails>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_ProductDetails();
            }

            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentGoodsContentDetails.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentGoodsContentDetails.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentGoodsContentDetails.ComponentTemplateId, componentInfo.StyleType);
            p.Add(HuiChuan.ComponentGoodsContentDetails.ComponentBindings, GetComponentBingdingsJson(accountId, componentInfo));
            // Group one is texts 1 and 2 with link 1. Group two repeats the pattern with texts 3
            // and 4 and link 2, so the columns are added by group rather than by type.
            p.Add(HuiChuan.ComponentGoodsContentDetails.Text_text_1, content.c_text_text_1);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Text_text_2, content.c_text_text_2);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Url_link_1, content.c_click_url_link_1);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Text_text_3, content.c_text_text_3);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Text_text_4, content.c_text_text_4);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Url_link_2, content.c_click_url_link_2);
            // Each picture's URL and ID are added together under matching Image_url_picture_N and
            // Image_id_picture_N keys.
            p.Add(HuiChuan.ComponentGoodsContentDetails.Image_url_picture_1, content.c_image_url_picture_1);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Image_id_picture_1, content.c_image_id_picture_1);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Image_url_picture_2, content.c_image_url_picture_2);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Image_id_picture_2, content.c_image_id_picture_2);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentGoodsContentDetails.Status, componentInfo.Status);
            return p;
        }

        #endregion

        #region #商品橱窗组件

        /// <summary>
        /// Builds the shop-window row: four groups of two texts and a link, then four pictures.
        /// That gives eight texts, four links and four URL/ID picture pairs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentGoodsWindowRow(long accountId, ComponentInfo componentInfo)
        {
            var content = MyJson.Deserialize<Component_ShopWindow>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_ShopWindow();
            }

            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentGoodsWindow.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentGoodsWindow.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentGoodsWindow.ComponentTemplateId, componentInfo.StyleType);
            p.Add(HuiChuan.ComponentGoodsWindow.ComponentBindings, GetComponentBingdingsJson(accountId, componentInfo));
            // Group k uses texts 2k-1 and 2k with link k. For example, group 3 is Text_text_5,
            // Text_text_6 and Url_link_3.
            p.Add(HuiChuan.ComponentGoodsWindow.Text_text_1, content.c_text_text_1);
            p.Add(HuiChuan.ComponentGoodsWindow.Text_text_2, content.c_text_text_2);
            p.Add(HuiChuan.ComponentGoodsWindow.Url_link_1, content.c_click_url_link_1);
            p.Add(HuiChuan.ComponentGoodsWindow.Text_text_3, content.c_text_text_3);
            p.Add(HuiChuan.ComponentGoodsWindow.Text_text_4, content.c_text_text_4);
            p.Add(HuiChuan.ComponentGoodsWindow.Url_link_2, content.c_click_url_link_2);
            p.Add(HuiChuan.ComponentGoodsWindow.Text_text_5, content.c_text_text_5);
            p.Add(HuiChuan.ComponentGoodsWindow.Text_text_6, content.c_text_text_6);
            p.Add(HuiChuan.ComponentGoodsWindow.Url_link_3, content.c_click_url_link_3);
            p.Add(HuiChuan.ComponentGoodsWindow.Text_text_7, content.c_text_text_7);
            p.Add(HuiChuan.ComponentGoodsWindow.Text_text_8, content.c_text_text_8);
            p.Add(HuiChuan.ComponentGoodsWindow.Url_link_4, content.c_click_url_link_4);
            // Pictures 1 to 4 follow in ascending order, each as a URL/ID pair.
            p.Add(HuiChuan.ComponentGoodsWindow.Image_url_picture_1, content.c_image_url_picture_1);
            p.Add(HuiChuan.ComponentGoodsWindow.Image_id_picture_1, content.c_image_id_picture_1);
            p.Add(HuiChuan.ComponentGoodsWindow.Image_url_picture_2, content.c_image_url_picture_2);
            p.Add(HuiChuan.ComponentGoodsWindow.Image_id_picture_2, content.c_image_id_picture_2);
            p.Add(HuiChuan.ComponentGoodsWindow.Image_url_picture_3, content.c_image_url_picture_3);
            p.Add(HuiChuan.ComponentGoodsWindow.Image_id_picture_3, content.c_image_id_picture_3);
            p.Add(HuiChuan.ComponentGoodsWindow.Image_url_picture_4, content.c_image_url_picture_4);
            p.Add(HuiChuan.ComponentGoodsWindow.Image_id_picture_4, content.c_image_id_picture_4);
            p.Add(HuiChuan.ComponentGoodsWindow.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentGoodsWindow.Status, componentInfo.Status);
            return p;
        }

        #endregion

        #region #商品全息组件

        /// <summary>
        /// Builds the goods-hologram row. Unlike the other goods builders, it writes its single
        /// picture before the five texts and the closing link.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentGoodsHologramRow(long accountId, ComponentInfo componentInfo)
        {
            var content = MyJson.Deserialize<Component_HologramOfGoods>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_HologramOfGoods();
            }

            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentGoodsHologram.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentGoodsHologram.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentGoodsHologram.ComponentTemplateId, componentInfo.StyleType);
            p.Add(HuiChuan.ComponentGoodsHologram.ComponentBindings, GetComponentBingdingsJson(accountId, componentInfo));
            p.Add(HuiChuan.ComponentGoodsHologram.Image_url_picture_1, content.c_image_url_picture_1);
            p.Add(HuiChuan.ComponentGoodsHologram.Image_id_picture_1, content.c_image_id_picture_1);
            // The five texts map in order onto Text_text_1 to Text_text_5, and the only link comes
            // after all of them.
            p.Add(HuiChuan.ComponentGoodsHologram.Text_text_1, content.c_text_text_1);
            p.Add(HuiChuan.ComponentGoodsHologram.Text_text_2, content.c_text_text_2);
            p.Add(HuiChuan.ComponentGoodsHologram.Text_text_3, content.c_text_text_3);
            p.Add(HuiChuan.ComponentGoodsHologram.Text_text_4, content.c_text_text_4);
            p.Add(HuiChuan.ComponentGoodsHologram.Text_text_5, content.c_text_text_5);
            p.Add(HuiChuan.ComponentGoodsHologram.Url_link_1, content.c_click_url_link_1);
            p.Add(HuiChuan.ComponentGoodsHologram.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentGoodsHologram.Status, componentInfo.Status);
            return p;
        }

        #endregion

        #region #服务预约组件

        /// <summary>
        /// Builds the service-booking row. It carries the same content columns as the long-label
        /// chain row: two texts and one click link.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentServiceBookingRow(long accountId, ComponentInfo componentInfo)
        {
            var content = MyJson.Deserialize<Component_ServiceBooking>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_ServiceBooking();
            }

            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentServiceBooking.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentServiceBooking.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentServiceBooking.ComponentTemplateId, componentInfo.StyleType);
            p.Add(HuiChuan.ComponentServiceBooking.ComponentBindings, GetComponentBingdingsJson(accountId, componentInfo));
            // The content class is read only for these three slots; the rest of the row comes from
            // ComponentInfo and the bindings call.
            p.Add(HuiChuan.ComponentServiceBooking.Text_text_1, content.c_text_text_1);
            p.Add(HuiChuan.ComponentServiceBooking.Text_text_2, content.c_text_text_2);
            p.Add(HuiChuan.ComponentServiceBooking.Url_link_1, content.c_click_url_link_1);
            p.Add(HuiChuan.ComponentServiceBooking.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentServiceBooking.Status, componentInfo.Status);
            return p;
        }

        #endregion

        #region #Android下载组件

        /// <summary>
        /// Builds the Android download row. It takes the auth context instead of a bare account ID
        /// because ctx does two jobs: it supplies ctx.AccountId for the bindings, and it is passed
        /// to GetAppIdByPackageId when filling the Appid column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentAndroidAppRow(QuaveNor.Auth ctx, ComponentInfo componentInfo)
        {
            var content = MyJson.Deserialize<Component_SingleAndroidAppDownload>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_SingleAndroidAppDownload();
            }

            // The bindings are computed once here and reused when the header is written.
            var componentBindings = GetComponentBingdingsJson(ctx.AccountId, componentInfo);
            // c_button_id_button_1 is parsed as a long, with 0 passed as the fallback. The parsed
            // number decides below whether a material-library relation is attached.
            var pAppIdRow_App = MyConvert.ToLong(content.c_button_id_button_1, 0);

            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentAndroidApp.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentAndroidApp.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentAndroidApp.ComponentTemplateId, componentInfo.StyleType);
            p.Add(HuiChuan.ComponentAndroidApp.ComponentBindings, componentBindings);
            // The generic content slots are renamed here: text 1 becomes the description, texts 2
            // and 3 the two tags, and text 4 the developer.
            p.Add(HuiChuan.ComponentAndroidApp.Desc, content.c_text_text_1);
            p.Add(HuiChuan.ComponentAndroidApp.Tag1, content.c_text_text_2);
            p.Add(HuiChuan.ComponentAndroidApp.Tag2, content.c_text_text_3);
            // The same button ID feeds two columns. Appid gets whatever GetAppIdByPackageId
            // returns for it, while Channelid gets the parsed number itself. Each call parses the
            // same string that pAppIdRow_App came from.
            p.Add(HuiChuan.ComponentAndroidApp.Appid, this.GetAppIdByPackageId(ctx, MyConvert.ToLong(content.c_button_id_button_1, 0)));
            p.Add(HuiChuan.ComponentAndroidApp.Channelid, MyConvert.ToLong(content.c_button_id_button_1, 0));
            // Package name, display name, icon, download URL and version are all read from the
            // button_1 properties of the content.
            p.Add(HuiChuan.ComponentAndroidApp.Apppackagename, content.c_package_name_button_1);
            p.Add(HuiChuan.ComponentAndroidApp.Appname, content.c_text_button_1);
            p.Add(HuiChuan.ComponentAndroidApp.Apppic, content.c_image_url_button_1);
            p.Add(HuiChuan.ComponentAndroidApp.Appdownloadurl, content.c_download_url_button_1);
            p.Add(HuiChuan.ComponentAndroidApp.Appversionname, content.c_package_version_button_1);
            p.Add(HuiChuan.ComponentAndroidApp.Appdeveloper, content.c_text_text_4);
            // Links 1 and 2 are reused as the privacy URL and the permission URL, in that order.
            p.Add(HuiChuan.ComponentAndroidApp.Appprivacy, content.c_click_url_link_1);
            p.Add(HuiChuan.ComponentAndroidApp.Apppermission, content.c_click_url_link_2);

            // 组件广告商品信息，目前暂时只用在应用组件和短剧组件
            var materialLib = new List<MaterialLibRelationVo>();

            // The relation list stays empty unless the parsed ID is positive. For example, ID 4521
            // yields one entry with LibType AdvApp, LibId 4521 and IndexInMaterial 1, while an ID
            // of 0 or below yields none.
            if (pAppIdRow_App > 0)
            {
                var item = new MaterialLibRelationVo();
                item.LibType = (int)MaterialLibRelationType.AdvApp;
                item.LibId = pAppIdRow_App;
                item.IndexInMaterial = 1;
                materialLib.Add(item);
            }

            // The array is added even when it is empty, so this builder always writes the
            // MaterialLibRelations column. At most one element is ever produced.
            p.Add(HuiChuan.ComponentAndroidApp.MaterialLibRelations, materialLib.ToArray());

            p.Add(HuiChuan.ComponentAndroidApp.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentAndroidApp.Status, componentInfo.Status);
            return p;
        }

        #endregion

        #region #Android应用详情组件

        /// <summary>
        /// Builds the Android app-detail row. It adds a long description and six screenshot URLs to
        /// the download row's columns and handles Appid, Channelid and the relation the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentAndroidAppDetailRow(QuaveNor.Auth ctx, ComponentInfo componentInfo)
        {
            var content = MyJson.Deserialize<Component_AndroidAppDetails>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_AndroidAppDetails();
            }

            var componentBindings = GetComponentBingdingsJson(ctx.AccountId, componentInfo);
            var pAppIdRow_App = MyConvert.ToLong(content.c_button_id_button_1, 0);

            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentAndroidAppDetail.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentAndroidAppDetail.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentAndroidAppDetail.ComponentTemplateId, componentInfo.StyleType);
            p.Add(HuiChuan.ComponentAndroidAppDetail.ComponentBindings, componentBindings);
            // The slot mapping differs from Add_ComponentAndroidAppRow: here Desc reads the button
            // text and Appname reads text 1. The tags and developer also sit one slot later (texts
            // 3, 4 and 5), because text 2 is the long description.
            p.Add(HuiChuan.ComponentAndroidAppDetail.Desc, content.c_text_button_1);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Longdesc, content.c_text_text_2);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Tag1, content.c_text_text_3);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Tag2, content.c_text_text_4);
            // Only picture URLs are sent for the six images; this builder writes no picture ID.
            p.Add(HuiChuan.ComponentAndroidAppDetail.Pic1img, content.c_image_url_picture_1);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Pic2img, content.c_image_url_picture_2);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Pic3img, content.c_image_url_picture_3);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Pic4img, content.c_image_url_picture_4);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Pic5img, content.c_image_url_picture_5);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Pic6img, content.c_image_url_picture_6);
            // As in the download row, Appid goes through GetAppIdByPackageId with ctx, while
            // Channelid takes the parsed button ID directly.
            p.Add(HuiChuan.ComponentAndroidAppDetail.Appid, this.GetAppIdByPackageId(ctx, MyConvert.ToLong(content.c_button_id_button_1, 0)));
            p.Add(HuiChuan.ComponentAndroidAppDetail.Channelid, MyConvert.ToLong(content.c_button_id_button_1, 0));
            p.Add(HuiChuan.ComponentAndroidAppDetail.Apppackagename, content.c_package_name_button_1);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Appname, content.c_text_text_1);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Apppic, content.c_image_url_button_1);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Appdownloadurl, content.c_download_url_button_1);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Appversionname, content.c_package_version_button_1);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Appdeveloper, content.c_text_text_5);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Appprivacy, content.c_click_url_link_1);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Apppermission, content.c_click_url_link_2);

            // 组件广告商品信息，目前暂时只用在应用组件和短剧组件
            var materialLib = new List<MaterialLibRelationVo>();

            // This uses the same check as the download row. A positive button ID adds a single
            // AdvApp relation at IndexInMaterial 1; otherwise an empty array is sent.
            if (pAppIdRow_App > 0)
            {
                var item = new MaterialLibRelationVo();
                item.LibType = (int)MaterialLibRelationType.AdvApp;
                item.LibId = pAppIdRow_App;
                item.IndexInMaterial = 1;
                materialLib.Add(item);
            }

            p.Add(HuiChuan.ComponentAndroidAppDetail.MaterialLibRelations, materialLib.ToArray());

            p.Add(HuiChuan.ComponentAndroidAppDetail.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentAndroidAppDetail.Status, componentInfo.Status);
            return p;
        }

        #endregion

        #region #IOS下载组件

        /// <summary>
        /// Builds the iOS download row. It needs only the account ID because no lookup is made: the
        /// Appid column takes the parsed button ID directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentIosAppRow(long accountId, ComponentInfo componentInfo)
        {
            var content = MyJson.Deserialize<Component_SingleIOSAppDownload>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_SingleIOSAppDownload();
            }

            // The button ID is parsed here for the relation check and parsed again for Appid
            // below, both times from the same c_button_id_button_1 string.
            var pAppIdRow_App = MyConvert.ToLong(content.c_button_id_button_1, 0);

            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentIosApp.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentIosApp.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentIosApp.ComponentTemplateId, componentInfo.StyleType);
            p.Add(HuiChuan.ComponentIosApp.ComponentBindings, GetComponentBingdingsJson(accountId, componentInfo));
            // Unlike the Android row, the iOS row writes no package name, version, developer,
            // privacy or permission column, and no Channelid.
            p.Add(HuiChuan.ComponentIosApp.Appname, content.c_text_button_1);
            p.Add(HuiChuan.ComponentIosApp.Desc, content.c_text_text_1);
            p.Add(HuiChuan.ComponentIosApp.Tag1, content.c_text_text_2);
            p.Add(HuiChuan.ComponentIosApp.Tag2, content.c_text_text_3);
            p.Add(HuiChuan.ComponentIosApp.Appid, MyConvert.ToLong(content.c_button_id_button_1, 0));
            p.Add(HuiChuan.ComponentIosApp.Apppic, content.c_image_url_button_1);
            p.Add(HuiChuan.ComponentIosApp.Appdownloadurl, content.c_download_url_button_1);

            var materialLib = new List<MaterialLibRelationVo>();

            if (pAppIdRow_App > 0)
            {
                var item = new MaterialLibRelationVo();
                // iOS relations use AdvIosApp instead of AdvApp. Otherwise the rule is the same:
                // one entry at index 1 when the ID is positive, none otherwise.
                item.LibType = (int)MaterialLibRelationType.AdvIosApp;
                item.LibId = pAppIdRow_App;
                item.IndexInMaterial = 1;
                materialLib.Add(item);
            }

            // The array is sent even when empty, just as in the Android builders.
            p.Add(HuiChuan.ComponentIosApp.MaterialLibRelations, materialLib.ToArray());

            p.Add(HuiChuan.ComponentIosApp.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentIosApp.Status, componentInfo.Status);
            return p;
        }

        #endregion

        #region #IOS应用详情组件

        /// <summary>
        /// Builds the iOS app-detail row: the iOS download columns plus a long description and six
        /// screenshot URLs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters Add_ComponentIosAppDetailRow(long accountId, ComponentInfo componentInfo)
        {
            var content = MyJson.Deserialize<Component_IOSAppDetails>(componentInfo.ComponentContent);
            if (content == null)
            {
                content = new Component_IOSAppDetails();
            }

            var pAppIdRow_App = MyConvert.ToLong(content.c_button_id_button_1, 0);

            var p = new ParameterArray();
            p.Add(HuiChuan.ComponentIosAppDetail.ComponentID, componentInfo.ComponentId);
            p.Add(HuiChuan.ComponentIosAppDetail.ComponentLevel, componentInfo.ComponentLevel);
            p.Add(HuiChuan.ComponentIosAppDetail.ComponentTemplateId, componentInfo.StyleType);
            p.Add(HuiChuan.ComponentIosAppDetail.ComponentBindings, GetComponentBingdingsJson(accountId, componentInfo));
            // As in the Android detail row, Appname comes from text 1 and Desc from the button
            // text, the reverse of the iOS download row. The tags move to texts 3 and 4 because
            // text 2 is the long description.
            p.Add(HuiChuan.ComponentIosAppDetail.Appname, content.c_text_text_1);
            p.Add(HuiChuan.ComponentIosAppDetail.Desc, content.c_text_button_1);
            p.Add(HuiChuan.ComponentIosAppDetail.Longdesc, content.c_text_text_2);
            p.Add(HuiChuan.ComponentIosAppDetail.Tag1, content.c_text_text_3);
            p.Add(HuiChuan.ComponentIosAppDetail.Tag2, content.c_text_text_4);
            // Screenshots 1 to 6 are sent as URLs only, in ascending order.
            p.Add(HuiChuan.ComponentIosAppDetail.Pic1img, content.c_image_url_picture_1);
            p.Add(HuiChuan.ComponentIosAppDetail.Pic2img, content.c_image_url_picture_2);
            p.Add(HuiChuan.ComponentIosAppDetail.Pic3img, content.c_image_url_picture_3);
            p.Add(HuiChuan.ComponentIosAppDetail.Pic4img, content.c_image_url_picture_4);
            p.Add(HuiChuan.ComponentIosAppDetail.Pic5img, content.c_image_url_picture_5);
            p.Add(HuiChuan.ComponentIosAppDetail.Pic6img, content.c_image_url_picture_6);
            // Appid is the parsed button ID with no lookup, and the same number drives the
            // relation check below.
            p.Add(HuiChuan.ComponentIosAppDetail.Appid, MyConvert.ToLong(content.c_button_id_button_1, 0));
            p.Add(HuiChuan.ComponentIosAppDetail.Apppic, content.c_image_url_button_1);
            p.Add(HuiChuan.ComponentIosAppDetail.Appdownloadurl, content.c_download_url_button_1);

            var materialLib = new List<MaterialLibRelationVo>();

            // With button ID 980 this adds one AdvIosApp relation with LibId 980 at
            // IndexInMaterial 1. With ID 0 the array written below is empty.
            if (pAppIdRow_App > 0)
            {
                var item = new MaterialLibRelationVo();
                item.LibType = (int)MaterialLibRelationType.AdvIosApp;
                item.LibId = pAppIdRow_App;
                item.IndexInMaterial = 1;
                materialLib.Add(item);
            }

            p.Add(HuiChuan.ComponentIosAppDetail.MaterialLibRelations, materialLib.ToArray());

            // Pause and Status close the row, as in every builder here.
            p.Add(HuiChuan.ComponentIosAppDetail.Pause, componentInfo.Pause);
            p.Add(HuiChuan.ComponentIosAppDetail.Status, componentInfo.Status);
            return p;
        }

        #endregion

    }
}
