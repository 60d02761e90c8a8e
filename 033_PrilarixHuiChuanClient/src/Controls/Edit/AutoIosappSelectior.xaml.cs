/*
 * Lets the user give an iOS app's logo image and download URL either by typing them into two child
 * editors or by picking apps per account from a dialog, and exchanges the result as JSON with its
 * host. InitializeUI configures the two editors and hooks the selection box and button; the Loaded
 * handler then wires the editors' change events and the host-supplied delegates into them.
 * Selection key 1 is app-list mode, where the editors are disabled and GetValue returns the
 * dialog's per-account app items. Any other key is manual mode, where GetValue collects the
 * editors' values, rejects an empty logo or URL, and adds the per-account URL map that URL change
 * notifications build up in MuiltyUrlDic.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.AutoControls;
using Prilarix.ExControl.Controls.ExSelector;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.Modules;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using AndroidAppSelectorModel = Prilarix.LanmeNia.Client.Controls.Edit.AndroidAppSelectorModel;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    /// <summary>
    /// AutoIosappSelectior.xaml 的交互逻辑
    /// </summary>
    public partial class AutoIosappSelectior : UserControl, IJwCustomControl
    {
        private Dictionary<string, string> JsonDic;
        /// <summary>
        /// Per-account app items from the last confirmed dialog, keyed by accId; stays null until a
        /// pick succeeds, so app-list mode GetValue can serialize a null AppInfoDic.
        /// </summary>
        private Dictionary<long, ModuleAndroidIOSAppItem> SelectedAppItems;
        public AutoIosappSelectior()
        {
            InitializeComponent();
            // The steps inside share one try, so an exception in an early step skips the remaining
            // event hookups.
            InitializeUI();
        }
        void InitializeUI()
        {
            try
            {
                SetControls(EContentType.image, SEMSeniorIosAppEditor.Apppic, EditText_AppLogo);
                SetControls(EContentType.url, SEMSeniorIosAppEditor.Appdownloadurl, EditText_AppDownloadUrl);
                JwGroupBox_Selection.Selected += JwGroupBox_Selection_Selected;
                JwButton_SelectApp.Click += JwButton_SelectApp_Click;
                Loaded += AutoIosappSelectior_Loaded;
            }
            catch (Exception e)
            {
                LogHelper.Error(MyResource.ER_CreateAutoControlFail, e);
            }
        }
        /// <summary>
        /// Names each editor "{type}_{column}", e.g. an image editor for a column named Apppic
        /// becomes "image_Apppic", and sets its title to the column title plus a full-width colon.
        /// The as-casts assume the editor matches aType; a mismatch throws on the null result.
        /// Types without a case only get the title.
        /// </summary>
        void SetControls(EContentType aType, Column aColumn, IJwCustomControl aControl)
        {
            switch (aType)
            {
                case EContentType.text:
                    (aControl as ExAutoEditText).Name = string.Format("{0}_{1}", aType, aColumn.Name);
                    break;
                case EContentType.url:
                    (aControl as ExAutoUrlText).ShowSelectorButton = false;
                    (aControl as ExAutoUrlText).Name = string.Format("{0}_{1}", aType, aColumn.Name);
                    break;
                case EContentType.image:
                    (aControl as ExAutoImageSelector).Name = string.Format("{0}_{1}", aType, aColumn.Name);
                    var tmp_ImageSelector = aControl as ExAutoImageSelector;
                    tmp_ImageSelector.GetPlatform = () => EPlatform.HuiChuan;
                    tmp_ImageSelector.GetAccs = () => AppConfig.AccountList;
                    tmp_ImageSelector.FilterImagesByAccountAndSize = ImageFilterHelper.FilterImagesByAccountAndSize;
                    tmp_ImageSelector.GetVideoConvers = ImageFilterHelper.GetVideoConvers;
                    tmp_ImageSelector.GetMaterialNameByPlat = ImageFilterHelper.GetMaterialNameByPlat;
                    tmp_ImageSelector.IsImageCanShow = ImageFilterHelper.IsImageCanShow;
                    // Offers a single allowed size equal to the width and height passed in.
                    tmp_ImageSelector.GetSize = (width, height) => new List<Size> { new Size { Width = width, Height = height } };
                    break;
            }
            aControl.SetTitle(aColumn.Title + "：");
        }
        /// <summary>
        /// The += and = lines read the host delegate fields as they are at this moment, so the host
        /// must assign GetSelectedAccID, GetDBKey, GetDomains and GetSitePage before the control
        /// loads; later assignments do not reach the editors.
        /// </summary>
        void AutoIosappSelectior_Loaded(object sender, RoutedEventArgs e)
        {
            EditText_AppLogo.ChangedAction += OnValueChange;
            EditText_AppDownloadUrl.CommonValueChanged += OnValueChange;
            EditText_AppLogo.GetSelectedAccount += GetSelectedAccID;
            EditText_AppDownloadUrl.GetDBKey = GetDBKey;
            EditText_AppDownloadUrl.GetDomains = GetDomains;
            EditText_AppDownloadUrl.GetSitePage = GetSitePage;
            EditText_AppDownloadUrl.ValueChanged = EditText_AppDownloadUrlUrl_ValueChanged;
        }

        /// <summary>
        /// Reads the selected key from the box rather than aKeyValue. Key 1 shows the select
        /// button, reports 1 through TypeChanged and disables manual editing; every other key hides
        /// the button, reports 0 and enables editing.
        /// </summary>
        void JwGroupBox_Selection_Selected(KeyValueItem aKeyValue)
        {
            try
            {
                if (JwGroupBox_Selection.GetSelectedKey<int>() == 1)
                {
                    JwButton_SelectApp.Visibility = System.Windows.Visibility.Visible;
                    TypeChanged?.Invoke(1);
                    IsEditOn(false);
                }
                else
                {
                    JwButton_SelectApp.Visibility = System.Windows.Visibility.Collapsed;
                    TypeChanged?.Invoke(0);
                    IsEditOn(true);
                }

            }
            catch (Exception ee)
            {
                LogHelper.Error(MyResource.ER_DataOperteationFailByType(MyResource.AppSelection), ee);
            }

        }
        void JwButton_SelectApp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PlanEditorBox planEditorBox = new PlanEditorBox();
                // GetApp is read when the dialog is built, so the host's current delegate is the
                // one the dialog uses.
                planEditorBox.getConent += GetApp;
                planEditorBox.MaxHeight = 700;
                planEditorBox.Width = 510;
                var tmp_bool = ShellWindow.PopupShowDialog(MyResource.SelectApp, planEditorBox, Window.GetWindow(this));
                if (tmp_bool)
                {
                    if (planEditorBox.Result.Data == null)
                    {
                        return;
                    }
                    Dictionary<long, ModuleAndroidIOSAppItem> tmp_iosAppItems = new Dictionary<long, ModuleAndroidIOSAppItem>();
                    // Entries sharing an accId overwrite each other, keeping the last one; a
                    // Result that is not Result<ModuleAndroidIOSAppItem> throws here and the whole
                    // pick is logged and dropped.
                    foreach (var vv in planEditorBox.Result.Data)
                    {
                        tmp_iosAppItems[vv.accId] = (vv.Result as Result<ModuleAndroidIOSAppItem>).Data;
                    }
                    // With more than one account the editors are switched to multi-value display
                    // instead of showing one app's data.
                    if (tmp_iosAppItems.Count > 1)
                    {
                        MuiltyValue();
                    }
                    else
                    {
                        // If the dialog returned an empty list, First throws, the catch logs it,
                        // and SelectedAppItems and mSelecteAppsAction are left untouched.
                        var tmp_dd = tmp_iosAppItems.Values.First();
                        if (tmp_dd != null)
                        {
                            EditText_AppLogo.SetValue(tmp_dd.appLogo);
                            EditText_AppDownloadUrl.SetValue(tmp_dd.downloadUrl);
                        }
                    }
                    SelectedAppItems = tmp_iosAppItems;
                    mSelecteAppsAction?.Invoke(tmp_iosAppItems);
                }
            }
            catch (Exception ee)
            {
                LogHelper.Error(MyResource.ER_SelectAppIosFail, ee);
            }
        }

        /// <summary>
        /// Always marks the result as changed. On a validation failure it returns early with
        /// ErrorInfo set and Value left unset; otherwise Value holds the serialized
        /// AndroidAppSelectorModel.
        /// </summary>
        public JwReturnData GetValue()
        {
            JwReturnData tmp_JwReturnData = new JwReturnData();
            tmp_JwReturnData.IsChanged = true;
            AndroidAppSelectorModel tmp_Result = new AndroidAppSelectorModel();
            if (JwGroupBox_Selection.GetSelectedKey<int>() == 1)
            {
                tmp_Result.AppInfoDic = SelectedAppItems;
            }
            else
            {
                Dictionary<string, string> editDic = new Dictionary<string, string>();
                GetDic(EditText_AppLogo, ref editDic);
                GetDic(EditText_AppDownloadUrl, ref editDic);

                // The checks fire only when the key exists with an empty value; a key GetDic
                // failed to add passes silently. The lookup expects the keys GetDic builds from
                // the editor names to equal the column names.
                if (editDic.TryGetValue(SEMSeniorIosAppEditor.Apppic.Name, out var tmp_strImg) && string.IsNullOrEmpty(tmp_strImg))
                {
                    tmp_JwReturnData.ErrorInfo = MyResource.ER_AppLogoEmpty;
                    return tmp_JwReturnData;
                }
                if (editDic.TryGetValue(SEMSeniorIosAppEditor.Appdownloadurl.Name, out var tmp_strUrl) && string.IsNullOrEmpty(tmp_strUrl))
                {
                    tmp_JwReturnData.ErrorInfo = MyResource.ER_AppUrlEmpty;
                    return tmp_JwReturnData;
                }
                tmp_Result.ColumnDic = editDic;
                tmp_Result.MuiltyUrlDic = MuiltyUrlDic;
            }

            tmp_JwReturnData.Value = MyJson.SerializeObject(tmp_Result);
            return tmp_JwReturnData;
        }
        /// <summary>
        /// 界面展示接口，唯一可变动接口
        /// </summary>
        /// <param name="aValue"></param>
        public void SetValue(string aValue)
        {
            try
            {
                // Falls back to an empty dictionary, and an empty result returns before anything
                // changes, keeping the current display.
                var tmp_Dic = MyJson.Deserialize  <Dictionary<string, string>>(aValue, new Dictionary<string, string>());
                if (tmp_Dic.Count == 0)
                {
                    return;
                }
                tmp_Dic.TryGetValue(SEMSeniorIosAppEditor.EditorTag.Name, out var tmp_Enable);
                // Only an EditorTag that converts to 1 enables mode switching; a missing or other
                // value disables the selection box.
                JwGroupBox_Selection.IsEnabled = MyConvert.ToInt(tmp_Enable) == 1;
                tmp_Dic.TryGetValue(SEMSeniorIosAppEditor.Appid.Name, out var tmp_Appid);

                // An app id that converts to 0 means the values were entered by hand, so manual
                // mode is selected; any other id selects app-list mode with editing locked.
                if (MyConvert.ToLong(tmp_Appid) == 0)
                {
                    JwGroupBox_Selection.SetSelectedByKey(MyResource.UserSettings);
                    IsEditOn(true);
                }
                else
                {
                    JwGroupBox_Selection.SetSelectedByKey(MyResource.AppList);
                    IsEditOn(false);
                }

                // The editors are filled in either mode, so app-list mode still shows the stored
                // logo and URL.
                SetValue(tmp_Dic, SEMSeniorIosAppEditor.Apppic.Name, EditText_AppLogo);
                SetValue(tmp_Dic, SEMSeniorIosAppEditor.Appdownloadurl.Name, EditText_AppDownloadUrl);
            }
            catch (Exception e)
            {
                LogHelper.Error(MyResource.ER_SetAutoControlValueError, e);
            }
        }
        private void IsEditOn(bool aIsOn)
        {
            try
            {
                EditText_AppLogo.IsEnabled = aIsOn;
                EditText_AppDownloadUrl.IsEnabled = aIsOn;
            }
            catch (Exception e)
            {
                LogHelper.Error(MyResource.ER_SetAutoControlValueError, e);
            }
        }
        /// <summary>
        /// 通过控件设置附属内容实体到控件
        /// </summary>
        /// <param name="aItem">附属内容实体</param>
        /// <param name="strKey">控件的name</param>
        /// <param name="aControl"></param>
        private void SetValue(Dictionary<string, string> aItem, string strKey, IJwCustomControl aControl)
        {
            try
            {
                if (aItem.TryGetValue(strKey, out var tmp_LogoIamgeItem))
                {
                    aControl.SetValue(tmp_LogoIamgeItem);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(MyResource.ER_SetAutoControlValueError, e);
            }
        }
        /// <summary>
        /// Adds one entry keyed by the name ControlHelper derives from the element's Name. Elements
        /// that are not IJwCustomControl or return null are skipped. A duplicate key makes Add
        /// throw, which is logged and drops that entry.
        /// </summary>
        public void GetDic(UIElement aControl, ref Dictionary<string, string> aDic)
        {
            try
            {
                var tmp_Auto = aControl as IJwCustomControl;
                if (tmp_Auto == null)
                {
                    return;
                }
                var tmp_values = tmp_Auto.GetValue();
                if (tmp_values == null)
                {
                    return;
                }
                aDic.Add(ControlHelper.GetName(MyConvert.ToString(aControl.GetValue(FrameworkElement.NameProperty))), tmp_values.Value);
            }
            catch (Exception e)
            {
                LogHelper.Error(MyResource.ER_GetAutoControlValueError, e);
            }
        }
        /// <summary>
        /// Puts both editors into their multi-value state, used when several accounts picked
        /// different apps.
        /// </summary>
        public void MuiltyValue()
        {
            EditText_AppLogo.MuiltyValue();
            EditText_AppDownloadUrl.MuiltyValue();
        }
        /// <summary>
        /// Accepts and ignores the property dictionary.
        /// </summary>
        public void SetProperty(Dictionary<string, string> aValue)
        {

        }

        /// <summary>
        /// Invoked after each successful dialog pick with the per-account app items, after
        /// SelectedAppItems has been updated.
        /// </summary>
        public Action<Dictionary<long, ModuleAndroidIOSAppItem>> mSelecteAppsAction;

        /// <summary>
        /// The title is ignored; each editor gets its own title in SetControls.
        /// </summary>
        public void SetTitle(string aTitle)
        {

        }
        /// <summary>
        /// Clears only the two editors; SelectedAppItems and MuiltyUrlDic keep their contents.
        /// </summary>
        public void SetClear()
        {
            EditText_AppLogo.SetClear();
            EditText_AppDownloadUrl.SetClear();
        }

        /// <summary>
        /// Column names covered by this editor, including MaterialLibRelations, which has no editor
        /// of its own here.
        /// </summary>
        List<string> GetKeys()
        {
            return new List<string>
            {
                SEMSeniorIosAppEditor.Apppic.Name,
                SEMSeniorIosAppEditor.Appdownloadurl.Name,
                SEMSeniorIosAppEditor.MaterialLibRelations.Name
            };
        }
        /// <summary>
        /// 此表格内嵌的元素Name必须与字段名称一致，且继承自<see cref="IJwCustomControl"/>接口
        /// （反色段不以此逻辑执行）
        /// </summary>
        /// <param name="aNameAndTag"></param>
        void GetNameAndTag(ref Dictionary<string, string> aNameAndTag)
        {
            aNameAndTag.Add(EditText_AppLogo.Name, SEMSeniorIosAppEditor.Apppic.Name);
            aNameAndTag.Add(EditText_AppDownloadUrl.Name, SEMSeniorIosAppEditor.Appdownloadurl.Name);
        }
        /// <summary>
        /// Raised for every logo or URL change forwarded by OnValueChange, with the editor's name
        /// and value.
        /// </summary>
        public Action<string, JwReturnData> ValueChanged;

        public Action<int> TypeChanged;
        public Func<Dictionary<long, Dictionary<string, object>>> GetApp;
        public Func<List<long>> GetSelectedAccID;
        public Func<List<AccItem>> GetDBKey;
        public Func<long, List<string>> GetDomains;
        public Func<long, List<SitePageModel>> GetSitePage;
        /// <summary>
        /// Null until the first per-account URL change. The outer key is the name
        /// ControlHelper.GetName derives; the inner map is the long-keyed URL map the URL editor
        /// reported.
        /// </summary>
        private Dictionary<String, Dictionary<long, string>> MuiltyUrlDic;

        /// <summary>
        /// Receives the URL editor's raw name and map after MuiltyUrlDic has been updated.
        /// </summary>
        public Action<string, Dictionary<long, string>> UrlMuiltyChanged;

        /// <summary>
        /// Ignores an empty name or a null map; otherwise creates MuiltyUrlDic on first use and
        /// replaces the whole entry for that name.
        /// </summary>
        private void EditText_AppDownloadUrlUrl_ValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (string.IsNullOrEmpty(arg1) || arg2 == null)
                {
                    return;
                }
                if (MuiltyUrlDic == null)
                {
                    MuiltyUrlDic = new Dictionary<string, Dictionary<long, string>>();
                }
                MuiltyUrlDic[ControlHelper.GetName(arg1)] = arg2;
                UrlMuiltyChanged?.Invoke(arg1, arg2);
            }
            catch (Exception e)
            {
                LogHelper.Error(MyResource.ER_DataOperteationFailByType(MyResource.CreativeText), e);
            }
        }
        /// <summary>
        /// 值变化通知
        /// </summary>
        private void OnValueChange(string arg1, JwReturnData arg2)
        {
            try
            {
                if (MuiltyUrlDic == null)
                {
                    ValueChanged?.Invoke(arg1, arg2);
                    return;
                }
                MuiltyUrlDic[ControlHelper.GetName(arg1)] = new Dictionary<long, string>();
                ValueChanged?.Invoke(arg1, arg2);
            }
            catch (Exception e)
            {
                LogHelper.Error(MyResource.ER_DataOperteationFailByType(MyResource.CreativeText), e);
            }
        }
    }

    /// <summary>
    /// Holds the same three shapes GetValue fills: column values by name, per-control long-keyed
    /// URL maps, and per-account app items.
    /// </summary>
    public class IosAppSelectorModel
    {
        public Dictionary<string, string> ColumnDic { get; set; }
        public Dictionary<String, Dictionary<long, String>> MuiltyUrlDic { get; set; }
        public Dictionary<long, ModuleAndroidIOSAppItem> AppInfoDic { get; set; }
    }
}
