// Hidden-string lookup of the client's modules (ErrorControl, BatchTreeHelper): the texts are kept in a
// table out of a reader's sight that is not part of these sources, so each lookup answers "#" and the number
// it was given; nothing is decoded here (as 029's HiddenStrings.cs). ErrorControl's ErrorSource property is
// registered under such a name, so XAML that sets ErrorSource by name does not find it.
namespace Prilarix.Editor.SogouSEM.Client.Controls.Modules
{
    internal static class Res
    {
        internal static string Get(int aId) => "#" + aId;
    }
}
