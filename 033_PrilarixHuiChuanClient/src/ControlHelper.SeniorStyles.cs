// What ControlHelper.cs (GetSeniorControlModels, GetSeniorControlAddModels, SeniorTable_Add, SeniorHunter5_Add)
// calls and no file holds, written from those callers:
// - StringConstants: the property keys of a field's settings. No file shows their values; each is the name of
//   the ExControl auto control's property that the setting sets (FindChildHelper.SetMoreProperty sets them by
//   name; DATASOURCE is the combo box's item list key, XmlKey.AutoComboBox.Content): a choice.
// - SemJmodelHelper.CreateJS: one field, as ControlHelper.CreateJwCModel builds it.
// - JsonModelsHelper.GetJsonModel: the fields as one layout column, in the List<List<JwCModel>> JSON that
//   AutoEdit, AutoAdd and ComponentAutoAdd read.
// - The style builders. SeniorTable and SeniorHunter5 show the fields that their add layouts hold. For the
//   other styles no table, editor, screen or data layer holds any field, and no screen passes their types:
//   each builder answers null, which both switches answer for a style without a description (their default).
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl.Models;

namespace Prilarix.HuiChuan.Client
{
    internal static class StringConstants
    {
        internal const string INDEX = "TabIndex";
        internal const string WIDTH = "Width";
        internal const string DEFVALUE = "Text";
        internal const string PLACEHOLDER = "Watermark";
        internal const string LIMIT = "MaxLength";
        internal const string DATASOURCE = "ContentItems";
    }

    internal static class SemJmodelHelper
    {
        internal static JwCModel CreateJS(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null) => ControlHelper.CreateJwCModel(aType, aColumn, aPropertys);
    }

    internal static class JsonModelsHelper
    {
        internal static string GetJsonModel(List<JwCModel> aModels) => MyJson.SerializeObject(new List<List<JwCModel>> { aModels });
    }

    public partial class ControlHelper
    {
        private static string SeniorTable_Models() => SeniorTable_Add();
        private static string SeniorHunter5_Models() => SeniorHunter5_Add();
        private static string HMAo_Add() => null;
        private static string HMAo_Models() => null;
        private static string Senior3DObj_Add() => null;
        private static string Senior3DObj_Models() => null;
        private static string SeniorAnimation_Add() => null;
        private static string SeniorAnimation_Models() => null;
        private static string SeniorBlow_Add() => null;
        private static string SeniorBlow_Models() => null;
        private static string SeniorBubble_Add() => null;
        private static string SeniorBubble_Models() => null;
        private static string SeniorClawerMachine_Add() => null;
        private static string SeniorClawerMachine_Models() => null;
        private static string SeniorClick_Add() => null;
        private static string SeniorClick_Models() => null;
        private static string SeniorFollowEdit_Add() => null;
        private static string SeniorFollowEdit_Models() => null;
        private static string SeniorGif_Add() => null;
        private static string SeniorGif_Models() => null;
        private static string SeniorHorseGGK_Add() => null;
        private static string SeniorHorseGGK_Models() => null;
        private static string SeniorHorseHWCGGK_Add() => null;
        private static string SeniorHorseHWCGGK_Models() => null;
        private static string SeniorHorseHWCXFGGK_Add() => null;
        private static string SeniorHorseHWCXFGGK_Models() => null;
        private static string SeniorHorseHWCXF_Add() => null;
        private static string SeniorHorseHWCXF_Models() => null;
        private static string SeniorHorseHWC_Add() => null;
        private static string SeniorHorseHWC_Models() => null;
        private static string SeniorHorseXFGGK_Add() => null;
        private static string SeniorHorseXFGGK_Models() => null;
        private static string SeniorHorseXF_Models() => null;
        private static string SeniorHorse_Add() => null;
        private static string SeniorHorse_Models() => null;
        private static string SeniorHunter3_Add() => null;
        private static string SeniorHunter3_Models() => null;
        private static string SeniorJigsaw_Add() => null;
        private static string SeniorJigsaw_Models() => null;
        private static string SeniorLive_Add() => null;
        private static string SeniorLive_Models() => null;
        private static string SeniorPassine_Add() => null;
        private static string SeniorPassine_Models() => null;
        private static string SeniorQiDongTu_Add() => null;
        private static string SeniorQiDongTu_Models() => null;
        private static string SeniorScratch_Add() => null;
        private static string SeniorScratch_Models() => null;
        private static string SeniorShake_Add() => null;
        private static string SeniorShake_Models() => null;
        private static string SeniorShiJianZhou_Add() => null;
        private static string SeniorShiJianZhou_Models() => null;
        private static string SeniorShuffle_Add() => null;
        private static string SeniorShuffle_Models() => null;
        private static string SeniorStyle57_Add() => null;
        private static string SeniorStyle57_Models() => null;
        private static string SeniorStyle58_Add() => null;
        private static string SeniorStyle58_Models() => null;
        private static string SeniorStyle59_Add() => null;
        private static string SeniorStyle59_Models() => null;
        private static string SeniorStyle60_Add() => null;
        private static string SeniorStyle60_Models() => null;
        private static string SeniorStyle61_Add() => null;
        private static string SeniorStyle61_Models() => null;
        private static string SeniorStyle62_Add() => null;
        private static string SeniorStyle62_Models() => null;
        private static string SeniorStyle63_Add() => null;
        private static string SeniorStyle63_Models() => null;
        private static string SeniorStyle64_Add() => null;
        private static string SeniorStyle64_Models() => null;
        private static string SeniorStyle65_Add() => null;
        private static string SeniorStyle65_Models() => null;
        private static string SeniorStyle66_Add() => null;
        private static string SeniorStyle66_Models() => null;
        private static string SeniorStyle67_Add() => null;
        private static string SeniorStyle67_Models() => null;
        private static string SeniorStyle68_Add() => null;
        private static string SeniorStyle68_Models() => null;
        private static string SeniorStyle69_Add() => null;
        private static string SeniorStyle69_Models() => null;
        private static string SeniorStyle70_Add() => null;
        private static string SeniorStyle70_Models() => null;
        private static string SeniorStyle71_Add() => null;
        private static string SeniorStyle71_Models() => null;
        private static string SeniorStyle72_Add() => null;
        private static string SeniorStyle72_Models() => null;
        private static string SeniorStyle73_Add() => null;
        private static string SeniorStyle73_Models() => null;
        private static string SeniorStyle74_Add() => null;
        private static string SeniorStyle74_Models() => null;
        private static string SeniorStyle75_Add() => null;
        private static string SeniorStyle75_Models() => null;
        private static string SeniorStyle76_Add() => null;
        private static string SeniorStyle76_Models() => null;
        private static string SeniorTDAaniu_Add() => null;
        private static string SeniorTDAaniu_Models() => null;
        private static string SeniorWord_Add() => null;
        private static string SeniorWord_Models() => null;
    }
}
