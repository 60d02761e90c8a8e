namespace QuaveNor.Feed.Lanmenia.Model
{

    /// <summary>
    /// 短标签子链
    /// </summary>
    public class Component_ShortLabelSubChain
    {

        /// <summary>
        /// Property names are kept in this snake_case form because name-based serialization binds
        /// them by name, so a rename changes the key.
        /// </summary>
        public string c_text_text_1 { get; set; }

        /// <summary>
        /// The link number suffix ties each link text to the click url with the same number below.
        /// </summary>
        public string c_text_link_1 { get; set; }

        //添加热区url。
        public string c_click_url_link_1 { get; set; }

        /// <summary>
        /// Second label text, paired with c_click_url_link_2.
        /// </summary>
        public string c_text_link_2 { get; set; }

        //添加热区url。
        public string c_click_url_link_2 { get; set; }

        /// <summary>
        /// Third label text, paired with c_click_url_link_3.
        /// </summary>
        public string c_text_link_3 { get; set; }

        //添加热区url。
        public string c_click_url_link_3 { get; set; }
    }

    /// <summary>
    /// 短子链
    /// </summary>
    public class Component_ShortSubchain
    {

        /// <summary>
        /// Single text and click url, with no numbered suffix, unlike the labelled chains.
        /// </summary>
        public string c_text { get; set; }

        public string c_click_url { get; set; }
    }

    /// <summary>
    /// 长标签子链
    /// </summary>
    public class Component_LongLabelSubChain
    {
        /// <summary>
        /// The two texts share the one click url c_click_url_link_1; there is no per-text link.
        /// </summary>
        public string c_text_text_1 { get; set; }

        public string c_text_text_2 { get; set; }
        //热区url
        public string c_click_url_link_1 { get; set; }
    }

    /// <summary>
    /// Ids for the single-app button are held as strings here, while the multi-app component holds
    /// the same ids as long, so values move between the two only through explicit conversion.
    /// </summary>
    public class Component_SingleIOSAppDownload
    {
        /// <summary>
        /// The numbered text fields are three separate strings; none is tied to the button by its
        /// suffix.
        /// </summary>
        public string c_text_button_1 { get; set; }
        public string c_text_text_1 { get; set; }
        public string c_text_text_2 { get; set; }
        public string c_text_text_3 { get; set; }

        /// <summary>
        /// Pairs with c_text_button_1 through the shared button_1 suffix.
        /// </summary>
        public string c_download_url_button_1 { get; set; }
        public string c_image_url_button_1 { get; set; }
        /// <summary>
        /// Kept as text, so any value passes through unparsed and unchecked.
        /// </summary>
        public string c_image_id_button_1 { get; set; }
        /// <summary>
        /// Kept as text like the image id; nothing here checks that it is numeric.
        /// </summary>
        public string c_button_id_button_1 { get; set; }
    }

    /// <summary>
    /// iOS 三个app组件文案+下载链接+图片
    /// </summary>
    public class Component_IOSMultiApp
    {
        /// <summary>
        /// app1的按钮文案
        /// </summary>
        public string c_text_button_1 { get; set; }

        /// <summary>
        /// app1的描述文本
        /// </summary>
        public string c_text_text_1 { get; set; }
        /// <summary>
        /// app2的按钮文案
        /// </summary>
        public string c_text_button_2 { get; set; }

        /// <summary>
        /// app2的描述文本
        /// </summary>
        public string c_text_text_2 { get; set; }

        /// <summary>
        /// app3的按钮文案
        /// </summary>
        public string c_text_button_3 { get; set; }

        /// <summary>
        /// app3的描述文本
        /// </summary>
        public string c_text_text_3 { get; set; }

        /// <summary>
        /// app1的图片地址
        /// </summary>
        public string c_image_url_button_1 { get; set; }

        /// <summary>
        /// app1的图片id标识
        /// </summary>
        public long c_image_id_button_1 { get; set; }

        /// <summary>
        /// app1的下载链接
        /// </summary>
        public string c_download_url_button_1 { get; set; }

        /// <summary>
        /// app1的按钮标识
        /// </summary>
        public long c_button_id_button_1 { get; set; }

        /// <summary>
        /// app2的图片地址
        /// </summary>
        public string c_image_url_button_2 { get; set; }

        /// <summary>
        /// app2的图片id标识
        /// </summary>
        public long c_image_id_button_2 { get; set; }
        /// <summary>
        /// app2的下载链接
        /// </summary>
        public string c_download_url_button_2 { get; set; }

        /// <summary>
        /// app2的按钮标识
        /// </summary>
        public long c_button_id_button_2 { get; set; }

        /// <summary>
        /// app3的图片地址
        /// </summary>
        public string c_image_url_button_3 { get; set; }

        /// <summary>
        /// app3的图片id标识
        /// </summary>
        public long c_image_id_button_3 { get; set; }
        /// <summary>
        /// app3的下载链接
        /// </summary>
        public string c_download_url_button_3 { get; set; }

        /// <summary>
        /// app3的按钮标识
        /// </summary>
        public long c_button_id_button_3 { get; set; }
    }

    /// <summary>
    /// 服务预约组件
    /// </summary>
    public class Component_ServiceBooking
    {
        /// <summary>
        /// 预约内容文案
        /// </summary>
        public string c_text_text_1 { get; set; }

        /// <summary>
        /// 热区提示文案
        /// </summary>
        public string c_text_text_2 { get; set; }

        /// <summary>
        /// 点击热区跳转落地页
        /// </summary>
        public string c_click_url_link_1 {  get; set; }
    }
}
