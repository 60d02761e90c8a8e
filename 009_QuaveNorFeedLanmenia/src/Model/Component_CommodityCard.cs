/*
 * Holds one flat record of settable strings with no logic; unset properties stay null.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class Component_CommodityCard
	{
		public string c_text_text_1 { get; set; }

		public string c_text_text_2 { get; set; }

		public string c_text_text_3 { get; set; }

		public string c_text_text_4 { get; set; }

		public string c_text_text_5 { get; set; }

		public string c_text_text_6 { get; set; }

		public string c_text_text_7 { get; set; }

		public string c_text_text_8 { get; set; }

		public string c_text_text_9 { get; set; }

		public string c_click_url_link_1 { get; set; }

		public string c_image_url_picture_1 { get; set; }

		/// <summary>
		/// This id is a string, while the same-named property in Component_AndroidAppDetails is a
		/// long, so copying between them needs a conversion.
		/// </summary>
		public string c_image_id_picture_1 { get; set; }
	}
}
