/*
 * Tab persist choices backed by int; None is zero, so an unset field reads as None.
 */
namespace ChromeTabs;

public enum TabPersistBehavior : int
{
    None = 0,
    All = 1,
    Timed = 2
}
