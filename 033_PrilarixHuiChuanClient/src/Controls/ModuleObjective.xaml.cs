/*
 * A popup control that lets the user set an ad objective: typed landing-page URLs, picked
 * marketing pages, or app details. It also sets the objective's conversion and tracking settings,
 * and turns them into an ObjectiveModel through GetValue (ResultFilter calls it too).
 * SetAccountItems must run first. It sets the account id and the whitelist flag, which decide
 * whether the single conversion picker is shown or the account, track-method and plan panels.
 * SetValue loads a saved model back into the controls. Condition events from TargetEvent keep the
 * objective type, optimisation target and panel visibility in step. The track-method panels share
 * dicTrackConfig, which is filled from the local database in Convert_SetSelected or from remote
 * calls on a worker thread when an account is picked.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.Common.Extensions;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using static QuaveNor.Extensions;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.OAuth;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using EState = Prilarix.HuiChuan.Client.Controls.ResultState;
using Auth = QuaveNor.Ellanix.V4.Auth;
using EPlatform = Prilarix.Common.EPlatform;
using ModuleSitePage = Prilarix.LanmeNia.Client.Controls.ModuleSitePage;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleObjective : UserControlPopup, IResultFilter<ObjectiveModel>
    {
        /// <summary>
        /// Raised only when the user picks an item in the plan-recommendation combo box with the
        /// mouse over it. The argument is the item picked, whose key has the "type|name+type|name"
        /// form built in _SetConV.
        /// </summary>
        public event Action<JwComboBoxItem> TargetConvertSelectedEvent;
        #region 属性
        /// <summary>
        /// Current account id. It picks the database index, the auth token, the site pages and the
        /// conversion lists. SetAccountItems sets it from the first account item, and condition
        /// events replace it.
        /// </summary>
        private long _Aid = 0;//账户ID
        /// <summary>
        /// Picks the branch GetValue takes and which of the link group or the app module is
        /// visible. Only Link, APIApp and SDKApp have branches in GetValue; any other value leaves
        /// an empty Objective.
        /// </summary>
        private EObjectiveType _ObjectiveType = EObjectiveType.Link; //转化目标的类型：链接
        /// <summary>
        /// When this is Convert, GetValue fails if no conversion is chosen, and the whitelist
        /// panels may be shown. Any other value hides them and switches EnableAnxt off in SetValue.
        /// </summary>
        private EOptTarget _OptTarget = EOptTarget.Convert; //目标：转化
        /// <summary>
        /// Fan hides the track-parameter box, and SetValue then reloads only the single TargetUrl
        /// instead of the URL group.
        /// </summary>
        private EDeliveryMode _DeliveryMode = EDeliveryMode.Site; //推广类型 
        /// <summary>
        /// Copied from the loaded Objective in SetValue and put on every Objective that GetValue
        /// builds. The visible conversion picker can then overwrite it.
        /// </summary>
        private int? _ConvertType = null;//基础转化ID
        /// <summary>
        /// Same as _ConvertType, but for AdConvertId: it is taken from the loaded data and later
        /// replaced when the conversion picker supplies an AdConvertInfo.
        /// </summary>
        private long? _ConvertId = null;//学习型转化ID
        /// <summary>
        /// The conversion item last set in SetValue. It is applied again after the app module
        /// reports an app id or package name, so rebinding the conversion list keeps that
        /// selection.
        /// </summary>
        private KeyValueItem _objConvert = new KeyValueItem();

        /// <summary>
        /// Chooses between the two conversion UIs. Whitelisted users get the account, track-method
        /// and plan panels; other users get the JwGroupBox_Conv picker (see UpdateConvertVisible).
        /// </summary>
        private bool _Whitelist = false;//是否是白名单用户  false 否

        public Result<ObjectiveModel> Result { get; private set; } = new Result<ObjectiveModel>();
        /// <summary>
        /// 获取结果。
        /// </summary>
        public override IResult ResultFilter()
        {
            // The popup host gets exactly the validation and error messages of GetValue, including
            // its tracking call.
            return GetValue();
        }
        #endregion
        #region 数组
        //追踪方式
        Dictionary<int, List<JwComboBoxItem>> dicTrackConfig = new Dictionary<int, List<JwComboBoxItem>>()
        {
            { 0,new List<JwComboBoxItem>(){
                new JwComboBoxItem(new KeyValueItem("0","安心推广"),null)
            } },
            { 1,new List<JwComboBoxItem>(){ } },
            { 2,new List<JwComboBoxItem>(){ } },
            { 3,new List<JwComboBoxItem>(){ } },
            { 4,new List<JwComboBoxItem>(){ } },
            { 5,new List<JwComboBoxItem>(){ } },
            { 6,new List<JwComboBoxItem>(){ } },
            { 7,new List<JwComboBoxItem>(){ } },
            { 8,new List<JwComboBoxItem>(){ } },
            { 9,new List<JwComboBoxItem>(){ } },
            { 10,new List<JwComboBoxItem>(){} },
            { 11,new List<JwComboBoxItem>(){} },
            { 12,new List<JwComboBoxItem>(){} },
        };
        /// <summary>
        /// Display names for the track-method keys 0 to 12, the same keys as dicTrackConfig. Every
        /// key whose list is not empty turns into a "key|name" entry of the track-method group. Key
        /// 0 always holds its one fixed item, so it always appears. A track mode outside 0 to 12
        /// would raise KeyNotFoundException where plans are filed.
        /// </summary>
        Dictionary<int, string> dicTrackName = new Dictionary<int, string>()
        {
            { 0, "安心推广"},
            { 1, "智能管家" },
            { 2, "我的方案" },
            { 3,"监测代码" },
            { 4,"推广路径监测" },
            { 5,"Web-API转化" },
            { 6,"激活API(APP)" },
            { 7,"集成SDK(APP)" },
            { 8,"店铺工具" },
            { 9,"咨询工具" },
            { 10,"有赞微小店转化监测" },
            { 11,"淘宝店铺转化监测" },
            { 12,"微信会话监测" },
        };
        #endregion
        /// <summary>
        /// 构造函数 
        /// </summary>
        public ModuleObjective()
        {
            // InitializeComponent creates the named child controls, so it has to run before any of
            // the subscriptions below touch them.
            InitializeComponent();
            // TargetEvent supplies account, optimisation-target and objective-type changes.
            // Delivery-mode changes only toggle the EnableAnxt group.
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            TargetEvent.DeliveryModeChangedEvent += TargetEvent_DeliveryModeChangedEvent;

            // Changes of the deep conversion type in the conversion picker are passed back to
            // TargetEvent.
            UpdateConvert_Convert.DeepTypeChangedEvent += UpdateConvert_Convert_DeepTypeChangedEvent;
            // The app module calls back with an app id or package name so the conversion list can
            // be rebound for that app.
            ModuleAndroidIOSApp_ObjectSet.GetAppIdOrPackageName += ModuleAndroidIOSApp_ObjectSet_GetAppIdOrPackageName;
            Url_JFUrl.ItemSelectClickEvent += Url_JFUrl_ItemSelectClickEvent; //自助上传地址点击
            JwGroupBox_TrackMethod.Selected += JwGroupBox_TrackMethod_Selected; //追踪方式选中
            // The default box gets one empty item. Its Tag is null, so selecting it reaches the
            // shared handler but never calls _SetConV.
            JwComboBox_defult.ItemsSource = new JwComboBoxItem[] { new JwComboBoxItem() };
            // The five track-method combo boxes and the default box share one handler. Picking a
            // plan in any of them rebuilds the plan-recommendation list.
            CodeMonitoring.Selected += Convert_White_Selected;
            PathMonitoring.Selected += Convert_White_Selected;
            WebAPI.Selected += Convert_White_Selected;
            ActivateAPI.Selected += Convert_White_Selected;
            AppSDK.Selected += Convert_White_Selected;
            JwComboBox_defult.Selected += Convert_White_Selected;
            JwCombox_TargetConvert.Selected += JwCombox_TargetConvert_Selected;
            JwComboBox_Account.Selected += JwComboBox_Account_Selected;// 客户选中事件
        }
        /// <summary>
        /// 系统推荐方案转化
        /// </summary>
        private void JwCombox_TargetConvert_Selected(JwComboBoxItem a)
        {
            try
            {
                // The IsMouseOver check lets only selections made by the user raise the event.
                // Selections made in code, such as SetSelectedByKey in CheckSelecedData, are
                // ignored unless the pointer happens to be over the box.
                if (!JwCombox_TargetConvert.IsMouseOver)
                    return;
                TargetConvertSelectedEvent?.Invoke(a);
            }
            catch (Exception ex)
            {
                Loger.Instance.Logger.Error("系统方案转化选中事件", ex);
            }
        }
        /// <summary>
        /// 选择转化同时自动选择内容（监测代码，推广路径监测，WebAPI转化，激活API(APP)，集成SDK(APP)）
        /// </summary>
        private void Convert_White_Selected(JwComboBoxItem a)
        {
            try
            {
                // The handler goes on only when the pointer is over one of the six boxes, so that
                // selections set in code do not rebuild the recommendations. Items without a
                // MyPlanConvert Tag are ignored.
                if (!CodeMonitoring.IsMouseOver && !PathMonitoring.IsMouseOver &&
                    !WebAPI.IsMouseOver && !ActivateAPI.IsMouseOver &&
                    !AppSDK.IsMouseOver && !JwComboBox_defult.IsMouseOver)
                    return;
                var conv = a.Tag as MyPlanConvert;
                if (conv != null)
                {
                    _SetConV(conv);
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.Logger.Error("系统方案转化", ex);
            }
        }
        /// <summary>
        /// 选择转化后的赋值
        /// </summary>
        /// <param name="conv"></param>
        private void _SetConV(MyPlanConvert conv)
        {
            // Collects the names of the conversion types the plan passed. A plan with no types
            // gives an empty array, which filters out every recommendation unless its name
            // contains "搜索号优化率" or it has no items.
            string[] _CanUseConver = new string[0];
            if (conv.ConvertTypes.Count() > 0)
            {
                _CanUseConver=new string[conv.ConvertTypes.Count()];
                for (int i = 0; i < conv.ConvertTypes.Length; i++)
                {
                    _CanUseConver[i] = conv.ConvertTypes[i].ConvertName;
                }
            }
            List<JwComboBoxItem> data = new List<JwComboBoxItem>();
            foreach (var item in conv.RecommendList)
            {
                //推荐类型中的所有组合类型都在账户可用转化中时才可选
                if (item.Items.Length == item.Items.FindAll(itemtype => {
                    //搜索号优化率
                    if (itemtype.ConvertTypeName.Contains("搜索号优化率"))
                    {
                        return true;
                    }
                    return _CanUseConver.Contains(itemtype.ConvertTypeName.Contains("率") ? itemtype.ConvertTypeName.Replace('率', ' ').Trim() : itemtype.ConvertTypeName);
                    }).Count())
                {
                    // Builds the item key as "type|name" pairs joined by "+" and the display text
                    // as names joined by "+". For example, items (3,"A") and (5,"B") give the key
                    // "3|A+5|B" and the display "A+B". CheckSelecedData rebuilds keys in this form
                    // to reselect an item.
                    var _ConvertType = "";
                    var _ConvertName = "";
                    foreach (var typeItem in item.Items)
                    {
                        _ConvertType += typeItem.ConvertType.ToString() + "|" + typeItem.ConvertTypeName + "+";
                        _ConvertName += typeItem.ConvertTypeName + "+";
                    }
                    _ConvertType = _ConvertType.TrimEnd('+');
                    _ConvertName = _ConvertName.TrimEnd('+');
                    data.Add(new JwComboBoxItem(new KeyValueItem(_ConvertType, _ConvertName), Tag = item));
                }
            }
            // Replaces the whole list, so any earlier recommendation selection is lost.
            JwCombox_TargetConvert.ItemsSource = data;
        }
        /// <summary>
        /// 选中追踪方式
        /// </summary>
        /// <param name="a"></param>
        private void JwGroupBox_TrackMethod_Selected(KeyValueItem a)
        {
            try
            {
                // Only a track method picked by the user switches the visible combo box.
                // SetTouchIdData calls ShowSelectControl itself after selecting in code.
                if (!JwGroupBox_TrackMethod.IsMouseOver)
                    return;
                ShowSelectControl(a.Key);
            }
            catch (Exception ex)
            {
                Loger.Instance.Logger.Error("追踪方式选中", ex);
            }
        }

        /// <summary>
        /// 根据值，显示要显示的转化UI
        /// </summary>
        /// <param name="key"></param>
        private void ShowSelectControl(string key)
        {
            // A null key leaves every combo box as it is.
            if (key == null) return;

            // Every child of the panel must be a JwComboBox, or the foreach cast throws.
            // key.Equals(Tag) is true only when Tag is a string with the same text, so each Tag
            // must be the track-method number as a string. At most one box becomes visible, and
            // GetValue reads the first visible one.
            foreach (JwComboBox control in Convert_White_StackPanel.Children)
            {
                control.Visibility = key.Equals(control.Tag) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 获取app ID 和包名
        /// </summary>
        /// <param name="aAppId"></param>
        /// <param name="aPackageName"></param>
        private void ModuleAndroidIOSApp_ObjectSet_GetAppIdOrPackageName(long? aAppId=null, string aPackageName=null)
        {
            // SDKApp binds by app id and APIApp by package name; Link binds neither. In every case
            // the conversion list is rebound for the current account and the saved selection is
            // applied again.
            if (_ObjectiveType == EObjectiveType.SDKApp)
            {
                UpdateConvert_Convert.BindAppPackege(aAppId);
            }

            if (_ObjectiveType == EObjectiveType.APIApp)
            {
                UpdateConvert_Convert.BindPackegeName(aPackageName);
            }
            UpdateConvert_Convert.DataBinding(_Aid);
            UpdateConvert_Convert.SetValue(_objConvert);
        }

        #region  获取控件的值
        /// <summary>
        /// 深度转化类型变化时
        /// </summary>
        private void UpdateConvert_Convert_DeepTypeChangedEvent(int item1, int item2)
        {
            // Only the second argument is passed on to TargetEvent.
            TargetEvent.ConvertChanged(item2);
        }
        #region 更改方案
        /// <summary>
        /// 投放方式改变
        /// </summary>
        /// <param name="e"></param>
        private void TargetEvent_DeliveryModeChangedEvent(EDeliveryMode e)
        {
            // The EnableAnxt switch is shown only for Site delivery. GetValue reads it only while
            // it is visible, so for other modes EnableAnxt stays unset in the model.
            if (e == EDeliveryMode.Site)
            {
                JwGroupBox_EnableAnxt.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_EnableAnxt.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 条件事件
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aOptTarget"></param>
        /// <param name="aObjectiveType"></param>
        public void TargetEvent_ConditionChangedEvent(long aAccId, EOptTarget aOptTarget, EObjectiveType aObjectiveType)
        {
            // The type change is worked out before _ObjectiveType is overwritten, so
            // UpdateObjectiveType runs only on a real change. Visibility is recomputed on every
            // call.
            _Aid = aAccId;
            _OptTarget = aOptTarget;
            var objectiveTypeChanged = _ObjectiveType != aObjectiveType;
            _ObjectiveType = aObjectiveType;
            //目标类型变化时更新目标转化界面
            if (objectiveTypeChanged)
            {
                UpdateObjectiveType();
            }

            //再显示验证
            UpdateVisibleBy(aOptTarget, aObjectiveType);
        }
        /// <summary>
        /// Only stores the type, with no UI refresh. A later ConditionChanged call with the same
        /// type will then find no change and skip UpdateObjectiveType.
        /// </summary>
        public void TargetEvent_ObjectiveTypeChangedEvent(EObjectiveType aObjectiveType)
        {
            _ObjectiveType = aObjectiveType;
        }
        private void UpdateVisibleBy(EOptTarget aOptTarget, EObjectiveType aObjectiveType)
        {
            // Click and VisitWebsite hide all four whitelist panels. Convert shows them only for
            // whitelisted users. Other targets leave visibility as it is. JwGroupBox_Conv is not
            // touched here, unlike in UpdateConvertVisible.
            switch (aOptTarget)
            {
                case EOptTarget.Click:
                case EOptTarget.VisitWebsite:
                    {
                        JwGroupBox_Account.Visibility = Visibility.Collapsed;
                        JwGroupBox_TrackMethod.Visibility = Visibility.Collapsed;
                        JwGroupBox_TargetConvert.Visibility = Visibility.Collapsed;
                        Convert_White .Visibility = Visibility.Collapsed;

                    }
                    break;
                case EOptTarget.Convert:
                    {
                        JwGroupBox_Account.Visibility = _Whitelist == true ? Visibility.Visible : Visibility.Collapsed;
                        JwGroupBox_TrackMethod.Visibility = _Whitelist == true ? Visibility.Visible : Visibility.Collapsed;
                        JwGroupBox_TargetConvert.Visibility = _Whitelist == true ? Visibility.Visible : Visibility.Collapsed;
                        Convert_White.Visibility = _Whitelist == true ? Visibility.Visible : Visibility.Collapsed;
                    }
                    break;
            }
        }
        /// <summary>
        /// 根据转化目标的类型，显示不同请求参数的输入框
        /// </summary>
        private void UpdateObjectiveType()
        {
            // App types swap the link group for the app module and lock its detail fields.
            // SetAccId takes the current _Aid, so _Aid must already be set when this runs.
            if (_ObjectiveType == EObjectiveType.APIApp || _ObjectiveType == EObjectiveType.SDKApp)
            {
                //应用检测地址模块
                JwGroupBox_ObjectLink.Visibility = Visibility.Collapsed;
                ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Visible;
                //移动应用不允许修改
                this.ModuleAndroidIOSApp_ObjectSet.JwTextBox_AndroidAppName.IsEnabled = false;
                this.ModuleAndroidIOSApp_ObjectSet.JwTextBox_InputAndroidApp_Version.IsEnabled = false;
                this.ModuleAndroidIOSApp_ObjectSet.JwTextBox_InputAndroidApp_Developer.IsEnabled = false;
                this.ModuleAndroidIOSApp_ObjectSet.JwTextBox_InputAndroidApp_Permission.IsEnabled = false;
                this.ModuleAndroidIOSApp_ObjectSet.JwTextBox_InputAndroidApp_Privacy.IsEnabled = false;

                this.ModuleAndroidIOSApp_ObjectSet.JwDatePicker_InputAndroidApp_UpdateTime.IsEnabled = false;
                this.ModuleAndroidIOSApp_ObjectSet.JwTextBox_IOSAppDetailURL.IsEnabled = false;
                this.ModuleAndroidIOSApp_ObjectSet.JwTextBox_IOSAppDownURL.IsEnabled = false;
                //移动应用
                ModuleAndroidIOSApp_ObjectSet.SetAccId(_Aid, _ObjectiveType);
            }
            else
            {
                // Link-type objectives show the URL group and the direct-link (scheme URL) field
                // and hide the app module.
                JwGroupBox_ObjectLink.Visibility = Visibility.Visible;
                ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Collapsed;
                //链接具体网址
                FDirectLink.Visibility = Visibility.Visible;
            }
        }
        #endregion

        /// <summary>
        /// 获取控件的值
        /// </summary>
        public Result<ObjectiveModel> GetValue()
        {
            // The click is recorded before the try, so it is logged on every call, including calls
            // that fail validation.
            TrackingManager.ClickAsync(ETrackCode.Click, 1014001L, "目标转化", "获取目标转化");
            try
            {
                ObjectiveModel model = new ObjectiveModel();
                Objective objective = new Objective();
                // Only three objective types are handled. Any other type goes on with an empty
                // Objective and still gets conversion and track settings.
                switch (_ObjectiveType)
                {
                    case EObjectiveType.Link:
                        // Index 0 of the URL group means typed landing-page URLs; any other index
                        // means self-uploaded marketing pages.
                        if (Url_JwGroupBox.SelectedIndex == 0)
                        {
                            //落地页地址
                            var urls = Url_LandingPageUrl.GetValue();
                            if (urls.Data == null || urls.Data.Count == 0)
                            {
                                return Result.Fail("请输入落地页地址");
                            }
                            // The first URL becomes TargetUrl. GroupTargetUrl is filled only when
                            // there are two or more URLs, and then it holds all of them, the first
                            // included. With three URLs, TargetUrl is url1 and GroupTargetUrl has
                            // three entries; with one URL it is null.
                            var groupUrls = new List<UrlType>();
                            foreach (var url in urls.Data)
                            {
                                groupUrls.Add(new UrlType() { targetUrl = url });
                            }
                            objective = new Objective()
                            {
                                TargetUrl = urls.Data[0],
                                ConvertType = _ConvertType,
                                AdConvertId = _ConvertId,
                                GroupTargetUrl = groupUrls.Count == 1 ? null : groupUrls.ToArray()
                            };
                        }
                        else
                        {
                            //自助上传的营销页
                            var pages = Url_JFUrl.GetValue();
                            if (pages.Data == null || pages.Data.Count == 0)
                            {
                                return Result.Fail("请选择营销页");
                            }
                            // Only page items whose Tag is a ModuleSitePageItem are used. The
                            // first kept page supplies SiteId and TargetUrl, and the group is set
                            // only when more than one page is kept.
                            var siteUrls = new List<UrlType>();
                            foreach (var pair in pages.Data)
                            {
                                foreach (var pageItem in pair.Value)
                                {
                                    var sitePage = pageItem.Tag as ModuleSitePageItem;
                                    if (sitePage != null)
                                    {
                                        siteUrls.Add(new UrlType() { siteId = sitePage.Id, targetUrl = sitePage.PublicUrl });
                                    }
                                }
                            }
                            objective = new Objective()
                            {
                                SiteId = siteUrls[0].siteId.Value,
                                TargetUrl = siteUrls[0].targetUrl,
                                GroupTargetUrl = siteUrls.Count == 1 ? null : siteUrls.ToArray(),
                                ConvertType = _ConvertType,
                                AdConvertId = _ConvertId
                            };
                        }
                        break;
                    case EObjectiveType.APIApp:
                        {
                            // The app module checks its own fields first, and its failure messages
                            // are passed through unchanged.
                            var appResult = ModuleAndroidIOSApp_ObjectSet.GetValue();
                            if (appResult.State != EState.Success)
                            {
                                return Result.Fail(appResult.Fails);
                            }
                            var app = appResult.Data;
                            var appObjective = new Objective() { ConvertType = _ConvertType, AdConvertId = _ConvertId };
                            // The 2–20 limit is a byte count under Encoding.Default, which depends
                            // on the platform. With a two-byte code page, ten Chinese characters
                            // give 20 bytes and pass, while eleven give 22 and fail. ASCII text
                            // counts one byte per character.
                            if (Encoding.Default.GetByteCount(app.appName) > 20 || Encoding.Default.GetByteCount(app.appName) < 2)
                            {
                                return Result.Fail("应用名称长度需在2-20个字符之间");
                            }
                            // A positive packageKey adds AppKey and PackageKey on top of the
                            // fields below. Otherwise both stay unset and only the descriptive
                            // fields are copied.
                            if (app.packageKey > 0)
                            {
                                appObjective.AppKey = app.appKey;
                                appObjective.PackageKey = app.packageKey;
                                appObjective.AppName = app.appName;
                                appObjective.PackageName = app.packageName;
                                appObjective.TargetUrl = app.targeturl;
                                appObjective.SiteId = app.siteId;
                                appObjective.DownloadUrl = app.downloadUrl;
                                appObjective.VersionName = app.versionName;
                                appObjective.Developer = app.developer;
                                appObjective.Permission = app.permission;
                                appObjective.Privacy = app.privacy;
                                appObjective.UpdateTime = app.updateTime;
                                appObjective.AppLogo = app.appLogo;
                            }
                            else
                            {
                                appObjective.DownloadUrl = app.downloadUrl;
                                appObjective.PackageName = app.packageName;
                                appObjective.AppName = app.appName;
                                appObjective.TargetUrl = app.targeturl;
                                appObjective.SiteId = app.siteId;
                                appObjective.VersionName = app.versionName;
                                appObjective.Developer = app.developer;
                                appObjective.Permission = app.permission;
                                appObjective.Privacy = app.privacy;
                                appObjective.UpdateTime = app.updateTime;
                                appObjective.AppLogo = app.appLogo;
                            }
                            objective = appObjective;
                            break;
                        }
                    case EObjectiveType.SDKApp:
                        {
                            var appResult = ModuleAndroidIOSApp_ObjectSet.GetValue();
                            if (appResult.State != EState.Success)
                            {
                                return Result.Fail(appResult.Fails);
                            }
                            var app = appResult.Data;
                            var appObjective = new Objective() { ConvertType = _ConvertType, AdConvertId = _ConvertId };
                            if (Encoding.Default.GetByteCount(app.appName) > 20 || Encoding.Default.GetByteCount(app.appName) < 2)
                            {
                                return Result.Fail("应用名称长度需在2-20个字符之间");
                            }
                            // An SDK app sends only key, name and download URL, and the download
                            // URL is also used as TargetUrl.
                            appObjective.AppKey = app.appKey;
                            appObjective.AppName = app.appName;
                            appObjective.DownloadUrl = app.downloadUrl;
                            appObjective.TargetUrl = app.downloadUrl;
                            objective = appObjective;
                            break;
                        }
                }
                //转化
                if (JwGroupBox_Conv.Visibility == Visibility.Visible)
                {
                    // This picker is read only while it is visible, which UpdateConvertVisible
                    // allows for non-whitelisted users with a Convert target. Its result overrides
                    // _ConvertType and _ConvertId from SetValue. For SiteConvert or None track
                    // modes, AdConvertId is cleared and only the conversion type is sent. A
                    // non-empty key whose Tag is not an AdConvertInfo keeps the loaded values.
                    var convResult = UpdateConvert_Convert.GetValue();
                    if (convResult.State != EState.Success)
                    {
                        return Result.Fail(convResult.Fails);
                    }
                    var convItem = convResult.Data;
                    if (!string.IsNullOrEmpty(convItem.Key))
                    {
                        var convertInfo = convItem.Tag as AdConvertInfo;
                        if (convertInfo != null)
                        {
                            if (convertInfo.TrackMode == ETrackMode.SiteConvert || convertInfo.TrackMode == ETrackMode.None)
                            {
                                objective.AdConvertId = null;
                            }
                            else
                            {
                                objective.AdConvertId = convertInfo.Id;
                            }
                            objective.ConvertType = convertInfo.ConvertType;
                            objective.DeepConvertType = convertInfo.DeepConvertType;
                        }
                    }
                    else
                    {
                        // An empty selection is an error only for a Convert target. For any other
                        // target both conversion fields are cleared.
                        if (_OptTarget == EOptTarget.Convert)
                        {
                            return Result.Fail("请选择转化");
                        }
                        objective.AdConvertId = null;
                        objective.ConvertType = null;
                    }
                }
                //追踪方式
                if (JwGroupBox_TrackMethod.Visibility == Visibility.Visible)
                {
                    // Reads the first visible track-method combo box. If none is visible, plan
                    // stays a fresh MyPlanConvert, so the chain and conversion ids are that type's
                    // defaults.
                    JwComboBox selectedControl = null;
                    MyPlanConvert plan = new MyPlanConvert();
                    foreach (JwComboBox control in Convert_White_StackPanel.Children)
                    {
                        if (control.Visibility == Visibility.Visible)
                        {
                            selectedControl = control;
                            break;
                        }
                    }
                    if (selectedControl != null)
                    {
                        plan = selectedControl.GetSelectedTag<MyPlanConvert>();
                    }
                    model.ConvertInfoType = new ConvertInfoType()
                    {
                        TrackMethod = JwGroupBox_TrackMethod.GetSelectedKey<int>(),
                        ConvertChainId = plan.ConvertChainId,
                        ConvertId = plan.ConvertId
                    };
                }
                model.Objective = objective;
                // Track arguments are always read. EnableAnxt is set only when its switch is
                // visible and IsChecked is not null; otherwise the model keeps its default.
                model.TrackArgs = JwGroupBox_TrackParameters.GetBinaryText();
                if (JwGroupBox_EnableAnxt.Visibility == Visibility.Visible && JwButtonSwitch_EnableAnxt.IsChecked.HasValue)
                {
                    model.EnableAnxt = JwButtonSwitch_EnableAnxt.IsChecked.Value;
                }
                // The direct-link text becomes SchemeUrl for every objective type, not only Link.
                objective.SchemeUrl = DirectLink.Text;
                return Result.Success(model);
            }
            catch (Exception ex)
            {
                // Any exception becomes one generic failure message; the details go only to the
                // log.
                Loger.Instance.Logger.Error("获取目标转化数据", ex);
                return Result.Fail("获取数据失败");
            }
        }

        /// <summary>
        /// 通过选择账户id获取 资产ID
        /// </summary>
        /// <param name="a"></param>
        private void JwComboBox_Account_Selected(JwComboBoxItem a)
        {
            try
            {
                // Only account picks made by the user trigger the reload. The loading overlay
                // stays up until the worker thread's final UI call hides it.
                if (!this.JwComboBox_Account.IsMouseOver)
                    return;
                this.Loading.Visibility = Visibility.Visible;

                ThreadHelper.NewThread(() =>
                {
                    // A key that does not convert to a number gives account 0.
                    long value = MyConvert.ToLong(a.Key, 0);
                    //数据数组：账户id：转化id：名称
                    List<AdConvertInfo> Convs = new List<AdConvertInfo>();

                    var name = a.Value;

                    // Conversions are requested once for each of these six track modes. A failed
                    // call, or one with null data, is skipped without an error, so the list may be
                    // partial.
                    List<ETrackMode> trackModes = new List<ETrackMode>();
                    trackModes.Add(ETrackMode.JS代码);
                    trackModes.Add(ETrackMode.Webhook监测);
                    trackModes.Add(ETrackMode.推广路径) ;
                    trackModes.Add(ETrackMode.系统预置方案);
                    trackModes.Add(ETrackMode.EasyMonitor);
                    trackModes.Add(ETrackMode.Experience);

                    // The token is taken for the current _Aid, while AccountId is the selected
                    // sub-account. Target is set to the account name only for AuthType 2, which is
                    // also the only auth type for which Account_SetSelected fills this list.
                    var authData = Auth.GetTokenData(Prilarix.Common.EPlatform.小鹿, _Aid);//获取授权信息
                    AuthVelsalix auth = new AuthVelsalix()
                    {
                        AccountId = value,
                        UserName = name,
                        Token = authData.AccessToken,
                        Password = authData.Password,
                        Target = authData.AuthType == 2 ? name : null,
                        AR = authData.AuthType
                    };
                    var adconvert = new AdConvert();
                    foreach (var item in trackModes)
                    {
                        var Conv = adconvert.List(auth, item);
                        if (Conv.Status == EStatus.Success && Conv.Datas != null)
                        {
                            Convs.AddRange(Conv.Datas);
                        }
                    }
                    //获取推荐转化
                    var material = new Material();
                    // Recommendations can be null; the ?. lookup below then gives every plan an
                    // empty recommendation list.
                    var resRecommend = material.ListRecommendDelivery(auth).Datas;

                    // Every list is reset before refilling, and key 0 gets back its fixed item.
                    // ToArray takes a snapshot of the keys so entries can be replaced while
                    // looping.
                    foreach (int trackId in dicTrackConfig.Keys.ToArray())
                    {
                        if (trackId == 0)
                        {
                            dicTrackConfig[trackId] = new List<JwComboBoxItem>(){
                                new JwComboBoxItem(new KeyValueItem("0","安心推广"),null)
                            };
                        }
                        else
                        {
                            dicTrackConfig[trackId] = new List<JwComboBoxItem>();
                        }
                    }
                    foreach (var convert in Convs)
                    {
                        // Each conversion turns into a plan. Recommendations are matched on
                        // ConvertChainId. A plan with no match gets an empty array, so _SetConV
                        // offers nothing for it.
                        MyPlanConvert plan = new MyPlanConvert()
                        {
                            ConvertId = (long)convert.Id,
                            ConvertChainId = (long)convert.ConvertChainId,
                            ConvertChainName = convert.ConvertChainName,
                            ConvertTypes = _ConvertToPlanType(convert.PassedConvertTypes),
                            ConvertName = convert.Name,
                            TrackMethod = (int)convert.TrackMode,
                            RecommendList = resRecommend?.Find(recommend => recommend.ConvertChainId == convert.ConvertChainId) is RecommendConvertTypeInfo matched ? _ConvertToPlanRecommend(matched) : new PlanRecommendType[0]
                        };
                        {
                            // Only plans with at least one passed conversion type are listed. The
                            // item is keyed by conversion id, shows its type names as tail text,
                            // and goes into the list of its TrackMode, which must be between 0 and
                            // 12.
                            if (plan.ConvertTypes.Count() != 0)
                            {
                                var convertName = string.Empty;
                                foreach (var convertType in plan.ConvertTypes)
                                {
                                    convertName += convertType.ConvertName + "+";
                                }
                                convertName = convertName.TrimEnd('.');
                                JwComboBoxItem item = new JwComboBoxItem(new KeyValueItem(plan.ConvertId, plan.ConvertName), plan);
                                item.TailContent = convertName;
                                dicTrackConfig[plan.TrackMethod].Add(item);
                            }
                        }
                    }
                    // Builds the track-method items as "key|name" joined by commas. For example,
                    // if keys 0 and 3 have entries, the text is "0|安心推广,3|监测代码". Key 0 always
                    // appears because its list is never empty.
                    string str = "";
                    foreach (int key in dicTrackConfig.Keys)
                    {
                        if (dicTrackConfig[key] != null && dicTrackConfig[key].Count != 0)
                            str += key.ToString() + "|" + dicTrackName[key] + ",";
                    }
                    str = str.TrimEnd(','); //去掉最后一个逗号
                    // The three UI updates are marshalled in order: first the track-method
                    // entries, then the combo-box sources, then hiding the overlay.
                    InvokeHelper.Invoke(() =>
                    {
                        JwGroupBox_TrackMethod.ItemsText = str;
                    });
                    InvokeHelper.Invoke(() =>
                    {
                        this.UpdateComboBoxControlItemSource();
                    });
                    InvokeHelper.Invoke(() =>
                    {
                        this.Loading.Visibility = Visibility.Collapsed;
                    });
                });
            }
            catch (Exception ex)
            {
                Loger.Instance.Logger.Error("通过选择账户id获取 资产ID", ex);  //添加日志信息
            }
        }
        /// <summary>
        /// 把值赋给转化页面的转化控件
        /// </summary>
        private void UpdateComboBoxControlItemSource()
        {
            try
            {
                // Each child whose Tag parses as an integer gets that key's list; other children
                // are skipped. A parsed key outside 0 to 12 throws, which is logged and stops the
                // remaining children.
                foreach (System.Windows.Controls.Control uiElement in Convert_White_StackPanel.Children)
                {
                    if (uiElement.Tag != null && int.TryParse(uiElement.Tag.ToString(), out int key))
                    {
                        JwComboBox jwControl = uiElement as JwComboBox;
                        if (jwControl != null)
                        {
                            jwControl.ItemsSource = dicTrackConfig[key].ToArray();//将数据赋值给转化控件
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.Logger.Error("把值赋给转化页面的转化控件", ex);  //添加日志信息
            }
        }
        /// <summary>
        /// 加载小鹿账户列表
        /// </summary>
        /// <param name="items"></param>
        /// <param name="aWhitelist"></param>
        public void SetAccountItems(List<AccItem> items, bool aWhitelist)
        {
            // A null or empty list changes nothing, and _Aid keeps its old value. Otherwise the
            // first item's account becomes current. The default link and conversion load first,
            // then the whitelist data, then visibility.
            if (items == null || items.Count <= 0)
            {
                return;
            }
            _Aid = items[0].Aid;
            _Whitelist = aWhitelist;
            //添加默认地址
            JwGroupBox_ObjectLink_Load();

            if (_Whitelist)
            {
                //上次使用的账号
                Account_SetSelected();
                //转化
                Convert_SetSelected();
            }
            UpdateConvertVisible();
        }
        /// <summary>
        /// 根据白名单和优化目标显示转化控件
        /// </summary>
        private void UpdateConvertVisible()
        {
            try
            {
                // The truth table is as follows. Whitelisted with a Convert target shows the
                // account, track, plan and white panels and hides Conv. Not whitelisted with a
                // Convert target shows only Conv. Any other target hides all five.
                JwGroupBox_Account.Visibility = _Whitelist && _OptTarget == EOptTarget.Convert ? Visibility.Visible : Visibility.Collapsed;
                JwGroupBox_Conv.Visibility = _Whitelist || _OptTarget != EOptTarget.Convert ? Visibility.Collapsed : Visibility.Visible;
                JwGroupBox_TrackMethod.Visibility = _Whitelist && _OptTarget == EOptTarget.Convert ? Visibility.Visible : Visibility.Collapsed;
                Convert_White.Visibility = _Whitelist && _OptTarget == EOptTarget.Convert ? Visibility.Visible : Visibility.Collapsed;
                JwGroupBox_TargetConvert.Visibility = _Whitelist && _OptTarget == EOptTarget.Convert ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                Loger.Instance.Logger.Error("更新转化控件显示", ex);
            }
        }
        #region 方案转化
        /// <summary>
        /// 账号获取
        /// </summary>
        private void Account_SetSelected()
        {
            try
            {
                string data;
                // Only AuthType 2 gets an account picker; any other type hides it. The account
                // list is cached as JSON in the local database. When the cache is empty it is
                // fetched remotely and serialised, so both paths deserialise the same AccountInfo
                // array before the current _Aid is selected.
                if (Auth.GetTokenData(EPlatform.小鹿, this._Aid).AuthType != 2)
                {
                    this.JwGroupBox_Account.Visibility = Visibility.Collapsed;
                    return;
                }
                //获取账户信息
                object conv = AccountEditor._CCI
                    .Select(AccountEditor.CcidUser)
                    .ExecuteScalar(DBKeyHelper.GetDBIndex(_Aid));
                if (conv == null)
                {
                    var result = QuaveNor.Feed.Lanmenia.Account.GetCcidUser(_Aid);
                    if (result.Status != EStatus.Success || result.Datas == null)
                    {
                        return;
                    }
                    data = MyJson.SerializeObject(result.Datas);
                }
                else
                {
                    data = (string)conv;
                }
                var res = MyJson.Deserialize<AccountInfo[]>(data);
                List<JwComboBoxItem> datas = new List<JwComboBoxItem>();
                foreach (var item in res)
                {
                    datas.Add(new JwComboBoxItem(new KeyValueItem(item.UserId.ToString(), item.UserName)));
                }
                JwComboBox_Account.SetDataSource(datas);
                JwComboBox_Account.SetSelectedByKey(_Aid.ToString());
            }
            catch (Exception ex)
            {
                Loger.Instance.Logger.Error("账号获取", ex);
            }

        }
        /// <summary>
        /// 设置推广类型
        /// </summary>
        /// <param name="aDeliveryMode"></param>
        public void SetDeliveryMode(EDeliveryMode aDeliveryMode)
        {
            // Fan hides the track-parameter box. Other modes do not show it again in this method.
            _DeliveryMode = aDeliveryMode;
            if (_DeliveryMode == EDeliveryMode.Fan)
            {
                this.JwGroupBox_TrackParameters.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 添加默认地址
        /// </summary>
        private void JwGroupBox_ObjectLink_Load()
        {
            // The default conversion key is 4 for app objectives and 3 for links; the initial -1
            // is overwritten in both branches. The link type passed on is the URL group's selected
            // index for Link and 3 otherwise. SetLinkType and DataBinding run before SetValue, so
            // the default is picked from the freshly bound items.
            KeyValueItem conv = new KeyValueItem(-1, "暂无");
            if (_ObjectiveType == EObjectiveType.APIApp || _ObjectiveType == EObjectiveType.SDKApp)
            {
                JwGroupBox_ObjectLink.Visibility = Visibility.Collapsed;
                ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Visible;
                ModuleAndroidIOSApp_ObjectSet.SetAccId(_Aid, _ObjectiveType);
                //把链接地址赋值
                this.ModuleAndroidIOSApp_ObjectSet.ModuleObjectLink.SetValue(new ModuleObjectLinkItem()
                {
                    LinkType = 0,
                    Value = new List<KeyValueItem>()
                {
                    new KeyValueItem{ Key = "无外链BUG", Value = "", }
                }
                });
                //转化类型的默认值
                conv = new KeyValueItem(4, "网页检测地址");
            }
            else
            {
                JwGroupBox_ObjectLink.Visibility = Visibility.Visible;
                // The marketing-page picker is scoped to the current account id.
                this.Url_JFUrl.UpdateItems(new List<KeyValueItem> { new KeyValueItem { Key = _Aid.ToString() } });
                this.Url_JFUrl.UpdateCount(5);
                ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Collapsed;
                conv = new KeyValueItem(3, "监测代码");
            }
            int a = 3;
            if (this._ObjectiveType == EObjectiveType.Link)
            {
                a = this.Url_JwGroupBox.SelectedIndex;
            }
            UpdateConvert_Convert.SetLinkType(a);
            UpdateConvert_Convert.DataBinding(_Aid);
            UpdateConvert_Convert.SetValue(conv);
        }

        /// <summary>
        /// 上次转化
        /// </summary>
        private void Convert_SetSelected()
        {
            try
            {
                // Loads the stored conversions joined to their recommendation rows by chain id. A
                // conversion with no recommendation row is not returned. Items are appended to
                // dicTrackConfig without first resetting it.
                var db = DBKeyHelper.GetDBIndex(_Aid);
                var command = MaterialAdConvert._CCI
                    .Select(MaterialAdConvert.Id, MaterialAdConvert.ConvertChainId, MaterialAdConvert.ConvertChainName,
                    MaterialAdConvert.PassedAndOptimalConvertTypes, MaterialAdConvert.Name, MaterialRecommendConvert.RecommendList, MaterialAdConvert.TrackMode);
                command.InnerJoin(MaterialRecommendConvert._CCI,
                        new ColumnPair(MaterialAdConvert.ConvertChainId, MaterialRecommendConvert.ConvertChainId));
                var consv = command.ExecuteDataReader(db).Read();
                foreach (var item in consv)
                {
                    var conv = new MyPlanConvert
                    {
                        ConvertId = (long)item[MaterialAdConvert.Id],
                        ConvertChainId = (long)item[MaterialAdConvert.ConvertChainId],
                        ConvertChainName = (string)item[MaterialAdConvert.ConvertChainName],
                        ConvertTypes = MyJson.Deserialize(
                            (string)item[MaterialAdConvert.PassedAndOptimalConvertTypes],
                            new PlanConvertTypeInfo[] { }),
                        ConvertName = (string)item[MaterialAdConvert.Name],
                        //检测类型赋值
                        RecommendList = MyJson.Deserialize(
                            (string)item[MaterialRecommendConvert.RecommendList],
                            new PlanRecommendType[] { }),
                    };
                    // As in the account handler, only conversions with at least one type are
                    // listed. The row's TrackMode picks the list they go into.
                    if (conv.ConvertTypes.Count() != 0)
                    {
                        var convertName = string.Empty;
                        foreach (var convertType in conv.ConvertTypes)
                        {
                            convertName += convertType.ConvertName + "+";
                        }
                        convertName = convertName.TrimEnd('.');
                        JwComboBoxItem item1 = new JwComboBoxItem(new KeyValueItem(conv.ConvertId, conv.ConvertName), conv);
                        item1.TailContent = convertName;
                        dicTrackConfig[(int)item[MaterialAdConvert.TrackMode]].Add(item1);
                    }
                }
                string str = "";
                foreach (int key in dicTrackConfig.Keys)
                {
                    //提取数组（转化可用）
                    if (dicTrackConfig[key] != null && dicTrackConfig[key].Count != 0)
                        //将key|名称以“,”合并成字符串赋值给JwGroupBox_TrackMethod的itemstext
                        str += key.ToString() + "|" + dicTrackName[key] + ",";
                }
                str = str.TrimEnd(','); //去掉最后一个逗号
                // Same "key|name" format as the worker-thread path, but set directly on the
                // calling thread, and then the combo boxes are filled.
                this.JwGroupBox_TrackMethod.ItemsText = str; //将值赋给JwGroupBox_TrackMethod（确认转化）的itemstext
                //显示转化UI
                this.UpdateComboBoxControlItemSource();
            }
            catch (Exception ex)
            {
                Loger.Instance.Logger.Error("绑定最后一次购买的转化数据", ex);
            }
        }
        /// <summary>
        /// 转化
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(ObjectiveModel data)
        {
        }
        /// <summary>
        /// 数据获取
        /// </summary>
        /// <param name="data"></param>
        /// <param name="aCanChange"></param>
        public void SetValue(ObjectiveModel data, bool aCanChange = false)
        {
            try
            {
                // The objective-type UI is refreshed first. For a target other than Convert,
                // EnableAnxt is forced off in both the switch and the data. A null model only
                // clears the landing-page URLs.
                UpdateObjectiveType();
                if (_OptTarget != EOptTarget.Convert)
                {
                    JwGroupBox_EnableAnxt.Visibility = Visibility.Collapsed;
                    JwButtonSwitch_EnableAnxt.IsChecked = false;
                    if (data != null)
                    {
                        data.EnableAnxt = false;
                    }
                }
                if (data == null)
                {
                    Url_LandingPageUrl.SetValue(null, _DeliveryMode);
                    return;
                }
                this.JwButtonSwitch_EnableAnxt.IsChecked = data.EnableAnxt == true;
                var objective = data.Objective;
                //判断目标类型
                if (_ObjectiveType == EObjectiveType.SDKApp || _ObjectiveType == EObjectiveType.APIApp)
                {
                    this.ModuleAndroidIOSApp_ObjectSet.SetValue(new ModuleAndroidIOSAppItem
                    {
                        appKey = objective.AppKey.GetValueOrDefault(),
                        appName = objective.AppName,
                        downloadUrl = objective.DownloadUrl,
                        ObjectiveType = this._ObjectiveType,
                        packageKey = objective.PackageKey.GetValueOrDefault(),
                        packageName = objective.PackageName,
                        schemeUrl = objective.SchemeUrl,
                        siteId = objective.SiteId.GetValueOrDefault(),
                        targeturl = objective.TargetUrl,
                        appLogo = objective.AppLogo,
                        developer = objective.Developer,
                        permission = objective.Permission,
                        privacy = objective.Privacy,
                        updateTime = objective.UpdateTime,
                        versionName = objective.VersionName
                    }, aCanChange);
                }
                KeyValueItem conv = new KeyValueItem()
                {
                    Key = "0",
                    Value = "",
                    Tag = data.Objective.TargetUrl//获取markmodel的首页地址
                }, link;
                // A stored SiteId of 0 is treated as "no site" from here on.
                if (data.Objective.SiteId == 0)
                    data.Objective.SiteId = null;
                if (data.Objective.SiteId != null && data.Objective.SiteId != 0)
                {
                    var sitePageItems = DataHelper.GetSitePages(this._Aid, data.Objective.SiteId.Value);
                    if (sitePageItems.Count > 0)
                    {
                        conv.Tag = sitePageItems[0];
                    }
                }
                //更新转化类型的数据
                link = new KeyValueItem();
                // Picks the conversion item to show. The key is -2 when there is a site and a type
                // but no conversion id, and it shows the type number (SiteId 12, type 3, no id
                // gives (-2,"3")). The key is 0 when there is no type. A positive conversion id
                // gives its stored track mode, showing the id. Anything else gives (-1,"暂无").
                _ConvertType = data.Objective.ConvertType;
                _ConvertId = data.Objective.AdConvertId;
                if (data.Objective.SiteId != null && data.Objective.SiteId != 0 && _ConvertId == null && _ConvertType != null)
                {
                    link = new KeyValueItem(-2, _ConvertType == null ? "暂无" : data.Objective.ConvertType.ToString());
                }
                else if (_ConvertType == null)
                {
                    link = new KeyValueItem(0, "");
                }
                else if (_ConvertId != null && _ConvertId > 0)
                {
                    var db = DBKeyHelper.GetDBIndex(_Aid);
                    var ac = BAdConvert.GetAdConvert(_Aid, (long)data.Objective.AdConvertId);
                    if (ac != null)
                    {
                        var ac1 = MaterialAdConvert._CCI.Select(MaterialAdConvert.TrackMode);
                        ac1.WhereBuilder = MaterialAdConvert.Id == ac.Id;
                        // First throws when the conversion row is missing. The outer catch logs
                        // it, and the rest of SetValue is skipped.
                        var item = ac1.ExecuteDataReader(db).Read().ToList().First();
                        int value = MyConvert.ToInt((string)item[MaterialAdConvert.TrackMode]);
                        link = new KeyValueItem(value, ac.Id == null ? "暂无" : ac.Id.ToString());
                    }
                }
                else
                {
                    link = new KeyValueItem(-1, "暂无");
                }
                // The list is rebound before selecting. The item is kept in _objConvert so later
                // app-module callbacks can select it again.
                UpdateConvert_Convert.DataBinding(_Aid);
                UpdateConvert_Convert.SetValue(link);
                _objConvert = link;
                // Passes PackageName as the package-name argument. In API app mode, SetAppPackageName
                // receives the package name.
                ModuleAndroidIOSApp_ObjectSet_GetAppIdOrPackageName(objective.AppKey, objective.PackageName);
                // A null TrackArgs is loaded as empty text.
                this.JwGroupBox_TrackParameters.SetBinaryText(data.TrackArgs == null ? "" : data.TrackArgs);

                JwButtonSwitch_EnableAnxt.IsChecked = data.EnableAnxt;
                if (_ObjectiveType == EObjectiveType.Link)
                {
                    this.FDirectLink.Visibility = Visibility.Visible;
                    DirectLink.Text = data.Objective.SchemeUrl;
                }

                // Landing URLs are reloaded for every type except SDKApp. Fan delivery shows only
                // TargetUrl. Otherwise the URL group is used when present, which already includes
                // the first URL, and TargetUrl when the group is absent.
                if (_ObjectiveType != EObjectiveType.SDKApp)
                {
                    var urlTypes = data.Objective.GroupTargetUrl;
                    var resultUrl = new List<string>();
                    if (_DeliveryMode == EDeliveryMode.Fan)
                    {
                        resultUrl.Add(data.Objective.TargetUrl);
                    }
                    else
                    {
                        if (urlTypes == null || urlTypes.Count() == 0)
                        {
                            resultUrl.Add(data.Objective.TargetUrl);
                        }
                        else
                        {
                            foreach (var urlType in urlTypes)
                            {
                                resultUrl.Add(urlType.targetUrl);
                            }
                        }
                    }
                    Url_LandingPageUrl.SetValue(resultUrl, _DeliveryMode);
                }

                // Track-method and plan selections are restored only for whitelisted users.
                if (_Whitelist)
                {
                    SetTouchIdData(data.PlanConvertInfoType);
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.Logger.Error("表格赋值", ex);
            }
        }
        /// <summary>
        /// 数据赋值
        /// </summary>
        /// <param name="data"></param>
        private void SetTouchIdData(PlanConvertInfoType data)
        {
            // The order matters: select the track method, show its combo box, select the
            // conversion in it, rebuild the recommendations with _SetConV, then select the
            // matching recommendation. Each child's Tag must be non-null, because it is compared
            // as a string.
            if (data == null)
            {
                return;
            }
            //绑定追踪方式
            JwGroupBox_TrackMethod.SetSelectedByKey(data.TrackMethod);
            ShowSelectControl(data.TrackMethod?.ToString());
            //唤起对应的转化类型
            foreach (JwComboBox uiElement in Convert_White_StackPanel.Children)
            {
                if (uiElement.Tag.ToString() == data.TrackMethod?.ToString())
                {
                    //绑定转化ID
                    uiElement.SetSelectedByKey(data.ConvertId?.ToString());
                    _SetConV(uiElement.GetSelectedTag<MyPlanConvert>());
                    break;
                }
            }
            //绑定系统推荐的内容
            CheckSelecedData(data.ConvertChainTypes);
        }
        /// <summary>
        /// 数据回显
        /// </summary>
        /// <param name="data"></param>
        private void CheckSelecedData(PlanConvertChainType[] data)
        {
            if (data == null)
            {
                return;
            }
            string bindData = "";
            // A single item with an ROI delivery type and a non-zero ROI target is keyed as type,
            // display name, then "（转化type计算）". For type 3 with name N, the key is "3N（转化3计算）".
            if (data.Length==1 && data[0].RoiDeliveryType!=null && data[0].RoiTarget != null && !data[0].RoiTarget.Equals("0"))
            {
                var convertValue=((EConvertName)data[0].ConvertType.Value).GetAttachBinderData();
                bindData += data[0].ConvertType + string.Format("{0}（转化{1}计算）", convertValue, data[0].ConvertType);
                this.JwCombox_TargetConvert.SetSelectedByKey(bindData);
                return;
            }
            // Otherwise the key is built as "type|name" pairs joined by "+", the same form as in
            // _SetConV. A non-zero CvrRatio appends "(出价预估目标成本)" to that name. For example, types
            // 3 (with a ratio) and 5 (without) with names A and B give "3|A(出价预估目标成本)+5|B".
            for (int i = 0; i < data.Length; i++)
            {
                var convertValue = ((EConvertName)data[i].ConvertType.Value).GetAttachBinderData();

                if (data[i].CvrRatio != null && !data[i].CvrRatio.Equals("0"))
                {
                    bindData += data[i].ConvertType + "|" + convertValue + "(出价预估目标成本)+";
                }
                else
                {
                    bindData += data[i].ConvertType + "|" + convertValue + "+";
                }

            }
            this.JwCombox_TargetConvert.SetSelectedByKey(bindData.TrimEnd('+'));
        }

        #endregion
        #region 自定义上传
        /// <summary>
        /// 自助上传地址
        /// </summary>
        /// <param name="a"></param>
        private List<KeyValueItem> Url_JFUrl_ItemSelectClickEvent(object a)
        {
            // Opens a multi-select page dialog for the current account. Each chosen page becomes
            // an item keyed by id, with the page itself as Tag. GetValue later keeps only items
            // whose Tag is a ModuleSitePageItem. If the dialog is cancelled or fails, an empty
            // list is returned.
            ModuleSitePage popup = new ModuleSitePage(_Aid, DataGridSelectionMode.Extended);
            if (ShellWindow.PopupShowDialog("选择营销页", popup, Window.GetWindow(this)) && popup.Result.State == EState.Success)
            {
                return popup.Result.Data.Select(e => new KeyValueItem(e.Id, e.Name, e)).ToList();
            }
            return new List<KeyValueItem>();
        }
        #endregion
        #endregion

        #region 数据转换
        /// <summary>
        /// 转化类型转为方案转化类型
        /// </summary>
        private PlanConvertTypeInfo[] _ConvertToPlanType(ConvertTypeInfo[] types)
        {
            // A field-by-field copy into the plan's own type. The array must not be null; an empty
            // array gives an empty result.
            List<PlanConvertTypeInfo> result = new List<PlanConvertTypeInfo>();
            for (int i = 0; i < types.Length; i++)
            {
                result.Add(new PlanConvertTypeInfo()
                {
                    ConvertName = types[i].ConvertName,
                    ConvertType = types[i].ConvertType,
                    Optimal = types[i].Optimal
                });
            }
            return result.ToArray();
        }
        /// <summary>
        /// 推荐转化转为方案推荐类型
        /// </summary>
        private PlanRecommendType[] _ConvertToPlanRecommend(RecommendConvertTypeInfo recommend)
        {
            // Copies each recommendation's description and converts its items.
            // recommend.RecommendList must not be null.
            List<PlanRecommendType> result = new List<PlanRecommendType>();
            for (int i = 0; i < recommend.RecommendList.Length; i++)
            {
                result.Add(new PlanRecommendType()
                {
                    Desc = recommend.RecommendList[i].Desc,
                    Items = _ConvertToItemType(recommend.RecommendList[i].Items)
                });
            }
            return result.ToArray();
        }
        /// <summary>
        /// 推荐组合项转为方案组合项
        /// </summary>
        private ConvertItemType[] _ConvertToItemType(ItemType[] items)
        {
            // Copies every field of each combination item. The matching by ConvertTypeName in
            // _SetConV depends on these names being kept exactly as they are.
            List<ConvertItemType> result = new List<ConvertItemType>();
            for (int i = 0; i < items.Length; i++)
            {
                result.Add(new ConvertItemType()
                {
                    ConvertType = items[i].ConvertType,
                    ConvertTypeName = items[i].ConvertTypeName,
                    DeliveryType = items[i].DeliveryType,
                    DeliveryTypeName = items[i].DeliveryTypeName,
                    OptTarget = items[i].OptTarget,
                    Ratio = items[i].Ratio,
                    Roi = items[i].Roi
                });
            }
            return result.ToArray();
        }
        #endregion
    }
}
