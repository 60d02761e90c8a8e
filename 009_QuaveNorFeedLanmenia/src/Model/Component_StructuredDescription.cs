/*
 * Holds three strings, c_text_text_1 through c_text_text_3, each null until set.
 */
namespace QuaveNor.Feed.Lanmenia.Model;

public class Component_StructuredDescription
{
	public string c_text_text_1 { get; set; }

	public string c_text_text_2 { get; set; }

	public string c_text_text_3 { get; set; }
}
