// The names AutoEdit calls that no file held. XMLControl1 builds each field of the layout, written from its
// caller and AutoEdit's callback fields, as 030 AutoAdd.CreateControl and 033 AutoEdit.CreateControl build
// theirs: one ExControl auto control per content type, named by the model's Cid, given its title and
// properties; a type with no auto control (PlanName, PauseRadioButton, RadioButton, Status) gives null,
// which CreateControl skips. App.LogError is the client's error log (in this library App names the
// namespace App).
using System;
using System.Windows;
using Prilarix.ExControl;
using Prilarix.ExControl.AutoControls;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class AutoEdit
    {
        private UIElement XMLControl1(JwCModel aModel)
        {
            UIElement element = null;
            IJwCustomControl custom = null;
            switch (aModel.ContentType)
            {
                case EContentType.TextBox:
                    ExAutoEditText text = new ExAutoEditText { ValueChanged = (c, d) => ChangedEvent?.Invoke(c, d), GetOwner = () => Window.GetWindow(this) };
                    element = text;
                    custom = text;
                    break;
                case EContentType.UrlTextBox:
                    ExAutoUrlText url = new ExAutoUrlText { CommonValueChanged = (c, d) => ChangedEvent?.Invoke(c, d), ValueChanged = (c, d) => DicValueChanged?.Invoke(c, d), GetOwner = () => Window.GetWindow(this) };
                    element = url;
                    custom = url;
                    break;
                case EContentType.ComboBox:
                    ExAutoComboBox comboBox = new ExAutoComboBox { ChangedAction = (c, d) => ChangedEvent?.Invoke(c, d), GetSource = c => GetComboBoxSource?.Invoke(c) };
                    element = comboBox;
                    custom = comboBox;
                    break;
                case EContentType.Button:
                    ExAutoButton button = new ExAutoButton { ClickEvent = c => JwButtonClick?.Invoke(c) };
                    element = button;
                    custom = button;
                    break;
                case EContentType.Label:
                    ExAutoLabel label = new ExAutoLabel();
                    element = label;
                    custom = label;
                    break;
            }
            if (element == null || custom == null)
            {
                return null;
            }

            element.SetValue(FrameworkElement.NameProperty, aModel.Cid);
            custom.SetTitle(aModel.Title);
            custom.SetProperty(aModel.ContentPropertys);
            return element;
        }

        private static class App
        {
            internal static void LogError(string aMessage, Exception ex) => Prilarix.Editor.BaiduSEM.Client.Common.ClientLog.ErrorLog.Error(aMessage, ex);
            internal static void LogError(Exception ex) => Prilarix.Editor.BaiduSEM.Client.Common.ClientLog.ErrorLog.Error(ex.Message, ex);
        }
    }
}
