/*
 * Holds a flat set of settable string and long values with no logic or checks; any property may
 * stay unset, leaving strings null and longs 0.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class Component_AndroidAppDetails
	{
		/// <summary>
		/// With default Newtonsoft.Json settings each property name is itself the JSON key, so
		/// renaming a property changes the key it maps to.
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

		public string c_package_name_button_1 { get; set; }

		public string c_package_version_button_1 { get; set; }

		public string c_text_text_5 { get; set; }

		public string c_click_url_link_1 { get; set; }

		public string c_click_url_link_2 { get; set; }

		public string c_image_url_picture_1 { get; set; }

		/// <summary>
		/// The picture ids are long, unlike the string c_image_id_button_1, so an unset id reads as
		/// 0, the same as an explicit 0.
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
}
