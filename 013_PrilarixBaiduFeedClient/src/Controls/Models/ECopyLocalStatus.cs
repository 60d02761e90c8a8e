/*
 * Local copy outcome, with None at zero, then Sucessed, Warn and Falied as spelled.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.Models;

public enum ECopyLocalStatus
{
	None,
	Sucessed,
	Warn,
	Falied
}
