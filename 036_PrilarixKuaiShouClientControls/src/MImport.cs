/*
 * Holds an account id, account name and plan name, all as strings.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
	public class MImport
	{
		public string AccountId { get; set; }

		public string AccountName { get; set; }

		public string PlanName { get; set; }
	}
}
