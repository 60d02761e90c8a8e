/*
 * Edits an app's details as eight sub-editors: name, logo, download URL, detail URL, version,
 * developer, privacy URL and permission URL. It has two modes chosen in JwGroupBox_Selection: a
 * picker mode, where app records chosen per account in a popup are kept in mSelectedDic, and a
 * manual mode, where the fields are typed. The constructor names and configures the sub-editors.
 * The Loaded handler subscribes to their change events and passes the host's delegates to the URL
 * and image editors, so those delegates must be assigned before the control loads. GetValue turns
 * either the picked records or the typed fields, plus the per-account URL values in
 * mMuiltyValuesDic, into JSON; SetValue reads a JSON dictionary back into the fields.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.AutoControls;
using Prilarix.ExControl.Controls.ExSelector;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AndroidAppSelectorModel = Prilarix.LanmeNia.Client.Controls.Edit.AndroidAppSelectorModel;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    /// <summary>
    /// AutoAndroidappSelectior.xaml 的交互逻辑
    /// </summary>
    public partial class AutoAndroidappSelectior : UserControl, IJwCustomControl
    {
        private Dictionary<string, string> mSubSebControls;

        /// <summary>
        ///  Key：控件名   ，： <账户id,值>
        /// </summary>
        protected Dictionary<string, Dictionary<long, string>> mMuiltyValuesDic;

        /// <summary>
        /// Keyed by account id, this holds the app record last picked for that account. Entries are
        /// added or replaced but never removed here, so accounts picked in an earlier dialog stay
        /// in it and are still sent by GetValue in picker mode. SetClear does not empty it.
        /// </summary>
        Dictionary<long, ModuleAndroidIOSAppItem> mSelectedDic = new Dictionary<long, ModuleAndroidIOSAppItem>();

        /// <summary>
        /// Invoked after each confirmed dialog with only that dialog's results, not with the merged
        /// contents of mSelectedDic.
        /// </summary>
        public Action<Dictionary<long, ModuleAndroidIOSAppItem>> mSelecteAppsAction;
        /// <summary>
        /// Receives 1 when the picker option (key 1) is chosen and 0 for any other option.
        /// </summary>
        public Action<int> TypeChanged;
        /// <summary>
        /// Forwards every sub-editor change with the sub-editor's key, after SubControlValueChanged
        /// has updated mMuiltyValuesDic.
        /// </summary>
        public Action<string,JwReturnData> ValueChanged;

        /// <summary>
        /// Handed to the popup's getConent when the select button is clicked; it supplies the
        /// content the popup offers, per account id.
        /// </summary>
        public Func<Dictionary<long,  Dictionary<string , object >>> GetApp;
        /// <summary>
        /// The image editor reads this through its GetSelectedAccount event. The reference is
        /// copied in the Loaded handler, so a value assigned after loading does not reach the
        /// editor.
        /// </summary>
        public Func<List<long>> GetSelectedAccID;
        /// <summary>
        /// These three lookups are copied into all four URL editors in the Loaded handler and must
        /// be set before the control loads.
        /// </summary>
        public Func<List<AccItem>> GetDBKey;
        public Func<long, List<string>> GetDomains;
        public Func<long, List<SitePageModel>> GetSitePage;

        /// <summary>
        /// Raised after a URL editor's per-account values have been stored in mMuiltyValuesDic.
        /// </summary>
        public Action<string, Dictionary<long, string>> UrlMuiltyChanged;



        #region 生命周期


        /// <summary>
        /// InitializeComponent must run before InitUI, because InitUI uses the named sub-editors
        /// created from the XAML.
        /// </summary>
        public AutoAndroidappSelectior()
        {
            InitializeComponent();
            InitUI();
        }



        protected void InitUI()
        {
            try
            {
                // Each call names a sub-editor "{type}_{column}" and sets its title. GetDic later
                // passes that Name through ControlHelper.GetName to form the dictionary key that
                // GetValue checks.
                BindSubControl(Prilarix.ExControl.Models.EContentType.EditText, SEMSeniorAndroidDetailEditor.Appname, EditText_AppName);
                BindSubControl(Prilarix.ExControl.Models.EContentType.Image, SEMSeniorAndroidDetailEditor.Apppic, EditText_AppLogo);
                BindSubControl(Prilarix.ExControl.Models.EContentType.UrlText, SEMSeniorAndroidDetailEditor.Appdownloadurl, EditText_AppDownloadUrl);
                BindSubControl(Prilarix.ExControl.Models.EContentType.UrlText, SEMSeniorAndroidDetailEditor.Appdetailurl, EditText_AppDetail);
                BindSubControl(Prilarix.ExControl.Models.EContentType.EditText, SEMSeniorAndroidDetailEditor.Appversionname, EditText_AppVersion);
                BindSubControl(Prilarix.ExControl.Models.EContentType.EditText, SEMSeniorAndroidDetailEditor.Appdeveloper, EditText_Developer);
                BindSubControl(Prilarix.ExControl.Models.EContentType.UrlText, SEMSeniorAndroidDetailEditor.Appprivacy, EditText_Privicy);
                BindSubControl(Prilarix.ExControl.Models.EContentType.UrlText, SEMSeniorAndroidDetailEditor.Apppermission, EditText_Permission);

                // Switching between picker and manual mode toggles the select button and the field
                // editing.
                JwGroupBox_Selection.Selected += JwGroupBox_Selection_Selected;
                this.JwButton_SelectApp.Click += JwButton_SelectApp_Click;
                // Event wiring and delegate hand-off wait for Loaded, when the host has had the
                // chance to set the delegate fields.
                this.Loaded += AutoAppleAppIDSelectior_Loaded;
            }
            catch (Exception ex)
            {
                SLogHelper.SLogHelper.Ins.Error(VxID.k27858, ex);
            }
        }

        /// <summary>
        /// 给子控件补充参数
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aColumn"></param>
        /// <param name="aControl"></param>
        protected void BindSubControl(Prilarix.ExControl.Models.EContentType aType, Prilarix.Data.V3.Column aColumn, IJwCustomControl aControl)
        {
            // aControl must be the concrete editor that matches aType. The casts are not checked,
            // so a mismatch throws here.
            switch (aType)
            {
                case Prilarix.ExControl.Models.EContentType.EditText:
                    {
                        (aControl as ExAutoEditText).Name = $"{aType}_{aColumn.Name}";
                        break;
                    }
                // URL fields hide their own selector button; values come from typing, from the
                // picked app or from the per-account lookups.
                case Prilarix.ExControl.Models.EContentType.UrlText:
                    {
                        (aControl as ExAutoUrlText).ShowSelectorButton = false;
                        (aControl as ExAutoUrlText).Name = $"{aType}_{aColumn.Name}";
                        break;
                    }
                // The image editor gets its platform, the configured account list and the
                // ImageFilterHelper callbacks used to filter and show material.
                case Prilarix.ExControl.Models.EContentType.Image:
                    {
                        (aControl as ExAutoImageSelector).Name = $"{aType}_{aColumn.Name}";
                        (aControl as ExAutoImageSelector).GetPlatform = () => Prilarix.Common.EPlatform.HuiChuan;
                        (aControl as ExAutoImageSelector).GetAccs = () => AppConfig.AccountList;

                        //“filters”的回调；
                        (aControl as ExAutoImageSelector).FilterImagesByAccountAndSize = ImageFilterHelper.FilterImagesByAccountAndSize;
                        (aControl as ExAutoImageSelector).GetVideoConvers = ImageFilterHelper.GetVideoConvers;
                        (aControl as ExAutoImageSelector).GetMaterialNameByPlat = ImageFilterHelper.GetMaterialNameByPlat;
                        (aControl as ExAutoImageSelector).IsImageCanShow = ImageFilterHelper.IsImageCanShow;

                        (aControl as ExAutoImageSelector).GetSize = (width, height) =>
                        {
                            // Returns exactly the requested size as the only allowed size; for
                            // example, (640, 480) gives a single 640×480 entry.
                            return new List<Size>()
                                    {
                                        new Size()
                                        {
                                            Width=width,Height=height
                                        }
                                    };
                        };
                        break;
                    }
                // Other content types get only the title below.
                default:
                    break;
            }
            // The column title gets a colon appended, so a title X is shown as "X:".
            aControl.SetTitle($"{aColumn.Title}:");
        }



        /// <summary>
        /// 初始化子项目
        /// </summary>
        /// <param name="a_Sender"></param>
        /// <param name="e"></param>
        protected void AutoAppleAppIDSelectior_Loaded(object a_Sender, RoutedEventArgs e)
        {
            // The editors report plain edits through differently named events (ValueChanged,
            // ChangedAction, CommonValueChanged), but all of them lead into
            // SubControlValueChanged.
            EditText_AppName.ValueChanged += SubControlValueChanged;
            EditText_AppLogo.ChangedAction += SubControlValueChanged;
            EditText_AppDownloadUrl.CommonValueChanged += SubControlValueChanged;
            EditText_AppDetail.CommonValueChanged += SubControlValueChanged;
            EditText_AppVersion.ValueChanged += SubControlValueChanged;
            EditText_Developer.ValueChanged += SubControlValueChanged;
            EditText_Privicy.CommonValueChanged += SubControlValueChanged;
            EditText_Permission.CommonValueChanged += SubControlValueChanged;

            //图片素材补偿
            this.EditText_AppLogo.GetSelectedAccount += GetSelectedAccID;

            //url:多账户处理
            this.EditText_AppDownloadUrl.GetDBKey = GetDBKey;
            // The URL lookups are copied here by reference; changing the host's fields later does
            // not update the editors.
            this.EditText_AppDownloadUrl.GetDomains = GetDomains;
            this.EditText_AppDownloadUrl.GetSitePage = GetSitePage;
            // This replaces, rather than adds to, the editor's per-account callback. URL editors
            // therefore report two ways: plain edits through CommonValueChanged, and per-account
            // dictionaries through this handler.
            this.EditText_AppDownloadUrl.ValueChanged = UrlControlValueChanged;

            //url
            this.EditText_AppDetail.GetDBKey = GetDBKey;
            this.EditText_AppDetail.GetDomains = GetDomains;
            this.EditText_AppDetail.GetSitePage = GetSitePage;
            EditText_AppDetail.ValueChanged = UrlControlValueChanged;

            //隐私url
            this.EditText_Privicy.GetDBKey = GetDBKey;
            this.EditText_Privicy.GetDomains = GetDomains;
            this.EditText_Privicy.GetSitePage = GetSitePage;
            EditText_Privicy.ValueChanged = UrlControlValueChanged;

            //权限url
            EditText_Permission.GetDBKey = GetDBKey;
            EditText_Permission.GetDomains = GetDomains;
            EditText_Permission.GetSitePage = GetSitePage;
            EditText_Permission.ValueChanged = UrlControlValueChanged;
        }


        #endregion



        #region 事件方法
        /// <summary>
        /// 选择是否使用应用宝数据
        /// </summary>
        /// <param name="a_Item"></param>
        private void JwGroupBox_Selection_Selected(KeyValueItem a_Item)
        {
            try
            {
                // Key 1 is picker mode; any other key is treated as manual entry.
                int index = JwGroupBox_Selection.GetSelectedKey<int>();
                if (index == 1)
                {
                    this.JwButton_SelectApp.Visibility = Visibility.Visible;
                    // In picker mode the fields only display the picked app, so editing is turned
                    // off.
                    SetControlIsEnabled(false);
                    TypeChanged?.Invoke(1);
                }
                else
                {
                    // Leaving picker mode hides the button and makes the fields editable again.
                    // The fields keep their current values, and mSelectedDic is not cleared.
                    this.JwButton_SelectApp.Visibility = Visibility.Collapsed;
                    SetControlIsEnabled(true);
                    TypeChanged?.Invoke(0);
                }
            }
            catch (Exception ex)
            {
                SLogHelper.SLogHelper.Ins.Error(VxID.k196982, ex);
            }
        }

        /// <summary>
        /// 点击选择应用
        /// </summary>
        /// <param name="a_Sender"></param>
        /// <param name="e"></param>
        private void JwButton_SelectApp_Click(object a_Sender, RoutedEventArgs e)
        {
            try
            {
                // The popup is rebuilt on every click, so no earlier selection state carries over
                // into it.
                PlanEditorBox planEditorBox = new PlanEditorBox();
                planEditorBox.getConent += GetApp;
                planEditorBox.MaxHeight = 700;
                planEditorBox.Width = 510;
                // Only a true dialog result is handled; cancelling or closing leaves every field
                // and mSelectedDic unchanged.
                if (ShellWindow.PopupShowDialog("选择应用", planEditorBox, Window.GetWindow(this)) == true)
                {
                    // A confirmed dialog with no data changes nothing, and the host is not
                    // notified.
                    if (planEditorBox.Result.Data == null)
                    {
                        return;
                    }

                    Dictionary<long, ModuleAndroidIOSAppItem> resultDic = new Dictionary<long, ModuleAndroidIOSAppItem>();
                    foreach (var item in planEditorBox.Result.Data)
                    {
                        // Each item's Result must be a Result<ModuleAndroidIOSAppItem>. If two
                        // items share an accId, the later one wins.
                        resultDic[item.accId] = (item.Result as Result<ModuleAndroidIOSAppItem>).Data;
                    }

                    // With more than one account the fields cannot show a single app, so they
                    // switch to their multi-value display and only mSelectedDic is updated.
                    if (resultDic.Count > 1)
                    {
                        MuiltyValue();//只显示选中的账户
                        // Merges by account id: an existing account has its record replaced and a
                        // new account is added. Both branches have the same effect.
                        foreach (var item in resultDic)
                        {
                            ModuleAndroidIOSAppItem itemForExist = null;
                            var item_Key = item.Key;
                            var item_Value = item.Value;

                            // key:账户id  value：itemKey:模块id
                            if (mSelectedDic.TryGetValue(item_Key, out itemForExist))
                            {
                                mSelectedDic[item_Key] = item_Value;
                            }
                            else
                            {

                                mSelectedDic.Add(item_Key, item_Value);
                            }
                        }

                    }
                    else
                    {
                        // The single-account path. If the dialog returned an empty list, First
                        // throws and the catch logs it.
                        ModuleAndroidIOSAppItem result = resultDic.Values.First();
                        if (result != null)
                        {
                            // The record's targeturl fills the detail field, and the other
                            // properties fill the field of the same meaning.
                            this.EditText_AppName.SetValue(result.appName);
                            this.EditText_AppLogo.SetValue(result.appLogo);
                            this.EditText_AppDownloadUrl.SetValue(result.downloadUrl);
                            this.EditText_AppDetail.SetValue(result.targeturl);
                            this.EditText_AppVersion.SetValue(result.versionName);
                            this.EditText_Developer.SetValue(result.developer);
                            this.EditText_Privicy.SetValue(result.privacy);
                            this.EditText_Permission.SetValue(result.permission);
                        }
                        //保存数据不然插入的时候会空指针
                        ModuleAndroidIOSAppItem itemForExist = null;
                        // The single account is merged into mSelectedDic in the same way as the
                        // multi-account loop, so picker-mode GetValue always finds the record.
                        var item_Key = resultDic.Keys.First();
                        var item_Value = resultDic.Values.First();

                        // key:账户id  value：itemKey:模块id
                        if (mSelectedDic.TryGetValue(item_Key, out itemForExist))
                        {
                            mSelectedDic[item_Key] = item_Value;
                        }
                        else
                        {

                            mSelectedDic.Add(item_Key, item_Value);
                        }
                    }

                    // The host gets this dialog's account-to-record map even when the fields were
                    // switched to multi-value display.
                    mSelecteAppsAction?.Invoke(resultDic);
                }
            }
            catch (Exception ex)
            {
                SLogHelper.SLogHelper.Ins.Error(VxID.k197044, ex);
            }
        }
        #endregion


        #region IJwCustomControl  实现接口定义所需的成员
        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Prilarix.ExControl.Models.JwReturnData GetValue()
        {
            // IsChanged is always true, whatever mode is used and whether or not the validation
            // below fails.
            Prilarix.ExControl.Models.JwReturnData result = new Prilarix.ExControl.Models.JwReturnData();
            result.IsChanged = true;
            AndroidAppSelectorModel resultValue = new AndroidAppSelectorModel();

            //来自选择模式直接获取选中数据
            if (JwGroupBox_Selection.GetSelectedKey<int>() == 1)
            {
                // Picker mode sends the live mSelectedDic with every account picked so far. The
                // typed fields, the validation and mMuiltyValuesDic are all skipped.
                resultValue.AppInfoDic = mSelectedDic;
            }
            else//来自手动模式
            {
                // Manual mode collects one entry per sub-editor, keyed by column name. A
                // sub-editor that fails or returns null adds no key, and its check below is then
                // skipped.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                this.GetDic(EditText_AppName, ref dic);
                this.GetDic(EditText_AppLogo, ref dic);
                this.GetDic(EditText_AppDownloadUrl, ref dic);
                this.GetDic(EditText_AppDetail, ref dic);
                this.GetDic(EditText_AppVersion, ref dic);
                this.GetDic(EditText_Developer, ref dic);
                this.GetDic(EditText_Privicy, ref dic);
                this.GetDic(EditText_Permission, ref dic);

                //必填信息的未填，切换tab后是否还会保留空缺的状态交由移动这边修改
                string appName;
                // The checks run in a fixed order: name, download URL, detail URL, version,
                // developer, privacy, permission. The first empty value sets ErrorInfo and returns
                // at once, leaving Value unset. The logo is not checked.
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appname.Name, out appName))
                {
                    if (string.IsNullOrEmpty(appName))
                    {
                        result.ErrorInfo = "应用名不能为空";
                        return result;
                    }
                }

                string downloadUrl;
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdownloadurl.Name, out downloadUrl))
                {
                    if (string.IsNullOrEmpty(downloadUrl))
                    {
                        result.ErrorInfo = "下载地址不能为空";
                        return result;
                    }
                }

                string detail;
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdetailurl.Name, out detail))
                {
                    if (string.IsNullOrEmpty(detail))
                    {
                        result.ErrorInfo = "应用详情地址不能为空";
                        return result;
                    }
                }

                string versionname;
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appversionname.Name, out versionname))
                {
                    if (string.IsNullOrEmpty(versionname))
                    {
                        result.ErrorInfo = "应该版本不能为空";
                        return result;
                    }
                }

                string developer;
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appdeveloper.Name, out developer))
                {
                    if (string.IsNullOrEmpty(developer))
                    {
                        result.ErrorInfo = "开发者名称不能为空";
                        return result;
                    }
                }

                string privacy;
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Appprivacy.Name, out privacy))
                {
                    if (string.IsNullOrEmpty(privacy))
                    {
                        result.ErrorInfo = "隐私政策不能为空";
                        return result;
                    }
                }

                string permission;
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Apppermission.Name, out permission))
                {
                    if (string.IsNullOrEmpty(permission))
                    {
                        result.ErrorInfo = "权限信息不能为空";
                        return result;
                    }
                }

                // MuiltyUrlDic is still null if no URL editor has reported per-account values and
                // no field has been edited since the control was created.
                resultValue.ColumnDic = dic;
                resultValue.MuiltyUrlDic = mMuiltyValuesDic;
            }



            // The same model type is serialized for both modes; only the property that the mode
            // fills is set.
            result.Value = MyJson.SerializeObject(resultValue);
            return result;
        }

        /// <summary>
        /// Reads one sub-editor's value into aDic, keyed by its Name after ControlHelper.GetName.
        /// Controls that are not IJwCustomControl, or that return null, are skipped.
        /// </summary>
        public void GetDic(UIElement aControl, ref Dictionary<string, string> aDic)
        {
            try
            {
                var jwControl = aControl as IJwCustomControl;

                if (jwControl == null)
                {
                    return;
                }

                // The sub-editor's own GetValue runs any checks it has, but only its Value is used
                // here; its ErrorInfo is ignored.
                JwReturnData value = jwControl.GetValue();

                if (value == null)
                {
                    return;
                }

                // Add throws on a duplicate key. The catch logs it, and the second control's value
                // is dropped.
                aDic.Add(Prilarix.HuiChuan.Client.ControlHelper.GetName(MyConvert.ToString(aControl.GetValue(FrameworkElement.NameProperty))), value.Value); //这样可以防止多选模式下缺少应用地址、应用名
            }
            catch (Exception ex)
            {
                SLogHelper.SLogHelper.Ins.Error(VxID.k197144, ex);
            }
        }

        /// <summary>
        /// Called when several accounts were picked, putting all eight fields into multi-value
        /// display at once.
        /// </summary>
        public void MuiltyValue()
        {
            EditText_AppName.MuiltyValue();
            EditText_AppLogo.MuiltyValue();
            EditText_AppDownloadUrl.MuiltyValue();
            EditText_AppDetail.MuiltyValue();
            EditText_AppVersion.MuiltyValue();
            EditText_Developer.MuiltyValue();
            EditText_Privicy.MuiltyValue();
            EditText_Permission.MuiltyValue();
        }

        /// <summary>
        /// Clears only the eight fields; mSelectedDic, mMuiltyValuesDic and the selected mode stay
        /// as they are.
        /// </summary>
        public void SetClear()
        {
            EditText_AppName.SetClear();
            EditText_AppLogo.SetClear();
            EditText_AppDownloadUrl.SetClear();
            EditText_AppDetail.SetClear();
            EditText_AppVersion.SetClear();
            EditText_Developer.SetClear();
            EditText_Privicy.SetClear();
            EditText_Permission.SetClear();
        }

        /// <summary>
        /// aValue is ignored. This sets fixed length limits: app name 1 to 24 characters, version
        /// and developer 1 to 255 each.
        /// </summary>
        public void SetProperty(Dictionary<string, string> aValue)
        {
            EditText_AppName.ShowSumLabel = true;
            EditText_AppName.MaxNum = 24;
            EditText_AppName.MinNum = 1;

            EditText_AppVersion.ShowSumLabel = true;
            EditText_AppVersion.MaxNum = 255;
            EditText_AppVersion.MinNum = 1;

            EditText_Developer.ShowSumLabel = true;
            EditText_Developer.MaxNum = 255;
            EditText_Developer.MinNum = 1;
        }

        /// <summary>
        /// Left empty because each sub-editor receives its own title in BindSubControl.
        /// </summary>
        public void SetTitle(string aTitle)
        {
        }

        public void SetValue(string aValue)
        {
            try
            {
                // An empty dictionary is passed as the default. An empty result returns at once
                // and leaves the mode, the fields and their enabled state as they were.
                Dictionary<string, string> dic = Prilarix.Common.MyJson.Deserialize(aValue, new Dictionary<string, string>());
                if (dic.Count == 0)
                {
                    return;
                }
                string editorTagFlag;
                // The mode selector can be changed only when the editor tag converts to 1; any
                // other value locks it.
                dic.TryGetValue(SEMSeniorAndroidDetailEditor.EditorTag.Name, out editorTagFlag);
                JwGroupBox_Selection.IsEnabled = Prilarix.Common.MyConvert.ToInt(editorTagFlag) == 1;

                string ValueChanneid;
                dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor.Channelid.Name, out ValueChanneid);
                // A missing or zero channel id selects manual entry (key "2") with editable fields.
                if (Prilarix.Common.MyConvert.ToLong(ValueChanneid) == 0)
                {
                    JwGroupBox_Selection.SetSelectedByKey("2");
                    SetControlIsEnabled(true);
                }
                else
                {
                    // A non-zero channel id also selects key "2", but disables the fields, so the
                    // stored values are shown read-only.
                    JwGroupBox_Selection.SetSelectedByKey("2");
                    SetControlIsEnabled(false);
                }


                // Each field is set only when its column name is present in the dictionary; a
                // missing key leaves that field's current value in place.
                this.SetValue(dic, SEMSeniorAndroidDetailEditor.Appname.Name, this.EditText_AppName);
                this.SetValue(dic, SEMSeniorAndroidDetailEditor.Apppic.Name, this.EditText_AppLogo);
                this.SetValue(dic, SEMSeniorAndroidDetailEditor.Appdownloadurl.Name, this.EditText_AppDownloadUrl);
                this.SetValue(dic, SEMSeniorAndroidDetailEditor.Appdetailurl.Name, this.EditText_AppDetail);
                this.SetValue(dic, SEMSeniorAndroidDetailEditor.Appversionname.Name, this.EditText_AppVersion);
                this.SetValue(dic, SEMSeniorAndroidDetailEditor.Appdeveloper.Name, this.EditText_Developer);
                this.SetValue(dic, SEMSeniorAndroidDetailEditor.Appprivacy.Name, this.EditText_Privicy);
                this.SetValue(dic, SEMSeniorAndroidDetailEditor.Apppermission.Name, this.EditText_Permission);
            }
            catch (Exception ex)
            {
                SLogHelper.SLogHelper.Ins.Error(VxID.k22638, ex);
            }
        }

        #endregion


        #region 操作方法
        /// <summary>
        /// 控制控件状态
        /// </summary>
        private void SetControlIsEnabled(bool aIsEnabled)
        {
            // Enables or disables all eight sub-editors together; the mode selector and the select
            // button are not affected.
            try
            {
                this.EditText_AppName.IsEnabled = aIsEnabled;
                this.EditText_AppLogo.IsEnabled = aIsEnabled;
                this.EditText_AppDownloadUrl.IsEnabled = aIsEnabled;
                this.EditText_AppDetail.IsEnabled = aIsEnabled;
                this.EditText_AppVersion.IsEnabled = aIsEnabled;
                this.EditText_Developer.IsEnabled = aIsEnabled;
                this.EditText_Privicy.IsEnabled = aIsEnabled;
                this.EditText_Permission.IsEnabled = aIsEnabled;
            }
            catch (Exception ex)
            {
                SLogHelper.SLogHelper.Ins.Error(VxID.k197160, ex);
            }
        }

        /// <summary>
        /// Private overload that fills one sub-editor from the dictionary when the key exists.
        /// Failures are logged per field, so one bad value does not stop the others.
        /// </summary>
        private void SetValue(Dictionary<string, string> aDic, string aKey, IJwCustomControl aControl)
        {
            try
            {
                string value;
                if (aDic.TryGetValue(aKey, out value))
                {
                    aControl.SetValue(value);
                }
            }
            catch (Exception ex)
            {
                SLogHelper.SLogHelper.Ins.Error(VxID.k22638, ex);
            }
        }

        /// <summary>
        /// 处理用户编辑模式的子控件值合集
        /// </summary>
        /// <param name="key"></param>
        /// <param name="vlaueDic"></param>
        protected void UrlControlValueChanged(string key, Dictionary<long, string> vlaueDic)
        {
            try
            {
                // Ignored when the key is empty or the dictionary is null, so mMuiltyValuesDic is
                // created only by the first real report.
                if (string.IsNullOrEmpty(key) || vlaueDic == null)
                {
                    return;
                }


                if (mMuiltyValuesDic == null)
                {
                    mMuiltyValuesDic = new Dictionary<string, Dictionary<long, string>>();
                }
                // The key is normalized with ControlHelper.GetName, which matches GetDic's keys. A
                // later report for the same field replaces the earlier one.
                mMuiltyValuesDic[ControlHelper.GetName(key)] = vlaueDic;

                // The host receives the raw key as the editor sent it, not the normalized one.
                UrlMuiltyChanged?.Invoke(key, vlaueDic);
            }
            catch (Exception ex)
            {
                SLogHelper.SLogHelper.Ins.Error(VxID.k21978, ex);
            }
        }
        /// <summary>
        /// 处理子控件值变化；存在多账户值时，把该项的多账户值置空，后续修改不再沿用各账户原有的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="vlaue"></param>
        protected void SubControlValueChanged(string key, JwReturnData vlaue)
        {
            try
            {
                // Before any per-account values exist there is nothing to reset, so the change is
                // only forwarded.
                if (mMuiltyValuesDic == null)
                {
                    ValueChanged?.Invoke(key, vlaue);
                    return;
                }

                // Any plain edit replaces that field's entry with an empty dictionary. For
                // example, if the download URL editor reported {1001: "a", 1002: "b"}, typing in
                // it leaves {} for that field, and GetValue sends no per-account URLs for it.
                // Non-URL fields such as the name also get empty entries this way.
                mMuiltyValuesDic[ControlHelper.GetName(key)] = new Dictionary<long, string>();//这样直接不走数据源断开编辑状态
                ValueChanged?.Invoke(key, vlaue);
            }
            catch (Exception ex)
            {
                SLogHelper.SLogHelper.Ins.Error(VxID.k22006, ex);
            }
        }
        #endregion
    }
}
