/*
 * Holds a single shared log4net logger, obtained once by the static constructor before Logger is
 * first read.
 */
using System.Windows;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;

namespace FeedLogging
{
    internal class LoggerHolder
    {
		static LoggerHolder()
		{
			Logger = Prilarix.Common.MyLogBase.GetILog(fr9okORyTJRDt3R1Zt.StringTable.XvyqaUtrc5(0), "");
		}


		internal static log4net.ILog Logger;



	}
}
