/*
 * Wraps a set of remote component operations, each as a nested class holding a pair of static Post
 * overloads and its own request and response shapes. A caller picks an operation class and calls
 * Post with either an Auth or an AuthVelsalix credential plus that operation's arguments. The Auth
 * form goes through ApiGateway.PostJsonWithAuth and the AuthVelsalix form through
 * ApiGateway.PostJson. Arguments are packed into a nested Model that becomes the payload, and
 * replies are read into a nested Data or into the shared MComponentReturn and ErrorObj types. The
 * Component_ classes are separate property bags for the different component styles, and no Post
 * method here refers to them. Nothing is cached or shared between calls: each Post makes exactly
 * one ApiGateway call and hands back its result unchanged.
 */
using System;
using QuaveNor;
using QuaveNor.Ali.SEM;
using Prilarix.Common;
using SdkGateway;

namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// Outer container with no members of its own. The reply and error shapes shared by several
    /// operations sit at this level, so a change to MComponentReturn or ErrorObj reaches every
    /// operation that returns them or derives from them.
    /// </summary>
    public class Component
    {
        //获得组件模板数据
        public class GetComponentTemplates
        {
            /// <summary>
            /// The Auth overload goes through PostJsonWithAuth, and the AuthVelsalix overload below
            /// goes through PostJson. Both must send the same operation name string, or the two
            /// credential kinds would reach different endpoints.
            /// </summary>
            public static Result<Data> Post(Auth auth)
            {

                // The payload is a bare new Object() with no properties, so no argument reaches
                // the gateway; only the credential and the operation name differ between callers.
                return ApiGateway.PostJsonWithAuth<Data>(auth, "aliyun.sp.Component.GetComponentTemplates", new Object());
            }

            public static Result<Data> Post(AuthVelsalix header)
            {

                // Mirrors the Auth overload exactly except for the credential type and the gateway
                // method, so a change to the payload or the result type has to be made in both.
                return ApiGateway.PostJson<Data>(header, "aliyun.sp.Component.GetComponentTemplates", new Object());
            }
            /// <summary>
            /// Reply shape for the template query; the templates come back wrapped in a single
            /// array property rather than as a bare array.
            /// </summary>
            [System.Serializable()]
            public class Data
            {
                /// <summary>
                /// If the reply carries no templates, this may be null or empty depending on how
                /// ApiGateway fills it, so callers should check before iterating.
                /// </summary>
                public Item[] componentTemplates { get; set; }
            }

            [System.Serializable()]
            public class Item
            {
                /// <summary>
                /// componentType and styleType are integers here, while typeAndSubtype is a string,
                /// so code that matches a template by type needs to pick which form it compares.
                /// </summary>
                public Int32 componentType { get; set; }
                public Int32 styleType { get; set; }
                /// <summary>
                /// The template body arrives as an opaque string; nothing in this file parses it.
                /// </summary>
                public String templateContent { get; set; }
                public String templateName { get; set; }
                public String typeAndSubtype { get; set; }
            }
        }

        /// <summary>
        /// Common reply for write operations. DeleteComponent and
        /// UpdateComponentSwitchByCampaignIds return it directly, and AddComponent, UpdateComponent
        /// and GetComponentSwitchByCampaignIds extend it with their own extra array.
        /// </summary>
        [System.Serializable()]
        public class MComponentReturn
        {
            /// <summary>
            /// code and message describe the call as a whole, while errorObjList holds the
            /// per-entry errors, so one reply can carry both a code and a list of individual
            /// failures.
            /// </summary>
            public Int32 code { get; set; }
            public String message { get; set; }
            /// <summary>
            /// successIds and componentIds are separate arrays of 64-bit ids with no link between
            /// them in this type; a caller that needs the mapping has to work it out from the
            /// contents.
            /// </summary>
            public Int64[] successIds { get; set; }
            public Int64[] componentIds { get; set; }
            /// <summary>
            /// Per-entry errors. This can be null when there are none, so check before reading it.
            /// </summary>
            public ErrorObj[] errorObjList { get; set; }
        }

        /// <summary>
        /// One error entry. It carries both a componentId and an integer index, and the text fields
        /// (field, invalidValue, errorCode, errorMsg) give detail for that entry.
        /// </summary>
        [System.Serializable()]
        public class ErrorObj
        {
            public String alias { get; set; }
            public Int64 componentId { get; set; }
            public String errorCode { get; set; }
            public String errorMsg { get; set; }
            public String field { get; set; }
            /// <summary>
            /// index is an Int32 while componentId is an Int64; keep these types as they are so
            /// values read from a reply fit without truncation.
            /// </summary>
            public Int32 index { get; set; }
            public String invalidValue { get; set; }
            public String materialName { get; set; }
        }

        /// <summary>
        /// Component record sent by AddComponent and UpdateComponent and returned in their
        /// Data.components. Int64 ids and Int32 flags are value types, so a field the caller leaves
        /// unset is sent as 0 rather than left out.
        /// </summary>
        [System.Serializable()]
        public class ComponentApi
        {
            /// <summary>
            /// The five *LibRelations arrays are plain Int64 id lists. They default to null, which
            /// differs from an empty array if the serializer writes nulls.
            /// </summary>
            public Int64[] appLibRelations { get; set; }
            public Int64[] componentAdgroupTypeScope { get; set; }
            public Int64[] componentCampaignScope { get; set; }
            /// <summary>
            /// A single string that holds the component body. None of the typed Component_ classes
            /// below is converted into it anywhere in this file, so the caller must build this
            /// string itself.
            /// </summary>
            public String componentContent { get; set; }
            /// <summary>
            /// On AddComponent this is usually left at 0; on UpdateComponent it is the value that
            /// picks which record changes, so a 0 here would not point at an existing component.
            /// </summary>
            public Int64 componentId { get; set; }
            public Int32 componentLevel { get; set; }
            /// <summary>
            /// pause and status are Int32 rather than bool, so any integer can be sent; this file
            /// does not restrict the range.
            /// </summary>
            public Int32 pause { get; set; }
            /// <summary>
            /// componentTemplateType is a string, whereas the template Item reports componentType
            /// as an Int32 and typeAndSubtype as a string, so a value copied from a template Item
            /// has to come from the string field.
            /// </summary>
            public String componentTemplateType { get; set; }
            public Int64[] imageLibRelations { get; set; }
            public String negativeReason { get; set; }
            public Int64[] phoneLibRelations { get; set; }
            public Int32 status { get; set; }
            /// <summary>
            /// styleType appears both here and as a separate argument to AddComponent and
            /// UpdateComponent; the two are sent side by side, and nothing here forces them to
            /// match.
            /// </summary>
            public Int32 styleType { get; set; }
            public Int64[] videoLibRelations { get; set; }
        }

        /// <summary>
        /// Three parallel text slots with no link or image. Unlike the request and reply types, the
        /// Component_ classes are not marked Serializable.
        /// </summary>
        public class Component_StructuredDescription
        {
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_text_text_3 { get; set; }
        }

        /// <summary>
        /// Two text slots and one link, in declaration order text 1, text 2, link 1.
        /// </summary>
        public class Component_LabelText
        {
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_click_url_link_1 { get; set; }
        }

          //获取单图及文－通用样式
        public class Component_SingleGraph
        {
            /// <summary>
            /// Image URL paired with its Int64 id. Most image slots in the other Component_ classes
            /// follow the same url-then-id pairing.
            /// </summary>
            public string c_image_url { get; set; }
            public long c_image_id { get; set; }
        }

  //获取短文字－子链推广
        public class Component_ShortLabelSubChain
        {
            /// <summary>
            /// Slot 1 has an extra c_text_text_1 plus the c_text_link_1 / c_click_url_link_1 pair;
            /// slots 2 and 3 have only the link pair.
            /// </summary>
            public string c_text_text_1 { get; set; }
            public string c_text_link_1 { get; set; }
            /// <summary>
            /// Link n pairs c_text_link_n with c_click_url_link_n, so filling a third sub-link
            /// means setting both c_text_link_3 and c_click_url_link_3.
            /// </summary>
            public string c_click_url_link_1 { get; set; }
            /// <summary>
            ///  选填，第二个子链的导航文字
            /// </summary>
            public string c_text_link_2 { get; set; }
            /// <summary>
            ///  选填，第二个子链的导航文字对应的落地页
            /// </summary>
            public string c_click_url_link_2 { get; set; }

            /// <summary>
            /// 选填，第三个子链的导航文字
            /// </summary>
            public string c_text_link_3 { get; set; }
            /// <summary>
            /// 选填，第三个子链的导航文字对应的落地页
            /// </summary>
            public string c_click_url_link_3 { get; set; }

        }
        
        /// <summary>
        /// The smallest link shape: one text and one click URL, with no numeric suffix, unlike the
        /// suffixed fields in the other classes.
        /// </summary>
        public class Component_ShortSubchain
        {
            /// <summary>
            /// Component_Telephone further down has the same two properties, but the two are
            /// separate classes with no shared base, so neither can be assigned to the other.
            /// </summary>
            public string c_text { get; set; }
            public string c_click_url { get; set; }
        }
        
        //获取长文字－子链推广
        public class Component_LongLabelSubChain
        {
            /// <summary>
            /// Same property set as Component_LabelText and Component_ServiceBooking, yet each is
            /// its own type, so a change to one does not carry over to the others.
            /// </summary>
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_click_url_link_1 { get; set; }
        }

        //单应用下载样式－适用IOS版
        public class Component_SingleIOSAppDownload
        {
            /// <summary>
            /// One download button. It is made up of c_text_button_1, c_download_url_button_1,
            /// c_image_url_button_1 and the two Int64 ids c_image_id_button_1 and
            /// c_button_id_button_1, plus three free text slots.
            /// </summary>
            public string c_text_button_1 { get; set; }
            public string c_text_text_1 { get; set; }

            /// <summary>
            /// The text slots run from 1 to 3, and the button fields all carry the suffix
            /// _button_1, so there is exactly one button and the text numbering is separate from
            /// it.
            /// </summary>
            public string c_text_text_2 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_download_url_button_1 { get; set; }
            public string c_image_url_button_1 { get; set; }
            public long c_image_id_button_1 { get; set; }
            public long c_button_id_button_1 { get; set; }
        }

        //支持多应用样式－IOS版
        public class Component_IOSMultiApp
        {
            /// <summary>
            /// In declaration order, c_text_button_n is followed by c_text_text_n for n = 1..3, so
            /// button 2 goes with c_text_text_2. The image, download and id fields for each button
            /// come afterwards.
            /// </summary>
            public string c_text_button_1 { get; set; }
            public string c_text_text_1 { get; set; }
            public string c_text_button_2 { get; set; }

            public string c_text_text_2 { get; set; }
            public string c_text_button_3 { get; set; }
            public string c_text_text_3 { get; set; }
            /// <summary>
            /// Per button n there are four fields: c_image_url_button_n, c_image_id_button_n,
            /// c_download_url_button_n and c_button_id_button_n. For example, n = 3 uses the four
            /// fields ending in _button_3.
            /// </summary>
            public string c_image_url_button_1 { get; set; }
            public long c_image_id_button_1 { get; set; }
            public string c_download_url_button_1 { get; set; }
            public long c_button_id_button_1 { get; set; }
            public string c_image_url_button_2 { get; set; }
            public long c_image_id_button_2 { get; set; }
            public string c_download_url_button_2 { get; set; }
            public long c_button_id_button_2 { get; set; }
            public string c_image_url_button_3 { get; set; }
            public long c_image_id_button_3 { get; set; }
            public string c_download_url_button_3 { get; set; }
            public long c_button_id_button_3 { get; set; }
        }

      
        /// <summary>
        /// Text 1, text 2 and link 1, the same layout as Component_LabelText.
        /// </summary>
        public class Component_ServiceBooking
        {
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_click_url_link_1 { get; set; }
        }

        public class Component_Telephone
        {
            /// <summary>
            /// Unsuffixed text and click URL, the same shape as Component_ShortSubchain.
            /// </summary>
            public string c_text { get; set; }
            public string c_click_url { get; set; }
        }

        public class Component_Form
        {
            /// <summary>
            /// Four text slots and one button text. This shape has no URL field at all.
            /// </summary>
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_text_4 { get; set; }
            public string c_text_button_1 { get; set; }
        }

        public class Component_ShopWindow
        {
            /// <summary>
            /// In declaration order the texts come in pairs, each followed by a link, so group n
            /// uses c_text_text_(2n-1), c_text_text_2n and c_click_url_link_n. For example, n = 3
            /// uses texts 5 and 6 with link 3, and n = 4 uses texts 7 and 8 with link 4.
            /// </summary>
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_click_url_link_1 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_text_4 { get; set; }
            public string c_click_url_link_2 { get; set; }
            public string c_text_text_5 { get; set; }
            public string c_text_text_6 { get; set; }
            public string c_click_url_link_3 { get; set; }
            public string c_text_text_7 { get; set; }
            public string c_text_text_8 { get; set; }
            public string c_click_url_link_4 { get; set; }
            /// <summary>
            /// Four picture slots follow the four text groups, each a URL with an Int64 id. The
            /// picture number lines up with the group number n above only by index.
            /// </summary>
            public string c_image_url_picture_1 { get; set; }
            public long c_image_id_picture_1 { get; set; }
            public string c_image_url_picture_2 { get; set; }
            public long c_image_id_picture_2 { get; set; }
            public string c_image_url_picture_3 { get; set; }
            public long c_image_id_picture_3 { get; set; }
            public string c_image_url_picture_4 { get; set; }
            public long c_image_id_picture_4 { get; set; }
        }
        public class Component_ProductDetails
        {
            /// <summary>
            /// Two groups of the same text, text, link pattern as Component_ShopWindow: texts 1 and
            /// 2 with link 1, then texts 3 and 4 with link 2, followed by two picture URL/id pairs.
            /// </summary>
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_click_url_link_1 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_text_4 { get; set; }
            public string c_click_url_link_2 { get; set; }
            public string c_image_url_picture_1 { get; set; }
            public long c_image_id_picture_1 { get; set; }
            public string c_image_url_picture_2 { get; set; }
            public long c_image_id_picture_2 { get; set; }
        }
        public class Component_HologramOfGoods
        {
            /// <summary>
            /// Five text slots, one link and one picture. Here c_image_id_picture_1 is declared as
            /// a string, so code shared with the long-typed picture ids in other classes cannot
            /// assign between them directly.
            /// </summary>
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_text_4 { get; set; }
            public string c_text_text_5 { get; set; }
            public string c_click_url_link_1 { get; set; }
            public string c_image_url_picture_1 { get; set; }
            public string c_image_id_picture_1 { get; set; }
        }
        
        public class Component_HotAdvantageNavigation
        {
            /// <summary>
            /// The grouping is uneven in declaration order: texts 1–6 come before link 1, texts 7–9
            /// before link 2, and texts 10–12 before link 3. The first group therefore has six
            /// texts and the later two have three each.
            /// </summary>
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_text_4 { get; set; }
            public string c_text_text_5 { get; set; }
            public string c_text_text_6 { get; set; }
            public string c_click_url_link_1 { get; set; }
            public string c_text_text_7 { get; set; }
            public string c_text_text_8 { get; set; }
            public string c_text_text_9 { get; set; }
            public string c_click_url_link_2 { get; set; }
            public string c_text_text_10 { get; set; }
            public string c_text_text_11 { get; set; }
            public string c_text_text_12 { get; set; }
            public string c_click_url_link_3 { get; set; }
            
        }

        public class Component_IOSAppDetails
        {
            //字段
            public string c_text_text_1 { get; set; }
            //按钮
            public string c_text_button_1 { get; set; }
            //字段
            public string c_text_text_3 { get; set; }
            /// <summary>
            /// The text slots are declared in the order 1, 3, 4, 2, so declaration order does not
            /// follow the suffix number. Match fields by name, not by position.
            /// </summary>
            public string c_text_text_4 { get; set; }
            public string c_text_text_2 { get; set; }
            //下载按钮
            public string c_download_url_button_1 { get; set; }
            //图片1
            public string c_image_url_button_1 { get; set; }
            /// <summary>
            /// The button image and the button id are Int64 values. The six picture pairs that
            /// follow also use Int64 ids, unlike the string ids in Component_AndroidAppDetails.
            /// </summary>
            public long c_image_id_button_1 { get; set; }
            //按钮
            public long c_button_id_button_1 { get; set; }
            //图片2
            public string c_image_url_picture_1 { get; set; }
            /// <summary>
            /// The picture suffixes run 1–6, so for every n in that range there is one
            /// c_image_url_picture_n paired with one c_image_id_picture_n.
            /// </summary>
            public long c_image_id_picture_1 { get; set; }
            //图片3
            public string c_image_url_picture_2 { get; set; }
            public long c_image_id_picture_2 { get; set; }
            //图片4
            public string c_image_url_picture_3 { get; set; }
            public long c_image_id_picture_3 { get; set; }
            //图片5
            public string c_image_url_picture_4 { get; set; }
            public long c_image_id_picture_4 { get; set; }
            //图片6
            public string c_image_url_picture_5 { get; set; }
            public long c_image_id_picture_5 { get; set; }
            //图片7
            public string c_image_url_picture_6 { get; set; }
            public long c_image_id_picture_6 { get; set; }
        }
        
        
        //多图文样式
        public class Component_ThreePictures
        {
            /// <summary>
            /// The texts are declared as 1, 4, link 1; 2, 5, link 2; 3, 6, link 3. So group n uses
            /// c_text_text_n and c_text_text_(n+3) with link n, and for example n = 2 uses texts 2
            /// and 5.
            /// </summary>
            public string c_text_text_1 { get; set; }
            public string c_text_text_4 { get; set; }
            public string c_click_url_link_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_text_text_5 { get; set; }
            public string c_click_url_link_2 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_text_6 { get; set; }
            public string c_click_url_link_3 { get; set; }
          
            /// <summary>
            /// One picture per group, for three URL/id pairs in total, matching the three link
            /// groups above by number.
            /// </summary>
            public string c_image_url_picture_1 { get; set; }
            public long c_image_id_picture_1 { get; set; }
            public string c_image_url_picture_2 { get; set; }
            public long c_image_id_picture_2 { get; set; }
            public string c_image_url_picture_3 { get; set; }
            public long c_image_id_picture_3 { get; set; }
            
        }

        
        //商品卡样式
        public class Component_CommodityCard
        {
            //字段
            public string c_text_text_1 { get; set; }
            //字段
            public string c_text_text_2 { get; set; }
            //分享
            public string c_text_text_3 { get; set; }
            //收藏
            public string c_text_text_4 { get; set; }
            //比价
            public string c_text_text_5 { get; set; }
            //字段
            public string c_text_text_6 { get; set; }
            //字段
            public string c_text_text_7 { get; set; }
            //字段
            public string c_text_text_8 { get; set; }
            //字段
            public string c_text_text_9 { get; set; }
            //链接至跳转URL
            public string c_click_url_link_1 { get; set; }
            //图片
            public string c_image_url_picture_1 { get; set; }
            /// <summary>
            /// This picture id is a string rather than the long used in most other classes, so it
            /// cannot be copied straight from the Int64 ids held in the *LibRelations arrays of
            /// ComponentApi.
            /// </summary>
            public string c_image_id_picture_1 { get; set; }
        }
        
        
        //APP详情卡
        public class Component_AndroidAppDetails
        {
            /// <summary>
            /// The button fields here, including c_image_id_button_1 and c_button_id_button_1, are
            /// all strings, while the six picture ids further down are long. Both types appear in
            /// this one class.
            /// </summary>
            public string c_text_button_1 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_text_4 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_text_text_1 { get; set; }
            public string c_download_url_button_1 { get; set; }
            public string c_image_url_button_1 { get; set; }
            public string c_image_id_button_1 { get; set; }
            public string c_button_id_button_1 { get; set; }
            /// <summary>
            /// Android shapes add a package name and a package version to each button, and the iOS
            /// shapes have neither field.
            /// </summary>
            public string c_package_name_button_1 { get; set; }
            public string c_package_version_button_1 { get; set; }
            /// <summary>
            /// Text 5 and the two click links follow the button block. In declaration order they
            /// are separate from the text slots 1–4 declared above.
            /// </summary>
            public string c_text_text_5 { get; set; }
            public string c_click_url_link_1 { get; set; }
            public string c_click_url_link_2 { get; set; }
            public string c_image_url_picture_1 { get; set; }
            /// <summary>
            /// Six picture URL/id pairs numbered 1–6, with Int64 ids.
            /// </summary>
            public long c_image_id_picture_1 { get; set; }
            public string c_image_url_picture_2 { get; set; }
            public long c_image_id_picture_2 { get; set; }
            public string c_image_url_picture_3 { get; set; }
            public long c_image_id_picture_3 { get; set; }
            public string c_image_url_picture_4 { get; set; }
            public long c_image_id_picture_4 { get; set; }
            public string c_image_url_picture_5 { get; set; }
            public long c_image_id_picture_5 { get; set; }
            public string c_image_url_picture_6 { get; set; }
            public long c_image_id_picture_6 { get; set; }
        }
        //单Android应用下载
        public class Component_SingleAndroidAppDownload
        {
            //字段
            public string c_text_text_1 { get; set; }
            /// <summary>
            /// Texts 1–3 come first, then one button block, then text 4 and two links. This is the
            /// same layout as a single button group in Component_AndroidMultiApp.
            /// </summary>
            public string c_text_text_2 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_button_1 { get; set; }
            //下载按钮
            public string c_download_url_button_1 { get; set; }
            public string c_image_url_button_1 { get; set; }
            /// <summary>
            /// The image id is long while the button id just below is string. When copying between
            /// the Android classes, check each id type, because the same name does not always have
            /// the same type.
            /// </summary>
            public long c_image_id_button_1 { get; set; }
            public string c_button_id_button_1 { get; set; }
            public string c_package_name_button_1 { get; set; }
            public string c_package_version_button_1 { get; set; }
            public string c_text_text_4 { get; set; }
            //应用详情
            public string c_click_url_link_1 { get; set; }
            //应用隐私权限
            public string c_click_url_link_2 { get; set; }
        }


        public class Component_AndroidMultiApp
        {
            /// <summary>
            /// The three leading texts are shared. After them, each button n has a block:
            /// c_text_button_n, its image URL and id, download URL, button id, package name and
            /// package version, then c_text_text_(n+3) and links 2n-1 and 2n. For example, button 2
            /// uses c_text_text_5 and links 3 and 4.
            /// </summary>
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_button_1 { get; set; }
            public string c_image_url_button_1 { get; set; }
            /// <summary>
            /// In this class both c_image_id_button_n and c_button_id_button_n are long, whereas
            /// Component_SingleAndroidAppDownload declares its button id as a string.
            /// </summary>
            public long c_image_id_button_1 { get; set; }
            public string c_download_url_button_1 { get; set; }
            public long c_button_id_button_1 { get; set; }
            public string c_package_name_button_1 { get; set; }
            public string c_package_version_button_1 { get; set; }
            public string c_text_text_4 { get; set; }
            public string c_click_url_link_1 { get; set; }
            public string c_click_url_link_2 { get; set; }
            public string c_text_button_2 { get; set; }
            public string c_image_url_button_2 { get; set; }
            public long c_image_id_button_2 { get; set; }
            public string c_download_url_button_2 { get; set; }
            public long c_button_id_button_2 { get; set; }
            public string c_package_name_button_2 { get; set; }
            public string c_package_version_button_2 { get; set; }
            public string c_text_text_5 { get; set; }
            public string c_click_url_link_3 { get; set; }
            public string c_click_url_link_4 { get; set; }
            /// <summary>
            /// Button 3 block: with n = 3 the formula gives c_text_text_6 and links 5 and 6, which
            /// matches the last fields declared.
            /// </summary>
            public string c_text_button_3 { get; set; }
            public string c_image_url_button_3 { get; set; }
            public long c_image_id_button_3 { get; set; }
            public string c_download_url_button_3 { get; set; }
            public long c_button_id_button_3 { get; set; }
            public string c_package_name_button_3 { get; set; }
            public string c_package_version_button_3 { get; set; }
            public string c_text_text_6 { get; set; }
            public string c_click_url_link_5 { get; set; }
            public string c_click_url_link_6 { get; set; }
        }
        
        //创建Component
        public class AddComponent
        {
            /// <summary>
            /// Packs components and styleType into a Model and sends it; the arguments are passed
            /// on unchecked, so a null or empty components array reaches ApiGateway as it is.
            /// </summary>
            public static Result<Data> Post(Auth auth, ComponentApi[] components, Int32 styleType)
            {

                return ApiGateway.PostJsonWithAuth<Data>(auth, "aliyun.sp.Component.AddComponent", new Model { components = components, styleType = styleType });
            }

            /// <summary>
            /// Same payload as the Auth overload, sent through PostJson with the AuthVelsalix
            /// header.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, ComponentApi[] components, Int32 styleType)
            {

                return ApiGateway.PostJson<Data>(header, "aliyun.sp.Component.AddComponent", new Model { components = components, styleType = styleType });
            }

            /// <summary>
            /// Request body for this operation only. UpdateComponent has an identical but separate
            /// Model, so changing this one does not change the update payload.
            /// </summary>
            [System.Serializable()]
            public class Model
            {
                public ComponentApi[] components { get; set; }
                public Int32 styleType { get; set; }
            }

            /// <summary>
            /// Extends MComponentReturn with the component records, so one reply carries code,
            /// message, success ids, errors and the returned records together.
            /// </summary>
            [System.Serializable()]
            public class Data : MComponentReturn
            {
                /// <summary>
                /// Reuses ComponentApi, so any field added there for requests is also expected in
                /// this reply.
                /// </summary>
                public ComponentApi[] components { get; set; }
            }
        }

        //删除组件
        public class DeleteComponent
        {
            /// <summary>
            /// Takes only ids; the payload is a Model holding that single array, and the reply is
            /// the shared MComponentReturn with no extra fields.
            /// </summary>
            public static Result<MComponentReturn> Post(Auth auth, Int64[] componentIds)
            {

                return ApiGateway.PostJsonWithAuth<MComponentReturn>(auth, "aliyun.sp.Component.DeleteComponent", new Model { componentIds = componentIds });
            }

            /// <summary>
            /// AuthVelsalix counterpart that builds the same single-array Model.
            /// </summary>
            public static Result<MComponentReturn> Post(AuthVelsalix header, Int64[] componentIds)
            {

                return ApiGateway.PostJson<MComponentReturn>(header, "aliyun.sp.Component.DeleteComponent", new Model { componentIds = componentIds });
            }

            [System.Serializable()]
            public class Model
            {
                /// <summary>
                /// Int64 ids, the same type as componentId in ComponentApi and ErrorObj, so ids
                /// from either can be passed straight in.
                /// </summary>
                public Int64[] componentIds { get; set; }
            }
        }

        //GetComponentIdByAdgroupIds
        public class GetComponentIdByAdgroupIds
        {
            /// <summary>
            /// Sends ad group ids together with a styleType. The reply groups component ids by ad
            /// group, not as one flat list.
            /// </summary>
            public static Result<Data> Post(Auth auth, Int64[] adgroupIds, Int32 styleType)
            {

                return ApiGateway.PostJsonWithAuth<Data>(auth, "aliyun.sp.Component.GetComponentIdByAdgroupIds", new Model { adgroupIds = adgroupIds, styleType = styleType });
            }

            /// <summary>
            /// Same Model through PostJson, so both credential kinds send an identical payload.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, Int64[] adgroupIds, Int32 styleType)
            {

                return ApiGateway.PostJson<Data>(header, "aliyun.sp.Component.GetComponentIdByAdgroupIds", new Model { adgroupIds = adgroupIds, styleType = styleType });
            }

            [System.Serializable()]
            public class Model
            {
                public Int64[] adgroupIds { get; set; }
                public Int32 styleType { get; set; }
            }

            [System.Serializable()]
            public class Data
            {
                /// <summary>
                /// The outer property and the inner Item property share the name groupComponentIds:
                /// the outer one is an array of Item records, and the inner one is a plain Int64
                /// array.
                /// </summary>
                public Item[] groupComponentIds { get; set; }
            }

            [System.Serializable()]
            public class Item
            {
                /// <summary>
                /// Each Item pairs one adgroupId with its own array of component ids; match replies
                /// to requested ad groups by this field, not by position.
                /// </summary>
                public Int64 adgroupId { get; set; }
                public Int64[] groupComponentIds { get; set; }
            }
        }

        //GetComponentIdByCampaignIds
        public class GetComponentIdByCampaignIds
        {
            /// <summary>
            /// Campaign counterpart of GetComponentIdByAdgroupIds, sending campaign ids with a
            /// styleType.
            /// </summary>
            public static Result<Data> Post(Auth auth, Int64[] campaignIds, Int32 styleType)
            {

                return ApiGateway.PostJsonWithAuth<Data>(auth, "aliyun.sp.Component.GetComponentIdByCampaignIds", new Model { campaignIds = campaignIds, styleType = styleType });
            }

            /// <summary>
            /// Identical payload sent through PostJson for the AuthVelsalix header.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, Int64[] campaignIds, Int32 styleType)
            {

                return ApiGateway.PostJson<Data>(header, "aliyun.sp.Component.GetComponentIdByCampaignIds", new Model { campaignIds = campaignIds, styleType = styleType });
            }

            [System.Serializable()]
            public class Model
            {
                /// <summary>
                /// The declaration order (styleType before campaignIds) differs from the ad group
                /// Model; whether that changes the serialized key order depends on ApiGateway's
                /// serializer.
                /// </summary>
                public Int32 styleType { get; set; }
                public Int64[] campaignIds { get; set; }
            }

            [System.Serializable()]
            public class Data
            {
                /// <summary>
                /// As with the ad group query, the outer Item array and the inner Int64 array both
                /// have the name campaignComponentIds.
                /// </summary>
                public Item[] campaignComponentIds { get; set; }
            }

            [System.Serializable()]
            public class Item
            {
                /// <summary>
                /// Each Item holds the component ids for the single campaignId beside it.
                /// </summary>
                public Int64[] campaignComponentIds { get; set; }
                public Int64 campaignId { get; set; }
            }
        }

        //GetComponentSwitchByCampaignIds
        public class GetComponentSwitchByCampaignIds
        {
            /// <summary>
            /// Sends only campaign ids, with no styleType. The reply extends MComponentReturn with
            /// one flag entry per plan.
            /// </summary>
            public static Result<Data> Post(Auth auth, Int64[] campaignIds)
            {

                return ApiGateway.PostJsonWithAuth<Data>(auth, "aliyun.sp.Component.GetComponentSwitchByCampaignIds", new Model { campaignIds = campaignIds });
            }

            /// <summary>
            /// AuthVelsalix counterpart that sends the same campaign id array.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, Int64[] campaignIds)
            {

                return ApiGateway.PostJson<Data>(header, "aliyun.sp.Component.GetComponentSwitchByCampaignIds", new Model { campaignIds = campaignIds });
            }

            [System.Serializable()]
            public class Model
            {
                public Int64[] campaignIds { get; set; }
            }

            [System.Serializable()]
            public class Data : MComponentReturn
            {
                /// <summary>
                /// The request is keyed by campaignIds but each reply entry is keyed by planId, so
                /// a caller matching replies to requests has to compare campaign ids against
                /// planId.
                /// </summary>
                public Item[] planComponentFlagList { get; set; }
            }

            [System.Serializable()]
            public class Item
            {
                /// <summary>
                /// An Int32 flag, the same type that UpdateComponentSwitchByCampaignIds takes, so a
                /// value read here can be sent back unchanged.
                /// </summary>
                public Int32 componentFlag { get; set; }
                public Int64 planId { get; set; }
            }
        }

        //更新Component
        public class UpdateComponent
        {
            /// <summary>
            /// Same argument list and payload shape as AddComponent.Post but under a different
            /// operation name; each ComponentApi needs a componentId so that it refers to an
            /// existing record.
            /// </summary>
            public static Result<Data> Post(Auth auth, ComponentApi[] components, Int32 styleType)
            {

                return ApiGateway.PostJsonWithAuth<Data>(auth, "aliyun.sp.Component.UpdateComponent", new Model { components = components, styleType = styleType });
            }

            /// <summary>
            /// AuthVelsalix counterpart that builds the same Model.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, ComponentApi[] components, Int32 styleType)
            {

                return ApiGateway.PostJson<Data>(header, "aliyun.sp.Component.UpdateComponent", new Model { components = components, styleType = styleType });
            }

            /// <summary>
            /// Separate from AddComponent.Model even though the fields are identical; keep the two
            /// in step by hand if the payload changes.
            /// </summary>
            [System.Serializable()]
            public class Model
            {
                public ComponentApi[] components { get; set; }
                public Int32 styleType { get; set; }
            }

            /// <summary>
            /// Reply with the same shape as AddComponent.Data: the shared return fields plus the
            /// updated component records.
            /// </summary>
            [System.Serializable()]
            public class Data : MComponentReturn
            {
                public ComponentApi[] components { get; set; }
            }
        }

        //更新组件开关
        public class UpdateComponentSwitchByCampaignIds
        {
            /// <summary>
            /// One componentFlag is applied to every id in campaignIds; setting different values
            /// per campaign means one call per value. For example, campaigns {5, 6} with flag 1 and
            /// campaign {7} with flag 0 need two calls.
            /// </summary>
            public static Result<MComponentReturn> Post(Auth auth, Int64[] campaignIds, Int32 componentFlag)
            {

                return ApiGateway.PostJsonWithAuth<MComponentReturn>(auth, "aliyun.sp.Component.UpdateComponentSwitchByCampaignIds", new Model { campaignIds = campaignIds, componentFlag = componentFlag });
            }

            /// <summary>
            /// Same Model through PostJson; the reply is the plain MComponentReturn, so
            /// per-campaign failures show up only through errorObjList and the id arrays.
            /// </summary>
            public static Result<MComponentReturn> Post(AuthVelsalix header, Int64[] campaignIds, Int32 componentFlag)
            {

                return ApiGateway.PostJson<MComponentReturn>(header, "aliyun.sp.Component.UpdateComponentSwitchByCampaignIds", new Model { campaignIds = campaignIds, componentFlag = componentFlag });
            }

            [System.Serializable()]
            public class Model
            {
                /// <summary>
                /// The ids go in as campaign ids, while GetComponentSwitchByCampaignIds reports the
                /// current flag per planId.
                /// </summary>
                public Int64[] campaignIds { get; set; }
                public Int32 componentFlag { get; set; }
            }
        }
    }
}
