/*
 * Carries a URL and an IsToAll flag, with no logic of its own.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
	public class MGroupLinkUrl
	{
		public string Url { get; set; }

		public bool IsToAll { get; set; }
	}
}
