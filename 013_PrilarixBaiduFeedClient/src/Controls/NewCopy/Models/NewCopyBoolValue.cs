/*
 * Displays a bool or nullable bool value by returning the stored Value object unchanged, so
 * bindings receive the raw value.
 */
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Interface;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models
{
    /// <summary>
    /// bool/bool空 值
    /// </summary>
    public class NewCopyBoolValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            return Value;
        }
    }
}
