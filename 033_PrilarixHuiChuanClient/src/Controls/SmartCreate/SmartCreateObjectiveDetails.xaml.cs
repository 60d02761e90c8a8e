/*
 * Builds the objective part of a smart-create plan in a popup form. The user enters target URLs or
 * picks site pages, fills in iOS or Android app details, and chooses a conversion with its OCPC
 * bid targets; the form turns all of this into a SmartCreateObjectiveModel. The constructor checks
 * whether the account is on the whitelist, wires the handlers and loads the app lists. For
 * whitelisted accounts it also fills TrackResultCache, which groups conversions by track method,
 * from local tables; switching account reloads the cache from the service. SetValue stores a copy
 * of an existing model and the Loaded handler pushes it into the controls. GetValue reads the
 * controls back, validates them and returns a Result, which Submit_Click passes on through
 * AddAction or EditorAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Thumbnail;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using EPlatform = Prilarix.Common.EPlatform;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// SmartCreateObjectiveDetails.xaml 的交互逻辑
    /// </summary>
    public partial class SmartCreateObjectiveDetails : SmartCreateControlPopup, IResultFilter<SmartCreateObjectiveModel>
    {
        /// <summary>
        /// 返回
        /// </summary>
        private SmartCreateObjectiveModel model;
        /// <summary>
        /// 新建计划默认显示名称
        /// </summary>
        private String NameTemp;
        /// <summary>
        /// 初始名称
        /// </summary>
        private string defaultName;
        /// <summary>
        /// 是否是白名单账户
        /// </summary>
        private bool isWhilet;
        /// <summary>
        /// 是否是编辑
        /// </summary>
        private bool isEdit;
        /// <summary>
        /// 当前模型是否为外部传入
        /// </summary>
        private bool isExternalModel;
        /// <summary>
        /// 错误信息
        /// </summary>
        private string errorMsg;
        /// <summary>
        /// 添加结果返回值
        /// </summary>
        public event Action<SmartCreateObjectiveModel> AddAction;
        /// <summary>
        /// 修改结果返回值
        /// </summary>
        public event Action<SmartCreateObjectiveModel, String> EditorAction;
        #region
        /// <summary>
        /// 计划层级
        /// </summary>
        private ModelLevel modelLevel;
        /// <summary>
        /// 当前账户Id
        /// </summary>
        private long accountId;
        /// <summary>
        /// 当前账户名称
        /// </summary>
        private string accountName;
        /// <summary>
        /// 数据缓存
        /// </summary>
        private Dictionary<int,List<JwComboBoxItem>> TrackResultCache;
        /// <summary>
        /// 转化方式字典
        /// </summary>
        private Dictionary<int, String> dictTrackMethod;
        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<SmartCreateObjectiveModel> Result { get; private set; } = new Result<SmartCreateObjectiveModel>();

        /// <summary>
        /// Runs setup in the order UIInit relies on. The six cache buckets 0 to 5 and isWhilet must
        /// exist before InitializeComponent and UIInit run, because UIInit branches on isWhilet and
        /// InitConvertTable adds rows to those buckets. NameTemp is the prefix GetValue uses when
        /// the template name box is left empty. defaultName stays empty until SetValue or the first
        /// GetValue after it records the name from before the edit.
        /// </summary>
        public SmartCreateObjectiveDetails(ModelLevel modelLevel,long accountId, String accountName)
        {
            this.modelLevel = modelLevel;
            this.accountId = accountId;
            this.accountName = accountName;
            this.NameTemp = "推广目标";
            this.defaultName = "";
            this.loadIndex = 0;
            // Bucket keys match dictTrackMethod. Bucket 0 starts with a placeholder row keyed "0",
            // so key 0 is always non-empty and always listed in the track-method text. Every later
            // write indexes this dictionary by a track mode value, so a mode outside 0 to 5 throws
            // KeyNotFoundException.
            this.TrackResultCache = new Dictionary<int, List<JwComboBoxItem>>() 
            {
                { 0 , new List<JwComboBoxItem>() { new JwComboBoxItem(new KeyValueItem("0", "请选择转化方式", null)) } },
                { 1 , new List<JwComboBoxItem>()},
                { 2 , new List<JwComboBoxItem>()},
                { 3 , new List<JwComboBoxItem>()},
                { 4 , new List<JwComboBoxItem>()},
                { 5 , new List<JwComboBoxItem>()}
            };
            // Supplies the labels for the "key:label" entries written into
            // JwGroupBox_TrackMethod.ItemsText. Every key that can hold rows in TrackResultCache
            // must also exist here, or building that text throws.
            this.dictTrackMethod = new Dictionary<int, String>()
            {
                { 0 , "请选择转化方式" },
                { 1 , "计算判断"},
                { 2 , "路径判断"},
                { 3 , "webapi对接"},
                { 4 , "激活API"},
                { 5 , "JSSDK对接"}
            };
            // Read before the UI is built, because UIInit, InitConvert, refreshData and GetValue
            // all branch on this flag to choose between the generic conversion module and the
            // whitelist conversion panel.
            this.isWhilet = AppConfig.GetAccountWhiteList(this.accountId);
            this.InitializeComponent();
            UIInit();
        }

        private void UIInit()
        {
            // Submit and Cancel can only be clicked while StackPanel_Button is visible;
            // HideTitleAndButtons collapses it, and after that results can only be pulled through
            // ResultFilter or GetValue.
            this.JwButton_Submit.Click += Submit_Click;
            this.JwButton_Cancle.Click += Cancel_Click;
            // The objective group starts on the level's ObjType. 小程序唤起 collapses both app panels,
            // 应用推广 shows only the Android panel and IOS推广 shows only the iOS panel; any other type
            // keeps the visibility set in XAML.
            this.JwGroupBox_Objective.SetSelectedByKey((int)modelLevel.ObjType);
            if (this.modelLevel.ObjType == EObjectiveType.小程序唤起)
            {
                this.StackPanel_IOS.Visibility = Visibility.Collapsed;
                this.StackPanel_Android.Visibility = Visibility.Collapsed;
            }
            if (this.modelLevel.ObjType == EObjectiveType.应用推广)
            {
                this.StackPanel_IOS.Visibility = Visibility.Collapsed;
                this.StackPanel_Android.Visibility = Visibility.Visible;
            }
            if (this.modelLevel.ObjType == EObjectiveType.IOS推广)
            {
                this.StackPanel_IOS.Visibility = Visibility.Visible;
                this.StackPanel_Android.Visibility = Visibility.Collapsed;
            }
            
            this.JwGroupBox_targeturl.Selected += JwGroupBox_targeturl_Selected;
            this.JwGroupBox_AndroidSelectMode.Selected += JwGroupBox_AndroidSelectMode_Selected;
            this.JwGroupBox_IosSelectMode.Selected += JwGroupBox_IosSelectMode_Selected;
            this.JwComboBox_SelectAPP.Selected += JwComboBox_SelectAPP_Selected;
            this.JwGroupBox_APPID_Select.Selected += JwGroupBox_APPID_Select_Selected;
            this.JwButton_GetApp.Click += JwButton_GetApp_Click;
            this.JwGroupBox_SelectPackage.Selected += JwGroupBox_SelectPackage_Selected;
            this.JwButton_SelImage.Click += JwButton_SelImage_Click;
            this.JwComboBox_APPID_Select.Selected += JwComboBox_APPID_Select_Selected;
            // ModuleConvert is bound to this account and limited to link type 激活API. GetValue
            // copies its selection into model.AdConvertInfo for every account, while refreshData
            // writes a saved value back into it only for non-whitelisted accounts.
            this.ModuleConvert.DataBinding(this.accountId);
            this.ModuleConvert.SetLinkType(new int[] { (int)ETrackMode.激活API });
            // Loads the iOS or Android app list for the level's objective type before the form is
            // shown, so refreshData can later select a saved AppKey in it.
            InitLinkApp();

            JwGroupBox_TrackMethod.Selected += JwGroupBox_TrackMethod_Selected;
            // Extended selection lets the user pick several site pages; GetValue turns more than
            // one page into GroupTargetUrl entries.
            ModuleSitePage.SetValue(this.accountId, System.Windows.Controls.DataGridSelectionMode.Extended, null);
            // refreshData runs only from this Loaded handler, so SetValue must be called before
            // the control loads for a saved model to show up in the controls.
            Loaded += SmartCreateObjectiveDetails_Loaded;
            // All six whitelist conversion dropdowns share one handler. CodeMonitoring_Selected
            // reacts only when the mouse is over one of them, which separates a user's pick from a
            // selection made in code.
            CodeMonitoring.Selected += CodeMonitoring_Selected;
            PathMonitoring.Selected += CodeMonitoring_Selected;
            WebAPI.Selected += CodeMonitoring_Selected;
            ActivateAPI.Selected += CodeMonitoring_Selected;
            AppSDK.Selected += CodeMonitoring_Selected;
            this.JwComboBox_defult.Selected += CodeMonitoring_Selected;
            this.JwCombox_TargetConvert.Selected += JwCombox_TargetConvert_Selected;
            this.JwComboBox_Account.Selected += JwComboBox_Account_Selected;
            // InitConvert sets which conversion panel is visible. For whitelisted accounts,
            // InitConvertTable then fills the cache from the local table and InitAccount selects
            // the current account. That selection does not trigger a reload, because
            // JwComboBox_Account_Selected returns when the mouse is not over the combo.
            InitConvert();
            if (this.isWhilet)
            {
                InitConvertTable();
                InitAccount();
            }
        }
        #region 白名单账户个性化

        /// <summary>
        /// 切换账户
        /// </summary>
        /// <param name="a"></param>
        private void JwComboBox_Account_Selected(JwComboBoxItem a)
        {
            try
            {
                // This guard lets only a selection made by the user reload conversions. A
                // selection made in code, such as the one in InitAccount, returns here and leaves
                // the cache from InitConvertTable unchanged.
                if (!this.JwComboBox_Account.IsMouseOver)
                {
                    return;
                }
                // The loading overlay appears at once and is hidden by the last
                // InvokeHelper.Invoke at the end of the worker lambda, after the dropdowns have
                // been refilled.
                this.Loading.Visibility = Visibility.Visible;
                // The service calls run inside the lambda passed to ThreadHelper.NewThread. All
                // control updates in it go through InvokeHelper.Invoke, while TrackResultCache is
                // rewritten directly inside the lambda.
                ThreadHelper.NewThread(() =>
                {
                    // The item key is the selected user id, parsed to long with 0 as the fallback;
                    // this local accountId hides the field of the same name for the rest of the
                    // lambda.
                    long accountId = Prilarix.Common.MyConvert.ToLong(a.Key, 0);
                    List<AdConvertInfo> AdConvert = new List<AdConvertInfo>();
                    String VrackResult = a.Value;
                    // AdConvert.List is called once for each track mode in this list. A call that
                    // does not return Success, or returns null Datas, is skipped without any
                    // error, so a partial result still fills the dropdowns.
                    List<ETrackMode> trackMethodList = new List<ETrackMode>()
                                                  {
                                                      ETrackMode.激活API,
                                                      ETrackMode.APPSDK对接,
                                                      ETrackMode.JSSDK对接,
                                                      ETrackMode.webapi对接,
                                                      ETrackMode.路径判断,
                                                      ETrackMode.计算判断
                                                  };
                    // The token comes from the field this.accountId, the account the form was
                    // opened with, while the request below targets the selected user's id. When
                    // AuthType is 2 the selected user name is also passed as Target.
                    var token = QuaveNor.Ellanix.V4.Auth.GetTokenData(EPlatform.HuiChuan, this.accountId);
                    var auth = new AuthVelsalix()
                    {
                        AccountId = accountId,
                        UserName = VrackResult,
                        Token = token.AccessToken,
                        Password = token.Password,
                        Target = token.AuthType == 2 ? VrackResult : null,
                        AR = token.AuthType
                    };
                    var service = new QuaveNor.Feed.Lanmenia.AdConvert();
                    foreach (var item in trackMethodList)
                    {
                        var adConvert = service.List(auth, item);
                        if (adConvert.Status == EStatus.Success && adConvert.Datas != null)
                        {
                            AdConvert.AddRange(adConvert.Datas);
                        }
                    }
                    // Recommendations are fetched once for the selected user. Null Datas becomes
                    // an empty array, so the Find call in the loop below never runs on null.
                    ReturnArray<RecommendConvertTypeInfo> RecommendConvertTypeInfo = new QuaveNor.Feed.Lanmenia.Material().ListRecommendDelivery(auth);
                    RecommendConvertTypeInfo[] recommends = RecommendConvertTypeInfo.Datas ?? new RecommendConvertTypeInfo[] { };
                    //全局重新赋值这边重新写一遍
                    foreach (var key in this.TrackResultCache.Keys.ToArray())
                    {
                        // Each bucket gets a new list instead of having the old one cleared, and
                        // bucket 0 gets its placeholder back, so no rows from the previous account
                        // survive the switch.
                        if (key == 0)
                        {
                            this.TrackResultCache[key] = new List<JwComboBoxItem>()
                            {
                                new JwComboBoxItem(new KeyValueItem("0","请选择转化方式",null))
                            };
                        }
                        else
                        {
                            this.TrackResultCache[key] = new List<JwComboBoxItem>();
                        }
                    }
                    foreach (var convert in AdConvert)
                    {
                        // Id, ConvertChainId and TrackMode are nullable and are read with .Value,
                        // so a conversion missing any of them throws. TrackMethod decides the
                        // cache bucket. RecommendList takes the recommend entry with the same
                        // ConvertChainId, or an empty array when none matches, because
                        // ConvertData(RecommendConvertTypeInfo) accepts null.
                        MyPlanConvert item = new MyPlanConvert()
                        {
                            ConvertId = convert.Id.Value,
                            ConvertChainId = convert.ConvertChainId.Value,
                            ConvertChainName = convert.ConvertChainName,
                            ConvertTypes = ConvertData(convert.PassedConvertTypes),
                            ConvertName = convert.Name,
                            TrackMethod = (int)convert.TrackMode.Value,
                            RecommendList = ConvertData(recommends.Find(recommend => recommend.ConvertChainId == convert.ConvertChainId))
                        };
                        // Only conversions with at least one passed conversion type get a row.
                        // TailContent shows those type names after the conversion name, and the
                        // row's Tag holds the MyPlanConvert that ConvertMethod and
                        // ConvertData(out) read later.
                        if (item.ConvertTypes.Count() != 0)
                        {
                            String TailContent = "";
                            foreach (var it in item.ConvertTypes)
                            {
                                TailContent += it.ConvertName + ",";
                            }
                            TailContent = TailContent.TrimEnd('.');
                            var addItem = new JwComboBoxItem(new KeyValueItem(item.ConvertId, item.ConvertName, null), item);
                            addItem.TailContent = TailContent;
                            this.TrackResultCache[item.TrackMethod].Add(addItem);
                        }
                    }

                    // Lists only non-empty buckets, in "key:label" form. Example: if bucket 1
                    // holds two rows and bucket 3 holds one, the text is
                    // "0:请选择转化方式,1:计算判断,3:webapi对接"; bucket 0 always appears because of its
                    // placeholder.
                    String TrackMethod_ItemsText = "";
                    foreach (var key in this.TrackResultCache.Keys)
                    {
                        if (this.TrackResultCache[key] != null)
                        {
                            if (this.TrackResultCache[key].Count == 0)
                            {
                                continue;
                            }

                            TrackMethod_ItemsText += key.ToString() + ":" + dictTrackMethod[key] + ",";
                        }
                    }
                    TrackMethod_ItemsText = TrackMethod_ItemsText.TrimEnd(',');


                    // Three separate UI updates: the track-method options first, then the dropdown
                    // sources refilled from the rebuilt cache, then the overlay hidden.
                    InvokeHelper.Invoke(() =>
                    {
                        this.JwGroupBox_TrackMethod.ItemsText = TrackMethod_ItemsText;
                    });
                    InvokeHelper.Invoke(() =>
                    {
                        Convert_White_refeshItemsSource();
                    });
                    InvokeHelper.Invoke(() =>
                    {
                        this.Loading.Visibility = Visibility.Collapsed;
                    });
                });
            }
            catch (Exception e)
            {
                LogHelper.Error("切换账户异常", e);
            }
        }
        /// <summary>
        /// 初始化账户
        /// </summary>
        private void InitAccount()
        {
            try
            {
                // Only a token whose AuthType is 2 gets the account switcher. Other accounts hide
                // the group and keep working on the account the form was opened with.
                var tokenData = QuaveNor.Ellanix.V4.Auth.GetTokenData(EPlatform.HuiChuan, this.accountId);
                if (tokenData.AuthType != 2)
                {
                    this.JwGroupBox_Account.Visibility = Visibility.Collapsed;
                    return;
                }

                // The user list is stored as JSON in the AccountEditor table of this account's
                // database. When that cell is null, GetCcidUser fetches it and the result is
                // serialized, so both paths feed the same Deserialize call below. A failed fetch
                // returns and leaves the combo visible but empty.
                object _UserName = Prilarix.Data.V3.HuiChuan.AccountEditor
                   .Select(Prilarix.Data.V3.HuiChuan.AccountEditor.CcidUser)
                   .ExecuteScalar(DBKeyHelper.GetDBIndex(this.accountId));
                if (_UserName == null)
                {
                    ReturnArray<AccountInfo> ret = QuaveNor.Feed.Lanmenia.Account.GetCcidUser(this.accountId);
                    if (ret.Status != EStatus.Success || ret.Datas == null)
                    {
                        return;
                    }
                    _UserName = Prilarix.Common.MyJson.SerializeObject(ret.Datas);

                }
                AccountInfo[] accountInfos = Prilarix.Common.MyJson.Deserialize<AccountInfo[]>(_UserName);
                List<JwComboBoxItem> _data = new List<JwComboBoxItem>();
                foreach (var item in accountInfos)
                {
                    // Keys are user ids as strings, and a null UserId gives a null key. The
                    // current account is preselected only if its id appears among the keys.
                    _data.Add(new JwComboBoxItem(new KeyValueItem(item.UserId?.ToString(), item.UserName)));
                }
                this.JwComboBox_Account.SetDataSource(_data);
                this.JwComboBox_Account.SetSelectedByKey(new string[] { this.accountId.ToString()});

            }
            catch (Exception e)
            {
                LogHelper.Error("初始化账户异常", e);
                return;
            }
        }
        /// <summary>
        /// 初始化转化方式
        /// </summary>
        private void InitConvertTable()
        {
            try
            {
                // Runs synchronously from the constructor and uses the database index for this
                // account, so the form is built only after the query finishes.
                var db2 = DBKeyHelper.GetDBIndex(this.accountId);
                //载入数据源
                
                var cmd2 = Prilarix.Data.V3.HuiChuan.MaterialAdConvert
                    .Select(Prilarix.Data.V3.HuiChuan.MaterialAdConvert.Id
                            ,Prilarix.Data.V3.HuiChuan.MaterialAdConvert.ConvertChainId
                            ,Prilarix.Data.V3.HuiChuan.MaterialAdConvert.ConvertChainName
                            ,Prilarix.Data.V3.HuiChuan.MaterialAdConvert.PassedAndOptimalConvertTypes
                            ,Prilarix.Data.V3.HuiChuan.MaterialAdConvert.Name
                            ,Prilarix.Data.V3.HuiChuan.MaterialRecommendConvert.RecommendList
                            ,Prilarix.Data.V3.HuiChuan.MaterialAdConvert.TrackMode);
                // The inner join on ConvertChainId keeps only conversions that have a recommend
                // row, so a conversion without recommendations never shows up in the whitelist
                // dropdowns.
                cmd2.InnerJoin(Prilarix.Data.V3.HuiChuan.MaterialRecommendConvert,
                    new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.MaterialAdConvert.ConvertChainId,Prilarix.Data.V3.HuiChuan.MaterialRecommendConvert.ConvertChainId));
                DataReaderItem[] dataReaderItem = cmd2.ExecuteDataReader(db2).Read().ToArray();
                foreach(var itemread in dataReaderItem)
                {
                    // Columns are cast directly to long and string. The two JSON columns are
                    // deserialized with an empty array passed as the default, so ConvertMethod can
                    // loop over ConvertTypes and RecommendList without null checks.
                    MyPlanConvert item = new MyPlanConvert()
                    {
                        ConvertId = (long)itemread[Prilarix.Data.V3.HuiChuan.MaterialAdConvert.Id],
                        ConvertChainId = (long)itemread[Prilarix.Data.V3.HuiChuan.MaterialAdConvert.ConvertChainId],
                        ConvertChainName = (string)itemread[Prilarix.Data.V3.HuiChuan.MaterialAdConvert.ConvertChainName],
                        ConvertTypes = Prilarix.Common.MyJson.Deserialize<PlanConvertTypeInfo[]>((string)itemread[Prilarix.Data.V3.HuiChuan.MaterialAdConvert.PassedAndOptimalConvertTypes], new PlanConvertTypeInfo[] { }),
                        ConvertName = (string)itemread[Prilarix.Data.V3.HuiChuan.MaterialAdConvert.Name],
                        RecommendList = Prilarix.Common.MyJson.Deserialize<PlanRecommendType[]>((string)itemread[Prilarix.Data.V3.HuiChuan.MaterialRecommendConvert.RecommendList], new PlanRecommendType[] { }),
                    };
                    // Same rule as the account switch: a conversion needs at least one passed type
                    // to be listed. Here the bucket comes straight from the TrackMode column, cast
                    // to int, and any value outside 0 to 5 throws into the catch below.
                    if(item.ConvertTypes.Count() != 0)
                    {
                        String TailContent = "";
                        foreach (var it in item.ConvertTypes)
                        {
                            TailContent += it.ConvertName + ",";
                        }
                        TailContent = TailContent.TrimEnd('.');
                        var addItem = new JwComboBoxItem(new KeyValueItem(item.ConvertId, item.ConvertName, null), item);
                        addItem.TailContent = TailContent;
                        this.TrackResultCache[((int)itemread[Prilarix.Data.V3.HuiChuan.MaterialAdConvert.TrackMode])].Add(addItem);
                    }
                }
                // Rebuilds the track-method options from the non-empty buckets, in the same
                // "key:label" format as after an account switch.
                String TrackMethod_ItemsText = "";
                foreach (var key in this.TrackResultCache.Keys)
                {
                    if (this.TrackResultCache[key] != null)
                    {
                        if (this.TrackResultCache[key].Count == 0)
                        {
                            continue;
                        }

                        TrackMethod_ItemsText += key.ToString() + ":" + this.dictTrackMethod[key] + ",";
                    }
                }
                TrackMethod_ItemsText = TrackMethod_ItemsText.TrimEnd(',');
                
                this.JwGroupBox_TrackMethod.ItemsText = TrackMethod_ItemsText;

                // Pushes each bucket into the dropdown whose Tag names it; this must come after
                // the cache is filled, because each dropdown gets a copy of its bucket at this
                // moment.
                Convert_White_refeshItemsSource();

            }
            catch (Exception e)
            {
                LogHelper.Error("初始化转化方式异常", e);
                return;
            }
        }
        /// <summary>
        /// 切换投放目标
        /// </summary>
        /// <param name="itemtype"></param>
        private void ChangeOptTarget(PlanRecommendType itemtype)
        {
            // Hides both bid rows and re-enables both delivery groups, then shows one row per
            // recommend item for at most two items; a third item is ignored. Example: items named
            // X and Y率 give row one titled "X:" with delivery enabled and row two titled "Y率:"
            // with delivery disabled. Each row's Tag keeps its ConvertItemType so ConvertData(out)
            // can rebuild the chain from it.
            this.JwGroupBox_ConvertBidFirst.Visibility = Visibility.Collapsed;
            this.JwGroupBox_ConvertBidSecond.Visibility = Visibility.Collapsed;
            this.JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Collapsed;
            this.JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Collapsed;
            this.JwGroupBox_ConvertDeliveryFirst.IsEnabled = true;
            this.JwGroupBox_ConvertDeliverySecond.IsEnabled = true;
            for (int i = 0; i < itemtype.Items.Length; i++)
            {
                if (i == 0)
                {
                    this.JwGroupBox_ConvertBidFirst.TitleText = itemtype.Items[i].ConvertTypeName + ":";
                    // The delivery group starts on the recommended DeliveryType of the item. For a
                    // name containing 率 the group is then locked, so the user cannot change
                    // delivery for rate targets.
                    this.JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(itemtype.Items[i].DeliveryType);
                    this.JwGroupBox_ConvertBidFirst.Tag = itemtype.Items[i];
                    if (itemtype.Items[i].ConvertTypeName.Contains("率"))
                    { 
                        this.JwGroupBox_ConvertDeliveryFirst.IsEnabled = false;
                    }
                    this.JwGroupBox_ConvertBidFirst.Visibility = Visibility.Visible;
                    this.JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Visible;
                }
                if (i == 1)
                {
                    this.JwGroupBox_ConvertBidSecond.TitleText = itemtype.Items[i].ConvertTypeName + ":";
                    this.JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(itemtype.Items[i].DeliveryType);
                    this.JwGroupBox_ConvertBidSecond.Tag = itemtype.Items[i];
                    if (itemtype.Items[i].ConvertTypeName.Contains("率"))
                    {
                        this.JwGroupBox_ConvertDeliverySecond.IsEnabled = false;
                    }
                    this.JwGroupBox_ConvertBidSecond.Visibility = Visibility.Visible;
                    this.JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Visible;
                }
            }
        }
        private void JwCombox_TargetConvert_Selected(JwComboBoxItem a)
        {
            try
            {
                // Only a selection made by the user loads bid rows; the selection that
                // setTargetConBame makes in code leaves the rows that setTargetConByTable fills
                // from saved data in place.
                if (!this.JwCombox_TargetConvert.IsMouseOver)
                {
                    return;
                }
                // The Tag is the PlanRecommendType attached in ConvertMethod; other tags are
                // ignored.
                var rec = a.Tag as PlanRecommendType;
                if (rec != null)
                {
                    ChangeOptTarget(rec);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("OCPC转化对象选择异常", e);
            }
        }
        /// <summary>
        /// 根据转化载入OCPC转化对象
        /// </summary>
        /// <param name="convert"></param>
        private void ConvertMethod(MyPlanConvert convert)
        {
            // Fills the OCPC target dropdown with the recommend combinations that this conversion
            // can serve. canUseConvert holds the names of the conversion's passed types.
            List<JwComboBoxItem> items = new List<JwComboBoxItem>();
            List<string> canUseConvert = new List<string>();
            foreach (var type in convert.ConvertTypes)
            {
                canUseConvert.Add(type.ConvertName);
            }
            foreach (var recommend in convert.RecommendList)
            {
                // An item counts as usable if its name contains ROI, or if its name with 率 removed
                // is among the passed type names. Example: with passed types {X}, items X率 and ROI
                // are both usable, while an item Z is not.
                int usableCount = recommend.Items.FindAll(itemtype => itemtype.ConvertTypeName.Contains("ROI")
                    || canUseConvert.Contains(itemtype.ConvertTypeName.Contains("率") ? itemtype.ConvertTypeName.Replace('率', ' ').Trim() : itemtype.ConvertTypeName)).Count();
                // A combination is offered only when every one of its items is usable; a single
                // unusable item drops the whole recommendation.
                if (recommend.Items.Length != usableCount)
                {
                    continue;
                }
                string key = "";
                string name = "";
                foreach (var itemtype in recommend.Items)
                {
                    // Builds the key as type_name pairs joined by '+'. Example: items (3, X) and
                    // (5, Y率) give key "3_X+5_Y率" and label "X+Y率". setTargetConBame rebuilds keys
                    // in this same format to reselect a saved choice.
                    key = key + itemtype.ConvertType.ToString() + "_" + itemtype.ConvertTypeName + "+";
                    name = name + itemtype.ConvertTypeName + "+";
                }
                key = key.TrimEnd('+');
                name = name.TrimEnd('+');
                // The control's own Tag ends up holding the last recommendation accepted in this
                // loop.
                this.Tag = recommend;
                items.Add(new JwComboBoxItem(new KeyValueItem(key, name, null), recommend));
            }
            // Replaces the items on each call, so setTargetConBame can only select a saved key
            // after this method has run for the matching conversion.
            this.JwCombox_TargetConvert.ItemsSource = items;
        }
        /// <summary>
        /// Copies API conversion types into plan types field by field. The array must not be null,
        /// because a.Length is read without a check.
        /// </summary>
        private PlanConvertTypeInfo[] ConvertData(ConvertTypeInfo[] a)
        {
            List<PlanConvertTypeInfo> planConvertTypes = new List<PlanConvertTypeInfo>();
            for(int i = 0; i < a.Length; i++)
            {
                planConvertTypes.Add(new PlanConvertTypeInfo() 
                {
                    ConvertName = a[i].ConvertName,
                    ConvertType = a[i].ConvertType,
                    Optimal = a[i].Optimal
                });
            }
            return planConvertTypes.ToArray();
        }
        /// <summary>
        /// Turns one recommend entry into plan recommend types. A null entry or a null
        /// RecommendList gives an empty array, which lets callers pass the result of a Find that
        /// matched nothing.
        /// </summary>
        private PlanRecommendType[] ConvertData(RecommendConvertTypeInfo a)
        {
            List<PlanRecommendType> planRecommends = new List<PlanRecommendType>();
            if (a == null || a.RecommendList == null)
            {
                return planRecommends.ToArray();
            }
            for(int i = 0; i < a.RecommendList.Length; i++)
            {
                planRecommends.Add(new PlanRecommendType()
                {
                    Desc = a.RecommendList[i].Desc,
                    Items = ConvertData(a.RecommendList[i].Items)
                });
            }
            return planRecommends.ToArray();
        }
        /// <summary>
        /// Copies each recommend item field by field, including delivery, ratio and ROI values. A
        /// null array throws on a.Length.
        /// </summary>
        private ConvertItemType[] ConvertData(ItemType[] a)
        {
            List<ConvertItemType> itemTypes = new List<ConvertItemType>();
            for(int i = 0; i < a.Length; i++)
            {
                itemTypes.Add(new ConvertItemType() 
                { 
                    ConvertType = a[i].ConvertType, 
                    ConvertTypeName = a[i].ConvertTypeName,
                    DeliveryType = a[i].DeliveryType,
                    DeliveryTypeName = a[i].DeliveryTypeName,
                    OptTarget = a[i].OptTarget,
                    Ratio = a[i].Ratio,
                    Roi = a[i].Roi
                });
            }
            return itemTypes.ToArray();
        }
        /// <summary>
        /// 转化方式进行选择
        /// </summary>
        private void ChangeTrackConvert()
        {
            // Puts a saved whitelist conversion back into the controls. Without
            // planConvertInfoType the whitelist controls keep their defaults.
            if(this.model.planConvertInfoType == null)
            {
                return;
            }
            // The order matters. Selecting the track method and calling ChangeConvert shows the
            // right dropdown and clears the OCPC target. Selecting the saved ConvertId and calling
            // ConvertMethod then fills the OCPC items. Only after that can setTargetConBame select
            // a key and setTargetConByTable fill the bid rows.
            this.JwGroupBox_TrackMethod.SetSelectedByKey(this.model.planConvertInfoType.TrackMethod);
            ChangeConvert(this.model.planConvertInfoType.TrackMethod?.ToString());
            foreach (var item in this.Convert_White_StackPanel.Children)
            {
                // Every child is cast to JwComboBox and its Tag is compared as a string with the
                // saved TrackMethod, so TrackMethod 3 matches the box tagged "3"; a child with a
                // null Tag throws NullReferenceException here.
                if ((item as JwComboBox).Tag.ToString().Equals(this.model.planConvertInfoType.TrackMethod?.ToString()))
                {
                    JwComboBox jwComboBox = item as JwComboBox;
                    // The OCPC options come from the Tag of the row just selected, so this uses
                    // the saved ConvertId only if that id is present in the current bucket.
                    jwComboBox.SetSelectedByKey(this.model.planConvertInfoType.ConvertId?.ToString());
                    ConvertMethod((item as JwComboBox).GetSelectedTag<MyPlanConvert>());
                    break;
                }
            }
            setTargetConBame(this.model.planConvertInfoType.ConvertChainTypes);
            setTargetConByTable(this.model.planConvertInfoType.ConvertChainTypes);
        }

        private void setTargetConByTable(PlanConvertChainType[] planConvertChainTypes)
        {
            // Without saved chains the bid rows keep whatever state ChangeConvert and
            // ConvertMethod left them in.
            if (planConvertChainTypes == null)
            {
                return;
            }

            if (planConvertChainTypes.Length == 1)
            {
                // A single chain with an ROI target is shown on both rows. Example: a chain of
                // type 3 with TCpa "20" and RoiTarget "1.5" shows row one as the type-3 name with
                // 20 and row two as "ROI:" with 1.5. Both rows are tagged with type 3, and
                // ConvertData(out) merges them back into one chain because the types are equal.
                // Unlike the loop below, this test accepts a RoiDeliveryType of 0.
                if (planConvertChainTypes[0].RoiDeliveryType != null && planConvertChainTypes[0].RoiTarget != null && !planConvertChainTypes[0].RoiTarget.Equals("0"))
                {
                    this.JwGroupBox_ConvertBidFirst.Visibility = Visibility.Visible;
                    this.JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Visible;
                    this.JwGroupBox_ConvertBidSecond.Visibility = Visibility.Visible;
                    this.JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Visible;
                    // GetAttachBinderData on the EConvertName value gives the display name;
                    // ConvertType.Value throws when ConvertType is null.
                    String roiTargetConvert = EnumExtensions.GetAttachBinderData((Prilarix.HuiChuan.Common.EConvertName)planConvertChainTypes[0].ConvertType.Value);
                    this.JwGroupBox_ConvertBidFirst.TitleText = roiTargetConvert + ":";
                    this.JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(planConvertChainTypes[0].DeliveryType);
                    this.ConvertBidFirst.Value = Prilarix.Common.MyConvert.ToDecimal(planConvertChainTypes[0].TCpa, 0);
                    this.JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType()
                    {
                        ConvertType = Prilarix.Common.MyConvert.ToInt(planConvertChainTypes[0].ConvertType, 0),
                        ConvertTypeName = roiTargetConvert
                    };
                    
                    
                    this.JwGroupBox_ConvertBidSecond.TitleText = "ROI:";
                    this.JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(planConvertChainTypes[0].RoiDeliveryType);
                    this.ConvertBidSecond.Value = Prilarix.Common.MyConvert.ToDecimal(planConvertChainTypes[0].RoiTarget, 0);
                    this.JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType()
                    {
                        ConvertType = Prilarix.Common.MyConvert.ToInt(planConvertChainTypes[0].ConvertType, 0),
                        ConvertTypeName = "ROI"
                    };
                    
                    return;
                }
            }



            // Each of the first two chains fills one row, and any further chains are ignored. For
            // each row the values are chosen in order of precedence: a ROI target (non-null,
            // non-zero RoiDeliveryType and RoiTarget not "0"), then a CvrRatio not "0", then TCpa.
            for (var i = 0; i < planConvertChainTypes.Length; i++)
            {
                string convertName = Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData((Prilarix.HuiChuan.Common.EConvertName)planConvertChainTypes[i].ConvertType.Value);
                if (i == 0)
                {
                    this.JwGroupBox_ConvertBidFirst.TitleText = convertName + ":";
                    this.JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType()
                    {
                        ConvertType = Prilarix.Common.MyConvert.ToInt(planConvertChainTypes[i].ConvertType, 0),
                        ConvertTypeName = convertName
                    };
                    // On row one the ROI branch keeps the conversion-name title but tags the row
                    // as ROI, so ConvertData(out) writes the value into RoiTarget.
                    if (planConvertChainTypes[i].RoiDeliveryType != null && planConvertChainTypes[i].RoiDeliveryType != 0 && planConvertChainTypes[i].RoiTarget != null && !planConvertChainTypes[i].RoiTarget.Equals("0"))
                    {
                        this.JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(planConvertChainTypes[i].RoiDeliveryType);
                        this.ConvertBidFirst.Value = Prilarix.Common.MyConvert.ToDecimal(planConvertChainTypes[i].RoiTarget, 0);
                        this.JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType()
                        {
                            ConvertType = Prilarix.Common.MyConvert.ToInt(planConvertChainTypes[i].ConvertType, 0),
                            ConvertTypeName = "ROI"
                        };
                    }
                    else if (planConvertChainTypes[i].CvrRatio != null && !planConvertChainTypes[i].CvrRatio.Equals("0"))
                    {
                        // Rate rows get the 率 suffix in both the title and the Tag name, and the
                        // delivery group is disabled, matching what ChangeOptTarget does for rate
                        // items.
                        this.JwGroupBox_ConvertBidFirst.TitleText = convertName + "率:";
                        this.JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(planConvertChainTypes[i].DeliveryType);
                        this.ConvertBidFirst.Value = Prilarix.Common.MyConvert.ToDecimal(planConvertChainTypes[i].CvrRatio, 0);
                        this.JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType()
                        {
                            ConvertType = Prilarix.Common.MyConvert.ToInt(planConvertChainTypes[i].ConvertType, 0),
                            ConvertTypeName = convertName+"率"
                        };
                        this.JwGroupBox_ConvertDeliveryFirst.IsEnabled = false;
                    }
                    else
                    {
                        // Plain conversion: the row shows TCpa with the saved DeliveryType, and
                        // its Tag name has no marker, so ConvertData(out) stores the value as TCpa
                        // only.
                        this.JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey(planConvertChainTypes[i].DeliveryType);
                        this.ConvertBidFirst.Value = Prilarix.Common.MyConvert.ToDecimal(planConvertChainTypes[i].TCpa, 0);
                    }
                    this.JwGroupBox_ConvertBidFirst.Visibility = Visibility.Visible;
                    this.JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Visible;
                }
                if (i == 1)
                {
                    // Row two follows the same precedence as row one, except that its ROI branch
                    // also changes the title to "ROI:".
                    this.JwGroupBox_ConvertBidSecond.TitleText = convertName + ":";
                    this.JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType()
                    {
                        ConvertType = Prilarix.Common.MyConvert.ToInt(planConvertChainTypes[i].ConvertType, 0),
                        ConvertTypeName = convertName
                    };
                    if (planConvertChainTypes[i].RoiDeliveryType != null && planConvertChainTypes[i].RoiDeliveryType != 0 && planConvertChainTypes[i].RoiTarget != null && !planConvertChainTypes[i].RoiTarget.Equals("0"))
                    {
                        this.JwGroupBox_ConvertBidSecond.TitleText = "ROI:";
                        this.JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(planConvertChainTypes[i].RoiDeliveryType);
                        this.ConvertBidSecond.Value = Prilarix.Common.MyConvert.ToDecimal(planConvertChainTypes[i].RoiTarget, 0);
                        this.JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType()
                        {
                            ConvertType = Prilarix.Common.MyConvert.ToInt(planConvertChainTypes[i].ConvertType, 0),
                            ConvertTypeName = "ROI"
                        };
                    }
                    else if (planConvertChainTypes[i].CvrRatio != null && !planConvertChainTypes[i].CvrRatio.Equals("0"))
                    {
                        this.JwGroupBox_ConvertBidSecond.TitleText = convertName + "率:";
                        this.JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(planConvertChainTypes[i].DeliveryType);
                        this.ConvertBidSecond.Value = Prilarix.Common.MyConvert.ToDecimal(planConvertChainTypes[i].CvrRatio, 0);
                        this.JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType()
                        {
                            ConvertType = Prilarix.Common.MyConvert.ToInt(planConvertChainTypes[i].ConvertType, 0),
                            ConvertTypeName = convertName+"率"
                        };
                        this.JwGroupBox_ConvertDeliverySecond.IsEnabled = false;
                    }
                    else
                    {
                        this.JwGroupBox_ConvertDeliverySecond.SetSelectedByKey(planConvertChainTypes[i].DeliveryType);
                        this.ConvertBidSecond.Value = Prilarix.Common.MyConvert.ToDecimal(planConvertChainTypes[i].TCpa, 0);
                    }
                    this.JwGroupBox_ConvertBidSecond.Visibility = Visibility.Visible;
                    this.JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Visible;
                }
            }
        }

        private void setTargetConBame(PlanConvertChainType[] planConvertChainTypes)
        {
            // Without saved chains nothing is selected, so the OCPC target stays cleared by
            // ChangeConvert.
            if (planConvertChainTypes == null)
            {
                return;
            }
            string keys = "";

            if (planConvertChainTypes.Length == 1)
            {
                // A single ROI chain gets a key of the form type_name_type followed by a colon.
                // Example: type 3 named X gives "3_X_3:".
                if (planConvertChainTypes[0].RoiDeliveryType != null && planConvertChainTypes[0].RoiTarget != null && !planConvertChainTypes[0].RoiTarget.Equals("0"))
                {
                    String roiTargetConvert = EnumExtensions.GetAttachBinderData((Prilarix.HuiChuan.Common.EConvertName)planConvertChainTypes[0].ConvertType.Value);
                    keys = keys + planConvertChainTypes[0].ConvertType.ToString() + string.Format("_{0}_{1}:",roiTargetConvert, planConvertChainTypes[0].ConvertType);
                    this.JwCombox_TargetConvert.SetSelectedByKey(keys);
                    return;
                }
            }
            // Builds one "type_name" pair per chain, adding 率 for rate chains. Example: type 3 X
            // with CvrRatio "0.2" and type 5 Y without one give "3_X率+5_Y".
            for (var i = 0; i < planConvertChainTypes.Length; i++)
            {
                String convertName = EnumExtensions.GetAttachBinderData((Prilarix.HuiChuan.Common.EConvertName)planConvertChainTypes[i].ConvertType.Value);
                if (planConvertChainTypes[i].CvrRatio != null && !planConvertChainTypes[i].CvrRatio.Equals("0"))
                {
                    // Keys follow ConvertMethod: "type_name" joined by '+', with 率 for rate chains.
                    keys = keys + planConvertChainTypes[i].ConvertType.ToString()+"_"+convertName + "率" + "+";
                    continue;
                }

                keys = keys + planConvertChainTypes[i].ConvertType.ToString() + "_" + convertName + "+";
                
            }

            // Drops the trailing '+' before selecting, so the key matches the form ConvertMethod
            // builds.
            this.JwCombox_TargetConvert.SetSelectedByKey(keys.TrimEnd('+'));
        }
        #endregion

        /// <summary>
        /// 白名单账户控件数据源修改
        /// </summary>
        private void Convert_White_refeshItemsSource()
        {
            try
            {
                // Each child whose Tag parses as an int gets a fresh array copy of that cache
                // bucket; for example, Tag "3" gets TrackResultCache[3]. Children whose Tags do
                // not parse, and children that are not JwComboBox, are left alone. An int outside
                // 0 to 5 throws and is logged below.
                foreach (var control in this.Convert_White_StackPanel.Children)
                {
                    if ((control as System.Windows.Controls.Control).Tag != null)
                    {
                        int ret;
                        if (!int.TryParse((control as System.Windows.Controls.Control).Tag.ToString(), out ret))
                        {
                            continue;
                        }
                        if (control is JwComboBox)
                        {
                            (control as JwComboBox).ItemsSource = this.TrackResultCache[ret].ToArray();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("控件数据源修改异常", e);
            }

        }
        /// <summary>
        /// 计划转化初始化，数据源载入和默认值设置
        /// </summary>
        private void InitConvert()
        {
            // Non-whitelisted accounts use the generic ModuleConvert group. Whitelisted accounts
            // hide it, and the whitelist panel is shown only when the level's OptType is 销售线索收集.
            JwGroupBox_Convert.Visibility = this.isWhilet ? Visibility.Collapsed : Visibility.Visible;
            this.StackPanel_WhiteList.Visibility = this.isWhilet&&this.modelLevel.OptType == EOptTarget.销售线索收集 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// 转化方式选择
        /// </summary>
        /// <param name="a"></param>
        private void CodeMonitoring_Selected(JwComboBoxItem a)
        {
            try
            {
                // Shared by all six conversion dropdowns. It acts only while the mouse is over one
                // of them, so selections made in code, such as the one in ChangeTrackConvert, do
                // not reload the OCPC options. The row's Tag must be the MyPlanConvert attached
                // when the cache was built.
                if (CodeMonitoring.IsMouseOver || PathMonitoring.IsMouseOver || WebAPI.IsMouseOver || ActivateAPI.IsMouseOver || AppSDK.IsMouseOver || JwComboBox_defult.IsMouseOver)
                {
                    MyPlanConvert itemdata = a.Tag as MyPlanConvert;
                    if(itemdata != null)
                    {
                        ConvertMethod(itemdata);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("转化方式选择", e);
            }

        }
        //根据框架转化方式切换计算标准下拉项
        private void ChangeConvert(string a)
        {
            // a is the track-method key as a string, and null does nothing. Every child is cast to
            // JwComboBox. A box stays visible only when its Tag equals a under
            // string.Equals(object), so Tags must be strings such as "3"; a boxed int never
            // matches.
            if (a == null) return;
            foreach (JwComboBox item in this.Convert_White_StackPanel.Children)
            {
                item.Visibility = a.Equals(item?.Tag) ? Visibility.Visible : Visibility.Collapsed;
            }
            // Clears the OCPC target on each switch, so a combination from another track method
            // cannot stay selected.
            this.JwCombox_TargetConvert.SetSelectedNone();
            // Choosing the box tagged like JwComboBox_defult also hides both bid rows, since no
            // conversion is chosen yet.
            if (a.Equals(JwComboBox_defult?.Tag))
            {
                this.JwGroupBox_ConvertBidFirst.Visibility = Visibility.Collapsed;
                this.JwGroupBox_ConvertBidSecond.Visibility = Visibility.Collapsed;
                this.JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Collapsed;
                this.JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Collapsed;
            }
        }
        //转化方式切换
        private void JwGroupBox_TrackMethod_Selected(KeyValueItem a)
        {
            try
            {
                // Reacts only to the user's choice. ChangeTrackConvert selects the key in code and
                // calls ChangeConvert itself.
                if (!this.JwGroupBox_TrackMethod.IsMouseOver)
                    return;
                ChangeConvert(a.Key);
            }
            catch (Exception e)
            {
                LogHelper.Error("转化方式切换",e);
            }

        }
        /// <summary>
        /// These two fields work together in JwComboBox_SelectAPP_Selected. SetValue raises
        /// loadFlag, and the first app-selection event while loadIndex is 0 is skipped; it clears
        /// the flag and moves loadIndex to 1. loadIndex is set to 0 only by the constructor, so
        /// later SetValue calls on the same instance no longer cause a skip.
        /// </summary>
        int loadIndex = 0;//测试模式切换时加载数据防止死掉
        bool loadFlag = false;//用于切换账户重新加载数据
        private void SmartCreateObjectiveDetails_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // WPF raises Loaded again whenever the control is reattached to a visual tree, and
                // each time the stored model is applied to the controls again.
                refreshData();
            }
            catch (Exception ex)
            {

                LogHelper.Error("SmartCreateObjectiveDetails_Loaded", ex);
            }
        }
        /// <summary>
        /// IOS应用选择
        /// </summary>
        /// <param name="a"></param>
        private void JwComboBox_APPID_Select_Selected(JwComboBoxItem a)
        {
            try
            {
                // Only a selection made by the user fills the fields; refreshData selects the
                // saved app in code and sets these text boxes itself.
                if (!this.JwComboBox_APPID_Select.IsMouseOver)
                {
                    return;
                }
                // The Tag is a list of strings in which index 1 is used as the download URL and
                // index 2 as the target URL, so it needs at least three entries; the app name
                // comes from the item's value.
                List<string> appinfo = a.Tag as List<string>;
                if (appinfo == null)
                {
                    return;
                }
                InvokeHelper.Invoke(() =>
                {
                    this.JwTextBox_IOSAPPName.Text = a.Value;
                    this.JwTextBox_IOSAPPDownUrl.Text = appinfo[1];
                    this.JwTextBox_IOSAPPTargetUrl.Text = appinfo[2];
                });
            }
            catch (Exception e)
            {
                LogHelper.Error("IOS应用选择异常", e);
            }
        }
        /// <summary>
        /// 选择应用图标
        /// </summary>
        private void JwButton_SelImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the image picker for this account at a 200 by 200 size; cancelling the
                // dialog or choosing nothing leaves the current logo unchanged.
                ModuleImageSelector selector = new ModuleImageSelector() { Width = 600, Height = 500 };
                selector.SetAccounts(new List<long>() { this.accountId }, new List<QuaveNor.Thumbnail.Size>() { new QuaveNor.Thumbnail.Size() { Width = 200, Height = 200 } });
                if (!ShellWindow.PopupShowDialog("选择图片", selector, Window.GetWindow(this)))
                {
                    return;
                }
                List<ImageSelectorItem> images = selector.Result.Data;
                if (images == null || images.Count == 0)
                {
                    return;
                }
                // The first chosen image is kept as DataContext, so GetValue can later read its
                // URL through GetImagePathByImageSelectorItem; the preview itself loads from the
                // Image field.
                this.Image_APPLogo.DataContext = images[0];
                this.Image_APPLogo.Source = new BitmapImage(new Uri(images[0].Image, UriKind.RelativeOrAbsolute));
            }
            catch (Exception ex)
            {
                LogHelper.Error("选择图片异常", ex);
            }
        }

        private void JwGroupBox_SelectPackage_Selected(KeyValueItem a)
        {
        }
        /// <summary>
        /// 根据APPID获取IOS应用
        /// </summary>
        private void JwButton_GetApp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Empty input does nothing. Non-numeric text becomes 0 through ToLong's fallback
                // and is still sent to ListIosApp.
                string appId = this.JwTextBox_APPID.Text;
                if (string.IsNullOrEmpty(appId))
                {
                    return;
                }
                ReturnArray<IosAppInfo> appinfo = QuaveNor.Feed.Lanmenia.Material.ListIosApp(this.accountId, Prilarix.Common.MyConvert.ToLong(appId, 0));
                // Only the first returned app fills the name, download URL and target URL boxes. A
                // failed or empty result instead puts an error message on the name box.
                if (appinfo.Status == EStatus.Success && appinfo.Datas != null && appinfo.Datas.Length != 0)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        this.JwTextBox_IOSAPPName.Text = appinfo.Datas[0].AppName;
                        this.JwTextBox_IOSAPPDownUrl.Text = appinfo.Datas[0].IosDownloadUrl;
                        this.JwTextBox_IOSAPPTargetUrl.Text = appinfo.Datas[0].TargetUrl;
                    });
                }
                else
                {
                    this.JwTextBox_IOSAPPName.Error = "未获取到应用信息";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取IOS应用异常", ex);
            }
        }

        private void JwGroupBox_APPID_Select_Selected(KeyValueItem a)
        {
            try
            {
                AppListHelper.GetApp(this.accountId, "");
            }
            catch (Exception e)
            {
                LogHelper.Error("获取应用列表异常", e);
            }
        }
        /// <summary>
        /// IOS应用获取方式切换
        /// </summary>
        /// <param name="a"></param>
        private void JwGroupBox_IosSelectMode_Selected(KeyValueItem a)
        {
            try
            {
                // Key 0 shows the fetch-by-APPID panel and any other key shows the
                // select-from-list panel. This is the reverse of the Android modes, where key 0
                // means selecting from a list.
                if (this.JwGroupBox_IosSelectMode.GetSelectedKey<int>() == 0)
                {
                    this.JwGroupBox_APPID_Get.Visibility = Visibility.Visible;
                    this.JwGroupBox_APPID_Select.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_APPID_Get.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_APPID_Select.Visibility = Visibility.Visible;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("应用选择方式切换异常", e);
            }
        }
        /// <summary>
        /// 安卓应用选择
        /// </summary>
        /// <param name="a"></param>
        private void JwComboBox_SelectAPP_Selected(JwComboBoxItem a)
        {
            try
            {
                // Skips exactly one event, the first one after SetValue while loadIndex is still
                // 0, so that refreshData's own selection of the saved app does not overwrite the
                // saved package and app details.
                if (this.loadIndex == 0 && this.loadFlag)
                {
                    this.loadFlag = false;
                    this.loadIndex++;
                    return;
                }
                // The Tag must be a ModuleAndroidIOSAppItem. Packages are loaded for the app id in
                // the item key, and the update time goes through strToDateTime, which falls back
                // to the current time for values it cannot read.
                ModuleAndroidIOSAppItem appinfo = a.Tag as ModuleAndroidIOSAppItem;
                if (appinfo == null)
                {
                    return;
                }
                List<KeyValueItem> packages = AppListHelper.GetApp(this.accountId, Prilarix.Common.MyConvert.ToLong(a.Key, 0));
                InvokeHelper.Invoke(() =>
                {
                    this.JwComboBox_SelectPackage.SetDataSource(packages);
                    this.JwTextBox_APPName.Text = appinfo.appName;
                    this.JwTextBox_APPVersion.Text = appinfo.versionName;
                    this.JwTextBox_APPDeveloper.Text = appinfo.developer;
                    this.JwTextBox_APPPowerLink.Text = appinfo.permission;
                    this.JwTextBox_APPPrivacyPolicy.Text = appinfo.privacy;
                    this.JwDatePicker_APPUpdateTime.SelectedDate = strToDateTime(appinfo.updateTime);
                });
            }
            catch (Exception e)
            {
                LogHelper.Error("安卓应用选择异常", e);
            }
        }
        /// <summary>
        /// 安卓应用获取方式切换
        /// </summary>
        /// <param name="a"></param>
        private void JwGroupBox_AndroidSelectMode_Selected(KeyValueItem a)
        {
            try
            {
                // Key 0 means choosing an existing app and package from lists. Any other key
                // switches to manual entry with download link, package name and logo.
                if (this.JwGroupBox_AndroidSelectMode.GetSelectedKey<int>() == 0)
                {
                    this.JwGroupBox_SelectAPP.Visibility = Visibility.Visible;
                    this.JwGroupBox_SelectPackage.Visibility = Visibility.Visible;
                    this.JwGroupBox_DownLoadLink.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_PackageName.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_APPLogo.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_SelectAPP.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_SelectPackage.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_DownLoadLink.Visibility = Visibility.Visible;
                    this.JwGroupBox_PackageName.Visibility = Visibility.Visible;
                    this.JwGroupBox_APPLogo.Visibility = Visibility.Visible;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("应用选择方式切换异常", e);
            }
        }
        /// <summary>
        /// 推广链接方式切换
        /// </summary>
        /// <param name="a"></param>
        private void JwGroupBox_targeturl_Selected(KeyValueItem a)
        {
            try
            {
                // Key 0 means free-text target URLs, one per line; any other key means site pages
                // chosen in ModuleSitePage.
                if (this.JwGroupBox_targeturl.GetSelectedKey<int>() == 0)
                {
                    this.JwGroupBox_JwTextBoxRich.Visibility = Visibility.Visible;
                    this.JwGroupBox_ModuleSitePage.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_JwTextBoxRich.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_ModuleSitePage.Visibility = Visibility.Visible;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("推广链接方式切换异常", e);
            }
        }
        // 刷新数据
        private void refreshData()
        {
            try
            {
                // A null model means a new plan, so the controls keep their defaults.
                if (this.model == null)
                {
                    return;
                }
                InvokeHelper.Invoke(() =>
                {
                    this.draftName.Text = model.TemplateName;
                    this.JwGroupBox_Objective.SetSelectedByKey((int)model.EObjectiveType);
                    this.JwTextBox_schemeUrl.Text = model.SchemeUrl;
                    // A SiteId of null or 0 means URL mode. With GroupTargetUrl entries, each URL
                    // goes on its own line and the trailing newline is trimmed; otherwise the
                    // single TargetUrl is shown. Example: two group entries fill two lines.
                    if (model.Objective.SiteId == null || model.Objective.SiteId == 0)
                    {
                        this.JwGroupBox_targeturl.SetSelectedByKey(0);
                        this.JwGroupBox_JwTextBoxRich.Visibility = Visibility.Visible;
                        this.JwGroupBox_ModuleSitePage.Visibility = Visibility.Collapsed;
                        String targetUrls = "";
                        if (this.model.Objective.GroupTargetUrl == null || this.model.Objective.GroupTargetUrl.Length == 0)
                        {
                            this.JwTextBoxRich_targeturl.Text = model.Objective.TargetUrl;
                        }
                        else
                        {
                            foreach (var item in this.model.Objective.GroupTargetUrl)
                            {
                                targetUrls += item.targetUrl + Environment.NewLine;
                            }
                            this.JwTextBoxRich_targeturl.Text = targetUrls.TrimEnd();
                        }

                    }
                    else
                    {
                        // In site-page mode the page ids come from GroupTargetUrl when it exists,
                        // otherwise from SiteId alone; siteId.Value throws for an entry without an
                        // id.
                        this.JwGroupBox_targeturl.SetSelectedByKey(1);
                        this.JwGroupBox_JwTextBoxRich.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_ModuleSitePage.Visibility = Visibility.Visible;
                        List<ModuleSitePageItem> datas = new List<ModuleSitePageItem>();
                        if (model.Objective.GroupTargetUrl == null)
                        {
                            datas.Add(new ModuleSitePageItem()
                            {
                                Id = model.Objective.SiteId.Value
                            });
                        }
                        else
                        {
                            foreach (var v2 in model.Objective.GroupTargetUrl)
                            {
                                datas.Add(new ModuleSitePageItem()
                                {
                                    Id = v2.siteId.Value
                                });
                            }
                        }
                        this.ModuleSitePage.SetValue(datas);
                    }
                    //新逻辑
                    if (!isWhilet)
                    {
                        // The saved conversion is sent back as a key and value pair: the track
                        // mode as the key and the conversion id as the value, both turned into
                        // strings. A null AdConvertInfo passes nulls for both.
                        this.ModuleConvert.SetValue(new KeyValueItem(Prilarix.Common.MyConvert.ToString((int?)this.model.AdConvertInfo?.TrackMode), Prilarix.Common.MyConvert.ToString(this.model.AdConvertInfo?.Id), null));
                    }
                    else
                    {
                        // Whitelisted accounts restore the saved track method, conversion, OCPC
                        // target and bid rows instead.
                        ChangeTrackConvert();
                    }
                    switch (this.model.EObjectiveType)
                    {

                        case EObjectiveType.IOS推广:
                            // iOS: an AppKey of null or 0 means the app was entered by APPID (mode
                            // 0); otherwise mode 1 selects the saved app from the list loaded by
                            // InitLinkApp.
                            if (this.model.Objective.AppKey == null || this.model.Objective.AppKey == 0)
                            {
                                JwGroupBox_IosSelectMode.SetSelectedByKey(0);
                            }
                            else
                            {
                                JwGroupBox_IosSelectMode.SetSelectedByKey(1);
                                JwComboBox_APPID_Select.SetSelectedByKey(Prilarix.Common.MyConvert.ToString(this.model.Objective.AppKey));
                            }
                            this.JwTextBox_IOSAPPName.Text = this.model.Objective.AppName;
                            this.JwTextBox_IOSAPPDownUrl.Text = this.model.Objective.DownloadUrl;
                            this.JwTextBox_IOSAPPTargetUrl.Text = this.model.Objective.TargetUrl;
                            break;
                        case EObjectiveType.应用推广:
                            // Android uses the reverse mapping. An AppKey of null or 0 means
                            // manual entry (mode 1) with link, package name and an optional logo.
                            // Otherwise mode 0 selects the saved app, loads its packages and
                            // selects the saved PackageKey.
                            if (this.model.Objective.AppKey == null || this.model.Objective.AppKey == 0)
                            {
                                this.JwGroupBox_AndroidSelectMode.SetSelectedByKey(1);
                                this.JwGroupBox_PackageName.Visibility = Visibility.Visible;
                                this.JwGroupBox_DownLoadLink.Visibility = Visibility.Visible;
                                this.JwGroupBox_SelectAPP.Visibility = Visibility.Collapsed;
                                this.JwGroupBox_SelectPackage.Visibility = Visibility.Collapsed;
                                this.JwTextBox_DownLoadLink.Text = this.model.Objective.DownloadUrl;
                                this.JwTextBox_PackageName.Text = this.model.Objective.PackageName;
                                if (!String.IsNullOrEmpty(this.model.Objective.AppLogo))
                                    this.Image_APPLogo.Source = new BitmapImage(new Uri(this.model.Objective.AppLogo, UriKind.RelativeOrAbsolute));
                            }
                            else
                            {
                                this.JwGroupBox_PackageName.Visibility = Visibility.Collapsed;
                                this.JwGroupBox_DownLoadLink.Visibility = Visibility.Collapsed;
                                this.JwGroupBox_SelectAPP.Visibility = Visibility.Visible;
                                this.JwGroupBox_SelectPackage.Visibility = Visibility.Visible;
                                JwGroupBox_AndroidSelectMode.SetSelectedByKey(0);
                                JwComboBox_SelectAPP.SetSelectedByKey(Prilarix.Common.MyConvert.ToString(this.model.Objective.AppKey));
                                List<KeyValueItem> element = AppListHelper.GetApp(accountId, Prilarix.Common.MyConvert.ToLong(this.model.Objective.AppKey, 0));
                                JwGroupBox_AndroidSelectMode.SetSelectedByKey(0);
                                JwComboBox_SelectAPP.SetSelectedByKey(Prilarix.Common.MyConvert.ToString(this.model.Objective.AppKey));
                                JwComboBox_SelectPackage.SetDataSource(element);
                                JwComboBox_SelectPackage.SetSelectedByKey(Prilarix.Common.MyConvert.ToString(this.model.Objective.PackageKey));
                            }
                            // The app detail boxes are filled from the saved objective in both
                            // modes; the update time string goes through strToDateTime.
                            this.JwTextBox_APPName.Text = this.model.Objective.AppName;
                            this.JwTextBox_APPVersion.Text = this.model.Objective.VersionName;
                            this.JwTextBox_APPDeveloper.Text = this.model.Objective.Developer;
                            this.JwTextBox_APPPowerLink.Text = this.model.Objective.Permission;
                            this.JwTextBox_APPPrivacyPolicy.Text = this.model.Objective.Privacy;
                            this.JwDatePicker_APPUpdateTime.SelectedDate = strToDateTime(this.model.Objective.UpdateTime);

                            break;
                        default:
                            break;
                    }
                });
               
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据显示", ex);
                return;
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<SmartCreateObjectiveModel> GetValue()
        {
            try
            {
                // Clears the message from the previous call so Submit_Click does not show a stale
                // error.
                this.errorMsg = "";
                int trackMethod = this.JwGroupBox_TrackMethod.GetSelectedKey<int>();
                // For 销售线索收集 both a track method and an OCPC target are required. Key 0 is the
                // placeholder, so it counts as empty.
                if (this.modelLevel.OptType == EOptTarget.销售线索收集)
                {
                    if (trackMethod == 0)
                    {
                        return this.Result.Fail("【转化方式】不能为空");
                    }
                }
                String trackLibrary = this.JwCombox_TargetConvert.GetSelectedKey();
                if (this.modelLevel.OptType == EOptTarget.销售线索收集)
                {
                    if (string.IsNullOrEmpty(trackLibrary))
                    {
                        return this.Result.Fail("【OCPC转化对象】不能为空");
                    }
                }
                SmartCreateObjectiveModel v2 = new SmartCreateObjectiveModel();
                QuaveNor.Feed.Lanmenia.Model.Objective objective = new QuaveNor.Feed.Lanmenia.Model.Objective();
                // The first GetValue after SetValue records the name from before the edit and the
                // edit flag, then clears isExternalModel so that later calls keep those values.
                if (this.model != null && this.isExternalModel)
                {
                    this.defaultName = this.model.TemplateName;
                    this.isEdit = this.model.Edit;
                    this.isExternalModel = false;
                }
                // The stored model is replaced by a fresh instance here, so after this point only
                // the controls hold the values that came from SetValue.
                this.model = new SmartCreateObjectiveModel();
                this.model.AccountName = this.accountName;
                this.model.TemplateName = this.draftName.Text;
                this.model.AccountId = this.accountId;
                // An empty name gets NameTemp, an underscore and the current time as text, so
                // every saved template has a name.
                if (string.IsNullOrEmpty(this.model.TemplateName))
                {
                    this.model.TemplateName = this.NameTemp + "_" + DateTime.Now.ToString();
                }
                this.model.Objective = new QuaveNor.Feed.Lanmenia.Model.Objective();
                this.model.AdConvertInfo = new QuaveNor.Feed.Lanmenia.Model.AdConvertInfo();
                this.model.EObjectiveType = (EObjectiveType)this.JwGroupBox_Objective.GetSelectedKey<int>();
                // Whatever ModuleConvert returns is used as the conversion when its Tag is an
                // AdConvertInfo; any other Tag gives an empty AdConvertInfo, whose id and types
                // are then copied into the objective.
                AdConvertInfo es = this.ModuleConvert.GetValue().Data.Tag as AdConvertInfo;
                if (es != null)
                {
                    this.model.AdConvertInfo = es;
                }
                else
                {
                    this.model.AdConvertInfo = new QuaveNor.Feed.Lanmenia.Model.AdConvertInfo();
                }
                if (this.model.AdConvertInfo != null)
                {
                    objective.AdConvertId = this.model.AdConvertInfo.Id;
                    objective.ConvertType = this.model.AdConvertInfo.ConvertType;
                    objective.DeepConvertType = this.model.AdConvertInfo.DeepConvertType;
                }
                // In URL mode: more than one line fills GroupTargetUrl with every line and sets
                // TargetUrl to the first line, one line sets only TargetUrl, and zero lines set
                // neither. Example: three lines give three group entries and TargetUrl equal to
                // line one.
                int targetType = this.JwGroupBox_targeturl.GetSelectedKey<int>();
                if (targetType == 0)
                {
                    List<String> urls = this.JwTextBoxRich_targeturl.GetLinesText(true);
                    if (urls.Count > 1)
                    {
                        List<UrlType> urlList = new List<UrlType>();
                        foreach (var url in urls)
                        {
                            urlList.Add(new UrlType()
                            {
                                targetUrl = url
                            });
                        }
                        objective.GroupTargetUrl = urlList.ToArray();
                        objective.TargetUrl = urls[0];

                    }
                    else if (urls.Count == 1)
                    {
                        objective.TargetUrl = urls[0];
                    }

                }
                else
                {
                    // In site-page mode the selection must succeed. A non-null but empty list
                    // reaches Data[0] below, and the exception falls to the outer catch, which
                    // returns a failed Result carrying the exception message.
                    var sitePage = this.ModuleSitePage.GetValue();
                    if (sitePage.State != EResultState.Success || sitePage.Data == null)
                    {
                        // A failed site page read returns a failed Result.
                        return this.Result.Fail("请选择落地页");
                    }
                    // Several pages become group entries with id and public URL, and the first
                    // page also fills TargetUrl and SiteId.
                    if (sitePage.Data.Count > 1)
                    {
                        List<UrlType> urlList = new List<UrlType>();
                        foreach (ModuleSitePageItem item in sitePage.Data)
                        {
                            urlList.Add(new UrlType()
                            {
                                siteId = item.Id,
                                targetUrl = item.PublicUrl,
                            });
                        }
                        objective.GroupTargetUrl = urlList.ToArray();
                        objective.TargetUrl = sitePage.Data[0].PublicUrl;
                        objective.SiteId = sitePage.Data[0].Id;

                    }
                    else
                    {
                        objective.TargetUrl = sitePage.Data[0].PublicUrl;
                        objective.SiteId = sitePage.Data[0].Id;
                    }

                }
                this.model.SchemeUrl = this.JwTextBox_schemeUrl.Text;
                switch (this.model.EObjectiveType)
                {
                    case EObjectiveType.IOS推广:
                        // iOS mode 0 stores AppKey 0, which refreshData reads back as the
                        // fetch-by-APPID mode. Mode 1 stores the selected list key. Name and
                        // download URL come from the text boxes in both modes.
                        int iosSelectMode = this.JwGroupBox_IosSelectMode.GetSelectedKey<int>();
                        objective.AppName = this.JwTextBox_IOSAPPName.Text;
                        objective.DownloadUrl = this.JwTextBox_IOSAPPDownUrl.Text;
                        if (iosSelectMode == 0)
                        {
                            objective.AppKey = 0;

                        }
                        else
                        {
                            objective.AppKey = Prilarix.Common.MyConvert.ToLong(this.JwComboBox_APPID_Select.GetSelectedKey());
                        }
                        break;
                    case EObjectiveType.应用推广:
                        // Android list mode needs both an app and a package. Most details come
                        // from the app item's Tag, the package key from the package combo, and the
                        // logo from index 3 of the package item's string-list Tag.
                        if (this.JwGroupBox_AndroidSelectMode.GetSelectedKey<int>() == 0)
                        {
                            var apps = this.JwComboBox_SelectAPP.GetSelectedKvItem();
                            if (apps == null)
                            {
                                return null;
                            }
                            var selectable = this.JwComboBox_SelectPackage.SelectedItem as JwComboBoxItem;
                            if (selectable == null)
                            {
                                return this.Result.Fail("请选择包体");
                            }
                            List<string> selectPackages = selectable.Tag as List<string>;
                            ModuleAndroidIOSAppItem apporigin = apps.Tag as ModuleAndroidIOSAppItem;

                            objective.AppKey = Prilarix.Common.MyConvert.ToLong(apps.Key);
                            objective.AppName = this.JwTextBox_APPName.Text;
                            objective.VersionName = apporigin.versionName;
                            objective.Developer = apporigin.developer;
                            objective.Privacy = apporigin.privacy;
                            objective.Permission = apporigin.permission;
                            objective.UpdateTime = apporigin.updateTime;
                            objective.DownloadUrl = apporigin.downloadUrl;
                            objective.PackageKey = this.JwComboBox_SelectPackage.GetSelectedKey<long>();
                            objective.PackageName = apporigin.packageName;
                            objective.AppLogo = selectPackages?[3];


                        }
                        else
                        {
                            // Manual mode reads every field from the text boxes. The logo comes
                            // from the picked image, and the update date is saved as a yyyyMMdd
                            // string.
                            objective.AppName = this.JwTextBox_APPName.Text;
                            objective.PackageName = this.JwTextBox_PackageName.Text;
                            objective.Developer = this.JwTextBox_APPDeveloper.Text;
                            objective.VersionName = this.JwTextBox_APPVersion.Text;
                            objective.Privacy = this.JwTextBox_APPPrivacyPolicy.Text;
                            objective.Permission = this.JwTextBox_APPPowerLink.Text;
                            objective.DownloadUrl = this.JwTextBox_DownLoadLink.Text;
                            objective.AppLogo = GetImagePathByImageSelectorItem(this.Image_APPLogo.DataContext);
                            objective.UpdateTime = DateTimeToStr(this.JwDatePicker_APPUpdateTime.SelectedDate);

                        }
                        break;
                    default:
                        break;
                }
                //白名单计划层级
                if (this.isWhilet)
                {
                    if(this.modelLevel.OptType == EOptTarget.销售线索收集)
                    {
                        String errorMessage = "";
                        this.model.planConvertInfoType = ConvertData(out errorMessage);
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            return this.Result.Fail(errorMessage);

                        }
                    }
                    
                }
                this.model.Objective = objective;
                String errorMessage2 = null;
                // ModelObjectiveValid returns true when validation produced a message. That
                // message is both stored in errorMsg for Submit_Click and returned as a failure.
                if (ModelObjectiveValid(this.model, out errorMessage2))
                {
                    this.errorMsg = errorMessage2;
                    return this.Result.Fail(errorMessage2);
                }
                this.errorMsg = null;
                return this.Result.Success(this.model);
            }
            catch (Exception e)
            {
                // Any exception thrown while reading the controls becomes a failed Result with the
                // exception message instead of reaching the caller.
                LogHelper.Error("获取数据异常", e);
                return this.Result.Fail(e.Message);
            }
        }
        /// <summary>
        /// 白名单字段组装
        /// </summary>
        /// <returns></returns>
        private PlanConvertInfoType ConvertData(out String error)
        {
            // Builds the whitelist conversion from the visible dropdown and the two bid rows. It
            // returns null and sets error when there is no conversion, no track method or a zero
            // bid.
            error = "";
            PlanConvertInfoType infoType = new PlanConvertInfoType();
            MyPlanConvert controlTag = new MyPlanConvert();
            // Every child is cast to JwComboBox, and only the first visible one is read. If none
            // is visible, controlTag keeps the empty instance created above, so the else branch
            // runs only when GetSelectedTag on the visible box yields null.
            foreach (JwComboBox control in this.Convert_White_StackPanel.Children)
            {
                if (control.Visibility == Visibility.Visible)
                {
                    controlTag = control.GetSelectedTag<MyPlanConvert>();
                    break;
                }
            }
            if(controlTag != null)
            {
                infoType.ConvertId = controlTag.ConvertId;
                infoType.ConvertChainId = controlTag.ConvertChainId;
                // Key 0 is the placeholder track method, so choosing it counts as no selection.
                infoType.TrackMethod = this.JwGroupBox_TrackMethod.GetSelectedKey<int>();
                if (infoType.TrackMethod == 0)
                {
                    error = "请选择转化方式";
                    return null;
                }
                infoType.ConvertName = controlTag.ConvertName;
            }
            else
            {
                error = "请选择转化方式";
                return null;
            }

            List<PlanConvertChainType> chainTypes = new List<PlanConvertChainType>();
            var itemConvert1 = this.JwGroupBox_ConvertBidFirst.Tag as ConvertItemType;
            ConvertItemType itemConvert2 = null;

            // Row two is read only while its group is visible, so a hidden second row never adds a
            // chain.
            if(this.JwGroupBox_ConvertBidSecond.Visibility == Visibility.Visible)
            {
                itemConvert2 = this.JwGroupBox_ConvertBidSecond.Tag as ConvertItemType;
            }
            // Both rows carrying the same ConvertType is the single-chain ROI layout from
            // setTargetConByTable, and they are merged into one chain. Each bid must be non-zero;
            // example error: "X:不能为0", built from the row title.
            if (itemConvert1 != null && itemConvert2 != null && itemConvert1.ConvertType == itemConvert2.ConvertType)
            {
                if(Prilarix.Common.MyConvert.ToDouble(this.ConvertBidFirst.Value, 0) == 0)
                {
                    error = JwGroupBox_ConvertBidFirst.TitleText + "不能为0";
                    return null;
                }
                if (Prilarix.Common.MyConvert.ToDouble(this.ConvertBidSecond.Value, 0) == 0)
                {
                    error = JwGroupBox_ConvertBidSecond.TitleText + "不能为0";
                    return null;
                }
                // Row one fills TCpa and DeliveryType. Then each row's name markers overlay
                // fields: 率 sets CvrRatio and DeliveryType, ROI sets RoiTarget and
                // RoiDeliveryType. Example: row one X at 20 and row two ROI at 1.5 give TCpa "20",
                // RoiTarget "1.5", and each row's delivery key in its matching field.
                PlanConvertChainType chain = new PlanConvertChainType()
                {
                    ConvertType = itemConvert1.ConvertType, 
                    TCpa = Prilarix.Common.MyConvert.ToString(this.ConvertBidFirst.Value), 
                    DeliveryType = this.JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>()
                };
                if (itemConvert1.ConvertTypeName.Contains("率"))
                {
                    chain.CvrRatio = Prilarix.Common.MyConvert.ToString(this.ConvertBidFirst.Value);
                    chain.DeliveryType = this.JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                }
                if (itemConvert1.ConvertTypeName.Contains("ROI"))
                {
                    chain.RoiTarget = Prilarix.Common.MyConvert.ToString(this.ConvertBidFirst.Value);
                    chain.RoiDeliveryType = this.JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                }
                if (itemConvert2.ConvertTypeName.Contains("率"))
                {
                    chain.CvrRatio = Prilarix.Common.MyConvert.ToString(this.ConvertBidSecond.Value);
                    chain.DeliveryType = this.JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                }
                if (itemConvert2.ConvertTypeName.Contains("ROI"))
                {
                    chain.RoiTarget = Prilarix.Common.MyConvert.ToString(this.ConvertBidSecond.Value);
                    chain.RoiDeliveryType = this.JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                }

                chainTypes.Add(chain);
            }
            else
            {
                // Different types mean one chain per visible row. Each row's value is stored as
                // TCpa and also copied into CvrRatio or RoiTarget when its Tag name carries 率 or
                // ROI.
                if (itemConvert1 != null && this.ConvertBidFirst.Visibility == Visibility.Visible)
                {
                    if(Prilarix.Common.MyConvert.ToDouble(this.ConvertBidFirst.Value, 0) == 0)
                    {
                        error = JwGroupBox_ConvertBidFirst.TitleText + "不能为0";
                        return null;
                    }
                    PlanConvertChainType chain = new PlanConvertChainType()
                    {
                        ConvertType = itemConvert1.ConvertType,
                        TCpa = Prilarix.Common.MyConvert.ToString(this.ConvertBidFirst.Value),
                        DeliveryType = this.JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>()
                    };
                    if (itemConvert1.ConvertTypeName.Contains("率"))
                    {
                        
                        chain.CvrRatio = Prilarix.Common.MyConvert.ToString(this.ConvertBidFirst.Value);
                    }
                    if (itemConvert1.ConvertTypeName.Contains("ROI"))
                    {
                        chain.RoiTarget = Prilarix.Common.MyConvert.ToString(this.ConvertBidFirst.Value);
                        chain.RoiDeliveryType = this.JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                    }
                    
                    chainTypes.Add(chain);
                }
                // The second row follows the same rules, and its chain comes after the first in
                // ConvertChainTypes, which keeps the row order that setTargetConByTable reads by
                // index.
                if (itemConvert2 != null && this.ConvertBidSecond.Visibility == Visibility.Visible)
                {
                    if (Prilarix.Common.MyConvert.ToDouble(this.ConvertBidSecond.Value, 0) == 0)
                    {
                        error = JwGroupBox_ConvertBidSecond.TitleText + "不能为0";
                        return null;
                    }
                    PlanConvertChainType chain = new PlanConvertChainType()
                    {
                        ConvertType = itemConvert2.ConvertType,
                        TCpa = Prilarix.Common.MyConvert.ToString(this.ConvertBidSecond.Value),
                        DeliveryType = this.JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>()
                    };
                    if (itemConvert2.ConvertTypeName.Contains("率"))
                    {
                        chain.CvrRatio = Prilarix.Common.MyConvert.ToString(this.ConvertBidSecond.Value);
                        chain.DeliveryType = this.JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                    }
                    if (itemConvert2.ConvertTypeName.Contains("ROI"))
                    {
                        chain.RoiTarget = Prilarix.Common.MyConvert.ToString(this.ConvertBidSecond.Value);
                        chain.RoiDeliveryType = this.JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                    }
                    chainTypes.Add(chain);
                }
            }

            // An empty array is possible when both rows are hidden; setTargetConByTable then fills
            // no rows and setTargetConBame selects an empty key.
            infoType.ConvertChainTypes = chainTypes.ToArray();
            return infoType;
        }

        private string GetImagePathByImageSelectorItem(object value)
        {
            try
            {
                // Anything other than an ImageSelectorItem, including no picked image, gives an
                // empty string. Otherwise ImageUrl is preferred, and Image, the value used for the
                // preview, is the fallback.
                ImageSelectorItem item = value as ImageSelectorItem;
                if (item == null)
                {
                    return "";
                }
                if (!string.IsNullOrEmpty(item.ImageUrl))
                {
                    return item.ImageUrl;
                }
                return item.Image;
            }
            catch (Exception e)
            {
                LogHelper.Error("获取图片地址异常", e);
                return null;
            }
        }
        /// <summary>
        /// 隐藏名称、标题与操作按钮
        /// </summary>
        internal void HideTitleAndButtons()
        {
            try
            {
                // Hides the name row, the Submit and Cancel buttons, and Grid_Add, so the form can
                // be hosted inside another view that reads it through ResultFilter.
                this.StackPanel_TempName.Visibility = Visibility.Collapsed;
                this.StackPanel_Button.Visibility = Visibility.Collapsed;
                this.Grid_Add.Visibility = Visibility.Collapsed;
            }
            catch (Exception e)
            {
                LogHelper.Error("隐藏操作区域异常", e);
            }
        }
       
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closes the drawer without raising AddAction or EditorAction, so the caller's
                // model stays as it was.
                this.mJwDrawer.Close();
            }
            catch (Exception ex)
            {

                LogHelper.Error("取消操作异常", ex);
            }
        }

        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Shows an error when GetValue set errorMsg or did not succeed. With no errorMsg,
                // the text falls back to the first failure message of the Result.
                Result<SmartCreateObjectiveModel> value = GetValue();
                if (!string.IsNullOrEmpty(errorMsg) || value.State != EResultState.Success)
                {
                    if (string.IsNullOrEmpty(errorMsg))
                    {
                        this.errorMsg = value.Fails?.First()?.Message;
                    }
                    this.JwLabel_Error.Content = this.errorMsg;
                    this.JwLabel_Error.Visibility = Visibility.Visible;
                }
                else
                {
                    // Edits pass the rebuilt model together with the name from before the edit, so
                    // the receiver can find the entry being replaced; new plans pass only the
                    // model. The drawer closes only on success.
                    if (this.isEdit)
                        this.EditorAction?.Invoke(this.model, this.defaultName);
                    else
                        this.AddAction?.Invoke(this.model);
                    this.mJwDrawer.Close();
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error("提交操作异常", ex);
            }
        }
        /// <summary>
        /// 外部导入数据赋值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SmartCreateObjectiveModel data)
        {
            // Keeps a copy so that changes made in the form do not touch the caller's object until
            // Submit. The data is shown when the control loads. The flags mark the next GetValue
            // as an edit, and loadFlag makes the first Android app-selection event be skipped.
            this.model = data.Copy();
            this.defaultName = data.TemplateName;
            this.isEdit = true;
            this.isExternalModel = true;
            this.loadFlag = true;
        }

        public void SetValue()
        {

        }
        public override IResult ResultFilter()
        {
            // Each call runs the full GetValue, which rebuilds the model from the controls, runs
            // validation and returns the outcome, without showing any error label.
            return this.GetValue();
        }
        #region [转换报错]
        private DateTime strToDateTime(string time)
        {
            try
            {
                // An empty string gives the current time. An 8-character string is parsed as
                // yyyyMMdd. A 9- or 10-character string is parsed as an int and passed to
                // MyConvert.ToDateTimeBySecond. Shorter strings go to ParseExact with the same
                // format. Any other length, and any parse failure caught below, also gives the
                // current time.
                if (string.IsNullOrEmpty(time))
                {
                    return DateTime.Now;
                }
                if (time.Length < 8)
                {
                    return DateTime.ParseExact(time, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                }
                if (time.Length == 8)
                {
                    return DateTime.ParseExact(time, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None);
                }
                if (time.Length == 9 || time.Length == 10)
                {
                    return Prilarix.Common.MyConvert.ToDateTimeBySecond(Prilarix.Common.MyConvert.ToInt(time, 0));
                }
                return DateTime.Now;
            }
            catch (Exception e)
            {
                LogHelper.Error("时间类型转化异常", e);
                return DateTime.Now;
            }
            
            
        }
        private String DateTimeToStr(DateTime time)
        {

            // Writes the date as yyyyMMdd, the 8-character form that strToDateTime reads back.
            return time.ToString("yyyyMMdd");
        }

        #endregion
        // 初始化关联app
        private void InitLinkApp()
        {
            try
            {
                // Fills only the app combo that matches the level's objective type: the iOS list
                // for IOS推广, the Android app list for 应用推广, and nothing for other types.
                switch (this.modelLevel.ObjType)
                {
                    case EObjectiveType.IOS推广:
                        List<KeyValueItem> elements = AppListHelper.IosAppList(this.accountId);

                        InvokeHelper.Invoke(() =>
                        {
                            this.JwComboBox_APPID_Select.SetDataSource(elements);
                        });
                        break;
                    case EObjectiveType.应用推广:
                        List<KeyValueItem> elementss = AppListHelper.GetApp(this.accountId, "");
                        InvokeHelper.Invoke(() =>
                        {
                            this.JwComboBox_SelectAPP.SetDataSource(elementss);
                        });
                        break;
                    
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("初始化关联app异常", e);
                return;
            }
        }
        #region
        //表单数据验证
        private bool ModelObjectiveValid(SmartCreateObjectiveModel model, out string error)
        {
            try
            {

                List<Prilarix.HuiChuan.Common.ValidResult> validResult = null;
                error = null;
                PlanValid valid = new PlanValid();
                // Returns true when PlanValid reports at least one problem, with the first message
                // in error; no results, or a null list, gives false. If validation throws, the
                // exception is logged and false is returned, so GetValue goes on to report
                // success.
                validResult = PlanValid.ValidObjective(this.accountId, model.Objective, this.modelLevel.ObjType, this.modelLevel.OptType);
                if (validResult == null || validResult.Count == 0)
                {
                    return false;
                }
                error = validResult[0].Message;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                LogHelper.Error("计划层级验证异常", e);
                return false;
            }
        }
        #endregion
        #endregion
    }
}
