/*
 * Declares an empty class with default internal access and no members.
 */
namespace Prilarix.ExControl
{
    class InternalMarker
    {
    }
}
