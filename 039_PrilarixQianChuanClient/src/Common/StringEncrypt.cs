// Written for the QianChuan client (IpcBootstrapper, HostNotifier, StringHelper, RegionsManager call
// StringEncrypt.DecryptSuperSimple(id)): the lookup of the client's hidden string table. The table is
// not in the sources; it is not decoded or rebuilt here, so every lookup returns an empty string.
namespace Prilarix.QianChuan.Client.Common
{
	internal static class StringEncrypt
	{
		internal static string DecryptSuperSimple(int id)
		{
			return string.Empty;
		}
	}
}
