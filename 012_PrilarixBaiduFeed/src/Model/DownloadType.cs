/*
 * Two download kinds: Data is 0 and Quality is 1.
 */
namespace Prilarix.Baidu.Feed.Model
{
	public enum DownloadType
	{
		Data,
		Quality
	}
}
