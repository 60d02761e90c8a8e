// SelectMaterial's names that no part holds: its log (NLogger, handing on to the client's LogHelper) and its
// resource texts (StaticR.<key>, UIR.<key>): each key answers "#" and the key, as SR in HiddenStrings/ScreenStrings.cs.
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    internal static class NLogger
    {
        internal static void Error(string message, Exception ex) => LogHelper.Log.Error(message, ex);
    }

    internal static class StaticR
    {
        internal static string InitEventsError => "#" + nameof(InitEventsError);
        internal static string AddMaterialError => "#" + nameof(AddMaterialError);
        internal static string AddMaterialFileError => "#" + nameof(AddMaterialFileError);
        internal static string OnlySingleMaterial => "#" + nameof(OnlySingleMaterial);
        internal static string DragEnterError => "#" + nameof(DragEnterError);
        internal static string DropError => "#" + nameof(DropError);
        internal static string SelectMaterialFileError => "#" + nameof(SelectMaterialFileError);
        internal static string MaterialButtonError => "#" + nameof(MaterialButtonError);
        internal static string ImageNameWatermark => "#" + nameof(ImageNameWatermark);
        internal static string RenameImageTitle => "#" + nameof(RenameImageTitle);
    }

    internal static class UIR
    {
        internal static string WarningTitle => "#" + nameof(WarningTitle);
    }
}
