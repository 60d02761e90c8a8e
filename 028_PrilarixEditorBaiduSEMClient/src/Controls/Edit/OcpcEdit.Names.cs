using System;
using System.Collections.Generic;
using Prilarix.Common;

// The names OcpcEdit calls that no part held.
namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// The conversion types OcpcEdit looks up by the name of each chosen data flow
    /// (Enum.Parse(typeof(ETransType), EDataFlow name)): one per data flow, under its name and number, so the ids it
    /// hands to CommonDataSource.GetTransTypeDataSource are the data flow ids (a choice: no file shows other values).
    /// </summary>
    public enum ETransType
    {
        WebJS = EDataFlow.WebJS,
        ClueAPI = EDataFlow.ClueAPI,
        ConsultingTool = EDataFlow.ConsultingTool,
        BaseWoodFish = EDataFlow.BaseWoodFish,
        ApplicationAPI = EDataFlow.ApplicationAPI,
        TelephoneDataAuthorization = EDataFlow.TelephoneDataAuthorization,
        BaiduSmartAppletSDK = EDataFlow.BaiduSmartAppletSDK,
        ApplicationSDK = EDataFlow.ApplicationSDK,
    }
}

namespace Prilarix.Editor.BaiduSEM.Client
{
    // OcpcEdit's MsgBox.ShowDialog(text, title, iswarning): the client's message box (JwMessageBox), as
    // Common/MyHelper's MessageHelper.Confirm shows it.
    internal static partial class MsgBox
    {
        internal static bool? ShowDialog(string text, string title = "提示", bool iswarning = false) =>
            Prilarix.Control.JwMessageBox.Show(text, title, 0) == System.Windows.MessageBoxResult.OK;
    }
}

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    public partial class CustomProgress
    {
        // OcpcEdit's customprogress.CloseProgressBar(): the job is done, the popup closes (as Close()/Finish()).
        internal void CloseProgressBar() => this.ReportExecFinished();
    }
}

namespace Prilarix.Editor.BaiduSEM.Common
{
    // OcpcItem's scope.GetScopeCount() and dataflow.SplitDataFlowData(out cap, out trans): the string forms of
    // Common/MyHelper's GetScopeCount and ParseDataFlowPath (MyHelper stays out of the build on the QuaveNor.SEM
    // Plan/Group list calls and PubSysConfig), on the same 027 models.
    internal static class OcpcTextExtensions
    {
        internal static int GetScopeCount(this string modifyWords)
        {
            if (modifyWords == null || modifyWords.Equals(""))
            {
                return 0;
            }
            var _modifyModel = MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Model.Scope>>(modifyWords.ToString());
            return _modifyModel.Count;
        }

        internal static void SplitDataFlowData(this string kxpathdatas, out string boardType, out string pathFormat)
        {
            var formData = MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Model.DataFlowData>>(kxpathdatas);
            var modes = new List<int>();
            pathFormat = "";
            boardType = "";
            if (formData != null)
            {
                foreach (var item in formData)
                {
                    modes.AddRange(System.Linq.Enumerable.Distinct(item.transType));
                    boardType += Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData((Prilarix.Editor.BaiduSEM.Model.EDataFlow)item.dataFlow) + ",";
                }
                if (boardType.Length > 0)
                {
                    boardType = boardType.Remove(boardType.Length - 1, 1);
                }
                modes = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct(modes));
                for (int i = 0; i < modes.Count; i++)
                {
                    if (i != 0)
                        pathFormat = pathFormat + ",";
                    string suff = Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData((Prilarix.Editor.BaiduSEM.Model.EtransType)modes[i]);
                    if (pathFormat != suff)
                        pathFormat = pathFormat + suff;
                }
            }
        }
    }
}
