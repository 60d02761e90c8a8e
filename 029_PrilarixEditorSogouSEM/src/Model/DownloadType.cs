/*
 * Two download kinds, Data (0) and Quality (1), with no labels.
 */
namespace Prilarix.Editor.SogouSEM.Model
{
	public enum DownloadType
	{
		Data,
		Quality
	}
}
