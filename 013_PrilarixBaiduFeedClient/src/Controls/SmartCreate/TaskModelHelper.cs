namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
	/// <summary>
	/// The log4net logger name the smart-create drawer writes its errors under.
	/// </summary>
	internal static class TaskModelHelper
	{
		// A choice: no file names this logger; the drawer's errors go with the Baidu feed v3 log.
		internal const string LogAppenderNameKeyword = "baidufeedv3";
	}
}
