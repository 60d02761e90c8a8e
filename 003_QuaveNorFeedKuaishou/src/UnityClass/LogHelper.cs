/*
 * Exposes one shared log4net logger, obtained through MyLogBase, for internal use.
 */
using Prilarix.Common;
using QuaveNor.Feed;
using log4net;
using System.Collections.Concurrent;

namespace UnityClass
{
	internal class LogHelper
	{
		internal static ILog Log = MyLogBase.GetILog(lMobHZJtxp3LxAKMZL.XLWyHBjuvPFp7g8CQg.PbRrElXiqB(0), "");
	}
}
