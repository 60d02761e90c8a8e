// The members KeywordControl.ExportEdit (the export with the checked columns, the batch bid edit, the copy into the
// chosen groups and the search bar) calls and no piece held, written from its calls on the pieces beside it:
// the price item and the targets come from the bid and paste popups the tab opens elsewhere (ModuleBid,
// ModuleBatchCopy), the selection and the refresh from .AdvSearch, the cell text from .Handlers's GetValue.
using System.Collections.Generic;
using System.Windows;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class KeywordControl
    {
        /// <summary> The search the tab's search bar loads its templates for. </summary>
        private enum BrilaViaType
        {
            Key
        }

        /// <summary> The grid's columns, each checked when shown. </summary>
        private List<ExGridDataColumn> _ExGridColumns => JwDataGrid_Keyword.GetJwColumns() ?? new List<ExGridDataColumn>();

        private object FormatCellValue(Prilarix.Data.V3.Column column, object value)
        {
            return GetValue(column, value);
        }

        /// <summary> The price the batch edit sets: asked in the bid popup, null when it is closed without one. </summary>
        private void GetEditPriceItem(out MEditPriceItem itemPrice)
        {
            MEditPriceItem result = null;
            InvokeHelper.Invoke(delegate
            {
                var crl = new ModuleBid();
                crl.SetShow(GetSelectedCount, EEditPriceType.PriceSetting);
                if (ShellWindow.PopupShowDialog("批量修改", crl, Window.GetWindow(this)))
                {
                    result = crl.Result.Data;
                }
            });
            itemPrice = result;
        }

        private GetExSelectedModel GetSelectedModel()
        {
            return GetSelectedKeys2();
        }

        private void RefreshCvr()
        {
            FreshGrid();
        }

        /// <summary> The groups the copy goes into (account to plan to groups), chosen in the paste popup; empty when it is closed. </summary>
        private Dictionary<long, Dictionary<long, List<long>>> GetTargetParent()
        {
            Dictionary<long, Dictionary<long, List<long>>> target = null;
            InvokeHelper.Invoke(delegate
            {
                var crl = new ModuleBatchCopy();
                crl.SetType(ELocalMateriayType.Keyword, ELocalMateriayType.Plan);
                if (ShellWindow.PopupShowDialog("复制到", crl, Window.GetWindow(this)))
                {
                    target = crl.Result.Data;
                }
            });
            return target ?? new Dictionary<long, Dictionary<long, List<long>>>();
        }

        private Dictionary<long, List<long>> GetDataByparent(List<SearchKey> keys)
        {
            return GetSelectKeysDic(keys);
        }
    }
}
