// AutoEdit.CreateControl: SetValues builds each field through it and no file holds it. Written from
// that caller and AutoEdit's own callback fields, as 030 AutoAdd.CreateControl builds its fields: one
// ExControl auto control per content type, named by the model's Cid, given its title and properties;
// a type with no auto control gives null, which SetValues skips.
using System.Windows;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.AutoControls;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class AutoEdit
    {
        private UIElement CreateControl(JwCModel aModel)
        {
            UIElement element = null;
            IJwCustomControl custom = null;
            switch (aModel.ContentType)
            {
                case EContentType.TextBox:
                    ExAutoEditText text = new ExAutoEditText { ValueChanged = Control_Changed, GetOwner = () => Window.GetWindow(this) };
                    element = text;
                    custom = text;
                    break;
                case EContentType.UrlTextBox:
                    ExAutoUrlText url = new ExAutoUrlText { CommonValueChanged = Control_Changed, ValueChanged = Control_DicValueChanged, GetDBKey = GetAccItemsByCustomGrouping, GetOwner = () => Window.GetWindow(this) };
                    element = url;
                    custom = url;
                    break;
                case EContentType.ComboBox:
                    ExAutoComboBox comboBox = new ExAutoComboBox { ChangedAction = Control_Changed, GetSource = GetComboBoxSource };
                    element = comboBox;
                    custom = comboBox;
                    break;
                case EContentType.Button:
                    ExAutoButton button = new ExAutoButton { ClickEvent = JwButtonClick };
                    element = button;
                    custom = button;
                    break;
                case EContentType.Label:
                    ExAutoLabel label = new ExAutoLabel();
                    element = label;
                    custom = label;
                    break;
                case EContentType.Image:
                    ExAutoImageSelector image = new ExAutoImageSelector
                    {
                        ChangedAction = Control_Changed,
                        GetPlatform = () => EPlatform.HuiChuan,
                        GetAccs = GetAccItemsByCustomGrouping,
                        GetSelectedAccount = GetAccIDsByCustomGrouping,
                        GetOwner = () => Window.GetWindow(this),
                        GetSize = GetSize,
                        GetSelectdVideaID = GetSelectdVideaID,
                    };
                    image.SetBytes(mBytes);
                    element = image;
                    custom = image;
                    break;
                case EContentType.App:
                case EContentType.IosApp:
                    ExAutoAppSelector app = new ExAutoAppSelector { ChangedAction = Control_Changed, GetOwner = () => Window.GetWindow(this) };
                    element = app;
                    custom = app;
                    break;
                case EContentType.GroupBox:
                    ExAutoGroupBox groupBox = new ExAutoGroupBox { ChangedAction = Control_Changed };
                    element = groupBox;
                    custom = groupBox;
                    break;
            }
            if (element == null)
                return null;

            element.SetValue(FrameworkElement.NameProperty, aModel.Cid);
            custom.SetTitle(aModel.Title);
            custom.SetProperty(aModel.ContentPropertys);
            return element;
        }

        // A field's change is handed on only once the selection is loaded (canedit), so the values
        // that LoadData writes into the fields are not reported back as edits.
        private void Control_Changed(string aCid, JwReturnData aData)
        {
            if (canedit)
                ChangedEvent?.Invoke(aCid, aData);
        }

        private void Control_DicValueChanged(string aCid, System.Collections.Generic.Dictionary<long, string> aValues)
        {
            if (canedit)
                DicValueChanged?.Invoke(aCid, aValues);
        }
    }
}
