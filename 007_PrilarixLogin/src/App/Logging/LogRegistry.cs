/*
 * Creates six log4net loggers once, in the static constructor, and exposes them as static fields.
 * Each logger comes from MyLogBase.GetILog with the same first argument and a different second
 * argument, all looked up from the string table.
 */
using StringLookup;

namespace App.Logging
{
    internal class LogRegistry
    {
        internal static log4net.ILog PrimaryLog;
        internal static log4net.ILog SecondaryLog;
        internal static log4net.ILog TertiaryLog;
        internal static log4net.ILog QuaternaryLog;
        internal static log4net.ILog QuinaryLog;
        internal static log4net.ILog SenaryLog;

        /// <summary>
        /// Runs once, before the first access to any of these fields, so every logger field is set
        /// by the time code reads it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static LogRegistry()
        {
            PrimaryLog = Prilarix.Common.MyLogBase.GetILog(StringLookup.StringTable.Get(9236), StringLookup.StringTable.Get(9256));
            SecondaryLog = Prilarix.Common.MyLogBase.GetILog(StringLookup.StringTable.Get(9236), StringLookup.StringTable.Get(9270));
            TertiaryLog = Prilarix.Common.MyLogBase.GetILog(StringLookup.StringTable.Get(9236), StringLookup.StringTable.Get(9284));
            QuaternaryLog = Prilarix.Common.MyLogBase.GetILog(StringLookup.StringTable.Get(9236), StringLookup.StringTable.Get(9300));
            QuinaryLog = Prilarix.Common.MyLogBase.GetILog(StringLookup.StringTable.Get(9236), StringLookup.StringTable.Get(9314));
            SenaryLog = Prilarix.Common.MyLogBase.GetILog(StringLookup.StringTable.Get(9236), StringLookup.StringTable.Get(9328));
        }
    }
}
