using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// The model builders and serialisers that the ControlHelper pieces call under their own names.
    /// Each builder makes one JwCModel as BuildJwCModel does, and each serialiser hands on to
    /// GetCidData (the caller's models first, then the meta fields).
    /// </summary>
    public partial class ControlHelper
    {
        // The setting keys and values of the URL and length dictionaries (DefaultTargetUrlDic,
        // DefaultShowUrlDic, TextLengthDic): no file shows them, these are choices.
        private const string TargetKey = "ShowPropertyName";
        private const string PostfixKey = "Postfix";
        private const string PrefixKey = "Prefix";
        private const string SubProtocalKey = "SubProtocal";
        private const string MinKey = "Min";
        private const string MaxKey = "Max";
        private const string TargetKeyTargetvalue = "TargetUrl";
        private const string ShowKeyTargetvalue = "ShowUrl";
        private const string TargetTargetPostfix = "";
        private const string TargetTargetPrefix = "http://";

        /// <summary>
        /// One editor field: the title is the column's own unless one is given; the Cid joins the
        /// content type and the column name.
        /// </summary>
        private static JwCModel BuildJwCModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "")
        {
            return new JwCModel
            {
                ContentType = aType,
                Title = string.IsNullOrEmpty(aTitle) ? aColumn.Title : aTitle,
                Cid = string.Format("{0}_{1}", aType, aColumn.Name),
                ContentPropertys = aPropertys
            };
        }

        public static JwCModel CreateModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        public static JwCModel CreateJwCModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        public static JwCModel CreateStringModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        public static JwCModel CreateContent(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel CreateControl(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel CreateColumn(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel CreateContentModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel CreateControlModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel CreateEditorModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel CreateJS(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel GetJwCModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel TextGetModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel Create(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel ModelItem(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel GetDefaultInputSetting(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static JwCModel GetDataSourceUIControl(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);

        /// <summary>The pause choice of a component: a combo over the pause data source.</summary>
        private static JwCModel CreatePause(SqlColumn aColumn) => BuildJwCModel(EContentType.Pause, aColumn, new Dictionary<string, string> { { "ItemSource", MyJson.SerializeObject(CommonDataSource.GetPauseDataSource()) } });
        private static JwCModel GetPauseJwCModel(SqlColumn aColumn) => CreatePause(aColumn);
        private static JwCModel CommonColumnGetModel(SqlColumn aColumn) => CreatePause(aColumn);

        /// <summary>The enable state of a component.</summary>
        private static JwCModel CreateEnable(SqlColumn aColumn) => BuildJwCModel(EContentType.Status, aColumn);
        private static JwCModel GetStatusJwCModel(SqlColumn aColumn) => CreateEnable(aColumn);
        private static JwCModel StatusColumnGetModel(SqlColumn aColumn) => CreateEnable(aColumn);

        public static string BuildConfig(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        public static string BuildEditorJson(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        public static string ControlModelsSerializer(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        public static string DataEditorAdd(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildEditorConfig(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildColumnsJson(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string SerializeModels(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string ToEditorJson(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildControlJson(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildTemplate(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string SerializeControls(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);

        // The same builder and serialiser under the names that ControlHelper.GoldenzoneIosControls/.IndustryProductConfig call.
        private static JwCModel NewJwCModel(EContentType aType, SqlColumn aColumn, Dictionary<string, string> aPropertys = null, string aTitle = "") => BuildJwCModel(aType, aColumn, aPropertys, aTitle);
        private static string BuildCidData(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildTableStyle(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildTemplateContent(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildChainData(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildStyleString(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string JsonGetMove(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string MergeServerMark(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string GetJsonTool4(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildDataContent(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string BuildContent(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);
        private static string SerializeObject(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);

        // The sizes the screens' editor settings give by name: each is the number its name says.
        public const string MaxLength300 = "300";
        public const string BoxHeight80 = "80";
        public const string BoxHeight300 = "300";
        public const string MIiSeliectWidth450 = "450";
        public const string MIiSeliectWidth400 = "400";
        public const string CutWidth200 = "200";
        public const string CutHeight200 = "200";
    }
}
