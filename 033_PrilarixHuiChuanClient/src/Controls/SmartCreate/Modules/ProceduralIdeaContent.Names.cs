// The names ProceduralIdeaContent gives the material sizes, the video picker's size form, the image picker's grouped
// preview and its null test, handing on to what the client's procedural-idea editor chain already uses
// (ProceduralIdeaControl.Names.cs).
using System.Collections.Generic;
using Prilarix.HuiChuan.Model;
using TSize = QuaveNor.Thumbnail.Size;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    public partial class ProceduralIdeaContent
    {
        // IdeaRuleLimit221[kind]: the picture sizes each material kind takes (BMaterialImage).
        private static Dictionary<EMaterialEditType, List<TSize>> IdeaRuleLimit221 => Prilarix.HuiChuan.Bll.BMaterialImage.dEditType2EMaterialTypes;

        // GetSearchAccessPermission(sizes): the same sizes in the form the video picker and ImageVideoNew take.
        private static List<System.Windows.Size> GetSearchAccessPermission(List<TSize> sizes) => Prilarix.HuiChuan.Bll.BMaterialImage.GetVideoMaterialTypes(sizes);
    }

    internal static class ProceduralIdeaContentExtensions
    {
        // data.Null() (SetValue): no value given.
        internal static bool Null(this object value) => value == null;
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleImageSelector
    {
        // EnterPreview(isThree) (SmartCreate ProceduralIdeaContent): the three-picture group takes pictures in threes,
        // as SetRequireMultipleOfThree sets it.
        internal void EnterPreview(bool aIsThree) => SetRequireMultipleOfThree(aIsThree);
    }
}
