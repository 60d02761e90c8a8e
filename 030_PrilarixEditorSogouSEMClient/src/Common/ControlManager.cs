/*
 * Holds one application-wide MainControl reference in a static, settable property.
 */
using Prilarix.Editor.SogouSEM.Client.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public class ControlManager
    {
        public static MainControl MainControl { get; set; }
    }
    
}
