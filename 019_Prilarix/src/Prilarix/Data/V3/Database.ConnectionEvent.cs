/*
 * Declares a delegate type taking a Database and returning a string.
 */
using System.Data.Common;
using System.Runtime.Remoting.Messaging;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// With several handlers combined, invoking it returns only the last handler's string.
    /// </summary>
    public delegate string DatabaseConnectionEvent(Database db);
}
