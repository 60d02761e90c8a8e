/*
 * Holds the shared log4net logger that client classes write errors through.
 */
using Prilarix.Common;
using log4net;

namespace Prilarix.KuaiShou.Client
{
	  internal class Program
	  {
		    internal static ILog logger = MyLogBase.GetILog(typeof(Program).ToString(), "Prilarix.KuaiShou.Client");
	  }
}
