using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public partial class JwSelectBoxEvent : ResourceDictionary
    {
    }
}
