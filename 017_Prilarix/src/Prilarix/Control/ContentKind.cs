/*
 * Declares an enumeration whose only named member, Text, has the value 1.
 */
namespace Prilarix.Control
{
    enum ContentKind
    {
        /// <summary>
        /// Because Text is 1, a default or zero ContentKind matches no named member.
        /// </summary>
        Text = 1,
    }
}
