/*
 * Holds a flat set of string and long properties with no logic of its own. After three leading
 * text fields, the members repeat as three groups numbered 1 to 3, each with a button's text,
 * image, download, id and package fields, then one text field and two click URLs.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class Component_AndroidMultiApp 
    {
        public string c_text_text_1 { get; set; }

        public string c_text_text_2 { get; set; }

        public string c_text_text_3 { get; set; }

        /// <summary>
        /// First group. Nothing here assigns defaults, so unset strings stay null and the long ids
        /// stay 0.
        /// </summary>
        public string c_text_button_1 { get; set; }

        public string c_image_url_button_1 { get; set; }

        public long c_image_id_button_1 { get; set; }

        public string c_download_url_button_1 { get; set; }

        public long c_button_id_button_1 { get; set; }

        public string c_package_name_button_1 { get; set; }

        public string c_package_version_button_1 { get; set; }

        public string c_text_text_4 { get; set; }

        public string c_click_url_link_1 { get; set; }

        public string c_click_url_link_2 { get; set; }

        /// <summary>
        /// The second group mirrors the first field for field, with link numbers continuing at 3
        /// and 4.
        /// </summary>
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
        /// The third group has the same layout, ending with c_text_text_6 and links 5 and 6.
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
}
