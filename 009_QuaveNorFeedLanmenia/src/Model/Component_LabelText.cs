/*
 * Holds three strings, c_text_text_1, c_text_text_2 and c_click_url_link_1, each null until set.
 */
namespace QuaveNor.Feed.Lanmenia.Model;

public class Component_LabelText
{
	public string c_text_text_1 { get; set; }

	public string c_text_text_2 { get; set; }

	public string c_click_url_link_1 { get; set; }
}
