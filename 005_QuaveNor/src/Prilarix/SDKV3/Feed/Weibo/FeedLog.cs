/*
 * Holds a shared log4net logger for other code to use, set once when the class is first used.
 */
namespace Prilarix.SDKV3.Feed.Weibo {
	internal class FeedLog {
		/// <summary>
		/// Assigned in the static constructor, which runs before any access to this field.
		/// </summary>
		internal static log4net.ILog Log;
		public FeedLog() {
			i9pPnPPwUYsPTRmAH4.WoWOxohgwUSkFGcuIX.nZmFxuoz6dTdt();
		}
		static FeedLog() {
			i9pPnPPwUYsPTRmAH4.WoWOxohgwUSkFGcuIX.nZmFxuoz6dTdt();
			Log = Prilarix.Common.MyLogBase.GetILog(qfEIIbxOQHaGbGMRRw.KWD9WWIggouJCErsA2.GGvUQApux(0), "");
		}
	}
}
