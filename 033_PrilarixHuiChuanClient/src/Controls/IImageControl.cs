/*
 * Gives read-only access to an implementing control's ModuleIdeaContentNew.ImageItem.
 */
using Newtonsoft.Json;

namespace Prilarix.HuiChuan.Client.Controls
{
    public interface IImageControl
    {
        ModuleIdeaContentNew.ImageItem ImageItem { get; }
    }
}
