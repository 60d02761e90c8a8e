/*
 * Carries three independently settable enum values, with no validation or logic between them.
 */
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate;

public class FastCreateCondition
{
	public EObjectiveType ObjType { get; set; }

	public EDeliveryMode DeliveryMode { get; set; }

	public EOptTarget OptType { get; set; }
}
