/*
 * Displays a brand promotion value by its brand name, and returns any other stored object, or
 * null, unchanged.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models
{
    public class NewCopyBrandPromotion : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            var value = Value as ModuleNewCopy.BrandPromotion;
            if (value != null)
            {
                return value.BrandName;
            }
            // Reached when Value is null or is not a brand promotion record; that object is
            // returned as is.
            return Value;
        }
    }
}
