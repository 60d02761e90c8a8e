/*
 * Enumerates horizontal and vertical options for combo box button styles.
 */
using System.Windows;
using System.Windows.Controls;

using Prilarix.Common;

namespace Prilarix.Control
{
    public enum JwComboBoxButtonStyleTag
    {
        Horizontal,
        Vertical,
    }
}
