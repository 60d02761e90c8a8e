/*
 * Holds four log4net loggers as static fields, filled by the static constructor through
 * MyLogBase.GetILog, with the same first argument for each call and a different second argument
 * per logger.
 */
namespace Prilarix.Common.Collections
{
    // Log classes
    
    internal class LogHolder
    {
        //support log-----------

        private static log4net.ILog rootLogCache;
        /// <summary>
        /// Not readonly, so other code in the assembly can replace this logger after the static
        /// constructor has set it.
        /// </summary>
        internal static log4net.ILog RootLog;

        private static log4net.ILog firstCategoryLogCache;
        internal static log4net.ILog FirstCategoryLog;

        private static log4net.ILog secondCategoryLogCache;
        internal static log4net.ILog SecondCategoryLog;

        private static log4net.ILog thirdCategoryLogCache;
        internal static log4net.ILog ThirdCategoryLog;

        /// <summary>
        /// Runs once, before the first access to any static member, so callers never read these
        /// loggers before they are assigned.
        /// </summary>
        static LogHolder()
        {
            RootLog = rootLogCache ?? (rootLogCache = Prilarix.Common.MyLogBase.GetILog(EmMo5GwD4H0b7c8MSl.MEvM0mVfEveoEjDxcu.b52g5lsUQm(1888), ""));
            // The ?? reuses the cache field when it is already non-null; otherwise GetILog's
            // result is stored in the cache and in the public field together.
            FirstCategoryLog = firstCategoryLogCache ?? (firstCategoryLogCache = Prilarix.Common.MyLogBase.GetILog(EmMo5GwD4H0b7c8MSl.MEvM0mVfEveoEjDxcu.b52g5lsUQm(1888), EmMo5GwD4H0b7c8MSl.MEvM0mVfEveoEjDxcu.b52g5lsUQm(1910)));
            SecondCategoryLog = secondCategoryLogCache ?? (secondCategoryLogCache = Prilarix.Common.MyLogBase.GetILog(EmMo5GwD4H0b7c8MSl.MEvM0mVfEveoEjDxcu.b52g5lsUQm(1888), EmMo5GwD4H0b7c8MSl.MEvM0mVfEveoEjDxcu.b52g5lsUQm(1922)));
            ThirdCategoryLog = thirdCategoryLogCache ?? (secondCategoryLogCache = Prilarix.Common.MyLogBase.GetILog(EmMo5GwD4H0b7c8MSl.MEvM0mVfEveoEjDxcu.b52g5lsUQm(1888), EmMo5GwD4H0b7c8MSl.MEvM0mVfEveoEjDxcu.b52g5lsUQm(1934)));
        }
    }
}
