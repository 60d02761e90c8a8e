/*
 * Holds one shared log4net logger, which the static constructor creates once from two BlobIndex
 * values.
 */
using Prilarix.Common;
using log4net;
using ResourceData;

namespace Logging
{
	internal class LogHolder
	{
		internal static ILog Log;

		public LogHolder()
		{
		}

		static LogHolder()
		{
			Log = MyLogBase.GetILog(BlobIndex.WM6C167rMxj(41850), BlobIndex.WM6C167rMxj(41870));
		}
	}
}
