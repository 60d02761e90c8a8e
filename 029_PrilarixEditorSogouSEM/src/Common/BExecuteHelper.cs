/*
 * Declares an empty helper class with no members or behavior.
 */
namespace Prilarix.Editor.SogouSEM.Common
{
    public class BExecuteHelper
    {
    }
}
