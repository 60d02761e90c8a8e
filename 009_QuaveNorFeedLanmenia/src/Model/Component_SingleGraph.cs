/*
 * Holds the string c_image_url and the long c_image_id, which starts at zero.
 */
namespace QuaveNor.Feed.Lanmenia.Model;

public class Component_SingleGraph
{
	public string c_image_url { get; set; }

	public long c_image_id { get; set; }
}
