/*
 * The two choices for the add-tab button, with fixed numbers so that stored or cast values keep
 * their meaning.
 */
namespace ChromeTabs;

public enum AddTabButtonBehavior
{
    OpenNewTab = 0,
    OpenNewTabInBackground = 1
}
