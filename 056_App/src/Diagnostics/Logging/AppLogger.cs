namespace Diagnostics.Logging
{
	internal class AppLogger
	{
		internal static log4net.ILog Logger;

		/// <summary>
		/// Runs once, before Logger is first read, assigning it beforehand.
		/// </summary>
		static AppLogger()
		{
			Logger = Prilarix.Common.MyLogBase.GetILog(LogKeys.wvOXSBWaEhe(0), "");
		}
	}
}
