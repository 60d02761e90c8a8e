/*
 * Log severity levels, numbered from OFF at 0 up to ALL at 6.
 */
namespace LogModel
{
    internal enum LogLevel
    {
        OFF = 0,
        FATAL = 1,
        ERROR = 2,
        WARN = 3,
        INFO = 4,
        DEBUG = 5,
        ALL = 6,
    }
}
