// The forms the senior and component screens call AutoEdit by, which no file holds. Each screen
// asks for the names of the fields (to pair each with its editor column) and later writes the selected
// row's values, one per field in that order; the names differ from screen to screen:
// - the field names in layout order (GetColumnNames, GetControlNames, ..., Keys, ReadFileLabels): GetFileLabels;
// - the values (SetValues, SetValue, SetData, ..., ApplyValues): SetValues, which writes each value
//   into the named field of the same position.
using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Control;
using Prilarix.ExControl.Interface;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class AutoEdit
    {
        // LoadData with no selection (ComponentSearchBigPic, ComponentServiceBookingControl at start): as LoadData(null).
        public void LoadData()
        {
            LoadData((List<string>)null);
        }

        public void SetValues(List<string> aValues)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    int index = 0;
                    foreach (var item in Grid_Content.Children)
                    {
                        IJwCustomControl aControl = item as IJwCustomControl;
                        if (aControl == null || string.IsNullOrEmpty(ControlHelper.GetName((item as FrameworkElement)?.Name ?? "")))
                            continue;
                        if (aValues == null || index >= aValues.Count)
                            break;
                        aControl.SetValue(aValues[index++]);
                    }
                }, priority: System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception aErr)
            {
                HuiChuan.Helper.LogHelper.Error("SetValuesException", aErr);
            }
        }

        public List<string> AttachmentColumns() => GetFileLabels();
        public List<string> Controls() => GetFileLabels();
        public List<string> GetAllControl() => GetFileLabels();
        public List<string> GetAutoEditControlNames() => GetFileLabels();
        public List<string> GetAutoEditList() => GetFileLabels();
        public List<string> GetBinderNames() => GetFileLabels();
        public List<string> GetColumnNames() => GetFileLabels();
        public List<string> GetColumnValues() => GetFileLabels();
        public List<string> GetColumns() => GetFileLabels();
        public List<string> GetConfigNames() => GetFileLabels();
        public List<string> GetControlKeys() => GetFileLabels();
        public List<string> GetControlName() => GetFileLabels();
        public List<string> GetControlNames() => GetFileLabels();
        public List<string> GetControlTags() => GetFileLabels();
        public List<string> GetDics() => GetFileLabels();
        public List<string> GetEditColumnDBNames() => GetFileLabels();
        public List<string> GetEditKeys() => GetFileLabels();
        public List<string> GetEditNames() => GetFileLabels();
        public List<string> GetEditShowNameList() => GetFileLabels();
        public List<string> GetEditorParam() => GetFileLabels();
        public List<string> GetItemNames() => GetFileLabels();
        public List<string> GetKeyList() => GetFileLabels();
        public List<string> GetLabelAutoList() => GetFileLabels();
        public List<string> GetListControlPath() => GetFileLabels();
        public List<string> GetNames() => GetFileLabels();
        public List<string> GetPropertys() => GetFileLabels();
        public List<string> GetUsedColumnName() => GetFileLabels();
        public List<string> UcEditorCondition() => GetFileLabels();
        public List<string> ReadFileLabels() => GetFileLabels();
        public List<string> Keys => GetFileLabels();

        public void AddRowData(List<string> aValues) => SetValues(aValues);
        public void LoadHorizontalOptPlan(List<string> aValues) => SetValues(aValues);
        public void SetAutoValue(List<string> aValues) => SetValues(aValues);
        public void SetContent(List<string> aValues) => SetValues(aValues);
        public void SetData(List<string> aValues) => SetValues(aValues);
        public void SetEditData(List<string> aValues) => SetValues(aValues);
        public void SetEditText(List<string> aValues) => SetValues(aValues);
        public void SetEditValueFast(List<string> aValues) => SetValues(aValues);
        public void SetEditValues(List<string> aValues) => SetValues(aValues);
        public void SetFillValue(List<string> aValues) => SetValues(aValues);
        public void SetInitEditValue(List<string> aValues) => SetValues(aValues);
        public void SetListValue(List<string> aValues) => SetValues(aValues);
        public void SetLoadData(List<string> aValues) => SetValues(aValues);
        public void SetLocalShow(List<string> aValues) => SetValues(aValues);
        public void SetValue(List<string> aValues) => SetValues(aValues);
        public void SetValueList(List<string> aValues) => SetValues(aValues);
        public void Show(List<string> aValues) => SetValues(aValues);
        public void ShowValues(List<string> aValues) => SetValues(aValues);
        public void UpdateEdit(List<string> aValues) => SetValues(aValues);
        public void UpdateLoadData(List<string> aValues) => SetValues(aValues);
        public void UpdateValues(List<string> aValues) => SetValues(aValues);
        public void ApplyValues(List<string> aValues) => SetValues(aValues);
    }
}
