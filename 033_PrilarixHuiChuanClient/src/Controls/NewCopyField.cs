/*
 * Declares an empty class with no members or behavior.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyField
    {
    }
}
