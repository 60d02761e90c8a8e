/*
 * Lists three sort kinds, None, Digit and Text, with no logic here.
 */
namespace Prilarix.ExControl
{
    public enum ExGridSortType
    {
        None,
        Digit,
        Text
    }
}
