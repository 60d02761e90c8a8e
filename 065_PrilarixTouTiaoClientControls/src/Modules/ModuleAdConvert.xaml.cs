/*
 * A WPF popup control that lets the user choose a conversion tool source and then one conversion
 * target, returning that target as a KeyValueItem result. The main constructor first derives
 * promotion content, package name and URLs from the download data, then landing type, app type and
 * delivery range from the event argument, and only then builds the XAML and wires the selection
 * handlers. GetConvertType fills externalActionList, keyed by tool source, from
 * Tools.AdConvertOptimizedTarget, or sets IsEvent so targets come from the fixed list in PopuBind.
 * Both selection handlers read that shared state to refill JwComboBox_ConvTarget, and GetValue
 * reads the combo back.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ActiveConvert = global::QuaveNor.Model.ActiveConvert;
using ToolsAdConvertQuery = global::QuaveNor.Model.ToolsAdConvertQuery;
using ToolsAdConvertQueryList = global::QuaveNor.Model.ToolsAdConvertQueryList;
using ToolsAdConvertGetList = global::QuaveNor.Model.ToolsAdConvertGetList;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using QuaveNor.Toutiao;
    /// <summary>
    /// ModuleAdConvert.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAdConvert : UserControlPopup, IResultFilter<KeyValueItem>
    {
        /// <summary>
        /// Set from the constructor argument, then overwritten in initData when the event argument
        /// carries a positive AccId.
        /// </summary>
        public long _Accid { get; set; }
        public int _LandingType { get; set; }
        /// <summary>
        /// initData maps event Type 0 or 1 to WebSite and 2 to App; any other Type keeps this
        /// default.
        /// </summary>
        public ELandingType landingType = ELandingType.WebSite;
        public EInventoryContent _PromotionContent { get; set; }
        /// <summary>
        /// Keeps ELaunchRange._ until initData copies the event's deliveryRange.
        /// </summary>
        public ELaunchRange? _DeliveryRange { get; set; } = ELaunchRange._;
        public string _ExternalUrl { get; set; } = string.Empty;
        public EGroupAppDownloadType? _AppType { get; set; }
        public string _PackageName { get; set; }
        public string _ItunesUrl { get; set; }

        /// <summary>
        /// Switch read by convertType_Selected: 1 means targets come from PopuBind, 0 means they
        /// come from externalActionList; GetConvertType sets it.
        /// </summary>
        int IsEvent = 0;

        /// <summary>
        /// Conversion actions grouped by tool source. GetConvertType adds to it and nothing clears
        /// it, so entries from earlier calls stay and a source seen again gets its actions
        /// appended.
        /// </summary>
        Dictionary<EConvToolSource, List<ActiveConvert>> externalActionList = new Dictionary<EConvToolSource, List<ActiveConvert>>();


        //初始化
        public ModuleAdConvert(long accid,DownloadTypeData downloadTypeData, ConvertEventArg eventavg)
        {
            // Every guard in this constructor returns before InitializeComponent and initControl,
            // so on these inputs no child controls are created and no handlers are attached.
            if (accid <= 0)
            {
                return;
            }
            _Accid = accid;
            if (downloadTypeData == null)
            {
                return;
            }

            // Flattens the URL lists of every dictionary entry in enumeration order; for example
            // {a:[u1,u2], b:[u3]} gives [u1,u2,u3], and the Website branch uses only u1.
            List<string> urls = new List<string>();
            if (downloadTypeData.DownloadUrlDic != null)
            foreach (var item in downloadTypeData.DownloadUrlDic)
            {
                urls.AddRange(downloadTypeData.DownloadUrlDic[item.Key]);
            }
            // An online app promotes App content with no external URL and takes the package name
            // from the download data.
            if (downloadTypeData.DownloadType == EDownloadType.AppOnline)
            {
                _PromotionContent = EInventoryContent.App;
                _ExternalUrl = null;
                _PackageName = downloadTypeData.AppPackageName;
            }
            else if (downloadTypeData.DownloadType == EDownloadType.Website)
            {
                // A Website download with no URLs at all stops here, leaving only _Accid set.
                if (urls.Count <= 0)
                {
                    return;
                }
                _PromotionContent = EInventoryContent.WebSite;
                _ExternalUrl = urls[0];
                _PackageName = null;
                _ItunesUrl = downloadTypeData.DownloadUrl;
            }
            else
            {
                return;
            }
            // Both accepted download types end with DownloadUrl in _ItunesUrl; initData clears it
            // again when the app type works out to AndroidStore.
            _ItunesUrl = downloadTypeData.DownloadUrl;
            // initData only assigns fields, so it can run before the XAML is built; eventavg must
            // be non-null because initData reads its AccId.
            initData(eventavg);
            InitializeComponent();
            initControl();
            ThreadHelper.Pool(() => SetResult());
        }


        /// <summary>
        /// Builds the UI with all fields at their defaults and no download or event data.
        /// </summary>
        public ModuleAdConvert() {
            InitializeComponent();
            initControl();
        }
        /// <summary>
        /// Subscribes both selection events; each one rebuilds the target combo from the current
        /// tool source.
        /// </summary>
        void initControl()
        {
            JwGroupBox_ConvertType.SelectionChanged += ConvertType_SelectionChanged;
            JwGroupBox_ConvertType.Selected += convertType_Selected;
        }


        #region 初始化获取转化名
        private void SetResult()
        {
        }
        private void initData(ConvertEventArg a)
        {

            // A non-positive AccId leaves every field as the constructor set it.
            if (a.AccId <= 0)
            {
                return;
            }
            _Accid = a.AccId;
            _DeliveryRange = a.deliveryRange;
            _LandingType = a.Type;
            // Trace: Type 0 gives WebSite and IosStore; Type 1 gives WebSite and AndroidStore and
            // clears _ItunesUrl; Type 2 gives App with no app type.
            if (_LandingType == 0 || _LandingType == 1)
            {
                landingType = ELandingType.WebSite;
            }
            else if (_LandingType == 2)
            {
                landingType = ELandingType.App;
            }
            if (_LandingType == 0)
            {
                _AppType = EGroupAppDownloadType.IosStore;
            }
            else if (_LandingType == 1)
            {
                _AppType = EGroupAppDownloadType.AndroidStore;
            }
            else if (_LandingType == 2)
            {
                _AppType = null;
            }

            // An Android store app has no iTunes URL, so the value the constructor copied from
            // DownloadUrl is dropped.
            if (_AppType == EGroupAppDownloadType.AndroidStore)
            {
                _ItunesUrl = null;
            }

        }
        private void ConvertType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // The selected key is read as an int and cast straight to EConvToolSource, so group
            // keys must be that enum's numeric values.
            EConvToolSource source = (EConvToolSource)JwGroupBox_ConvertType.GetSelectedKey<int>();
            //获取转化目标
            if (externalActionList.TryGetValue(source,out List<ActiveConvert> items))
            {
                // A positive ConvertId becomes the key, e.g. 123 gives "123"; with no ConvertId,
                // ExternalAction is parsed to EConvType and its numeric value is used as the key.
                JwComboBox_ConvTarget.ItemsSource=items.Select(p => new JwComboBoxItem
                {
                    Key = p.ConvertId == null || p.ConvertId <= 0 ? ((int)EnumHelper.Parse<EConvType>(p.ExternalAction)).ToString() : p.ConvertId.ToString(),
                    Content = p.ExternalName
                });
            }
            else
            {
                // An unknown source empties the target combo instead of leaving the previous
                // source's targets in it.
                JwComboBox_ConvTarget.ItemsSource = null;
            }
        }
        /// <summary>
        /// 获取可用结果类型转化工具
        /// </summary>
        /// <returns></returns>
        public Result<KeyValueItem> Result { get; private set; } = new Result<KeyValueItem>();
        /// <summary>
        /// Returns the first selected target's Key, Value and Tag as success, or a failure asking
        /// the user to choose a target when nothing is selected.
        /// </summary>
        public Result<KeyValueItem> GetValue()
        {
            try
            {
                // Even if several items are selected, only the first is returned.
                List<JwComboBoxItem> target = JwComboBox_ConvTarget.GetSelectedItems();
                if (target != null && target.Count > 0)
                {
                    return Result.Success(new KeyValueItem
                    {
                        Key = target[0].Key,
                        Value = target[0].Value,
                        Tag = target[0].Tag
                    });
                }
                else
                {
                    return Result.Fail("请选择转化目标");
                }
            }
            catch (System.Exception e)
            {
                logger.Error("ModuleAdConvert", e);
            }

            // Reached only after an exception has been logged; it returns a new default Result,
            // not the Result property.
            return new Result<KeyValueItem>();
        }
        /// <summary>
        /// The popup's result check simply uses GetValue, so it fails until a target is selected.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(KeyValueItem data)
        {
            try
            {

            }
            catch (System.Exception e)
            {
                logger.Error("ModuleAdConvert", e);
            }
        }
        #endregion
        #region 获取可用转化工具类型
        private void JwButton_SelectPromotion_Click(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Fills the tool-source labels and externalActionList, either through the fixed event path
        /// or by querying the server for optimized conversion targets.
        /// </summary>
        public void GetConvertType()
        {
            int dataInterconnectionMode = 0;
            int ConvertTarget = 0;

            if (ConvertTarget == 0)
            {
                ConvertTarget = 1;
            }
            else if (ConvertTarget == 1)
            {
                ConvertTarget = 0;
            }

            int? AppType = 0;
            if (AppType == (int)EInventoryContent.App)
            {
                AppType = (int)EInventoryContent.WebSite;
            }
            else
            {
                AppType = (int)EInventoryContent.App;
            }
            string android = string.Empty;
            string ios = string.Empty;

            if (ConvertTarget == 0 || ConvertTarget == 1)
            {
                if (string.IsNullOrEmpty(android))
                {
                    return;
                }
                if (string.IsNullOrEmpty(ios))
                {
                    return;
                }

            }
            // On the event path no server query is made; the current group selection is applied at
            // once, so the target combo is filled from PopuBind.
            if (dataInterconnectionMode == 0 && ConvertTarget == 2)
            {
                IsEvent = 1;
                StringBuilder sb = new StringBuilder();
                sb.Append($"（落地渠道为 线下）");
                JwGroupBox_ConvertType.ItemsText = "推荐转化工具:" + sb;
                JwGroupBox_ConvertType.Selected += convertType_Selected;
                convertType_Selected(JwGroupBox_ConvertType.GetSelectedItem());
            }
            else
            {
                IsEvent = 0;
                //没有活动时，通过接口调用 获取    并将 EConvToolSource==枚举  jw-Combox的SelectSource Selected方法  并对Key赋值


                //营销目标
                EMarketingPurpose marketingPurpose = (EMarketingPurpose)dataInterconnectionMode;
                long accid = 0;
                // A ConvertTarget of 2 requests an App landing type with no promotion content or
                // app type; any other value requests WebSite with both filled. Empty package and
                // iTunes strings are sent as null.
                ReturnArray<ToolsAdConvertGetList> result = Tools.AdConvertOptimizedTarget(accid, new ToolsAdConvertQuery
                {
                    LandingType = (global::QuaveNor.ELandingType)(ConvertTarget == 2 ? ELandingType.App : ELandingType.WebSite),
                    MarketingPurpose = marketingPurpose,
                    PromotionContent = ConvertTarget == 2 ? (global::QuaveNor.EInventoryContent?)null : (global::QuaveNor.EInventoryContent?)AppType.Value,
                    ExternalUrl = null,
                    AppType = ConvertTarget == 2 ? (global::QuaveNor.EGroupAppDownloadType?)null : (global::QuaveNor.EGroupAppDownloadType?)ConvertTarget,
                    PackageName = string.IsNullOrEmpty(android) ? null : android,
                    ItunesUrl = string.IsNullOrEmpty(ios) ? null : ios,
                });
                // On a failed status or missing data the method returns without touching
                // externalActionList or the group label.
                if (result.Status != EStatus.Success || result.Datas == null)
                {
                    return;
                }
                //转化工具类型营销目标


                StringBuilder c = new StringBuilder();

                EConvToolSource convertToolSourceType = EConvToolSource.IntelAdao;
                // Each convert item is filed under its parsed source. An existing key gets the
                // item's actions appended, skipping null; a new key stores the item's own list by
                // reference, or an empty list. For example, two items of the same source with 2
                // and 3 actions leave 5 actions under that key.
                foreach (ToolsAdConvertGetList list in result.Datas)
                {
                    foreach (ToolsAdConvertQueryList item in list.Converts)
                    {

                        convertToolSourceType = EnumHelper.Parse<EConvToolSource>(item.ConvertType);
                        if (externalActionList.ContainsKey(convertToolSourceType))
                        {
                            if (item.ExternalActions != null)
                            {
                                externalActionList[convertToolSourceType].AddRange(item.ExternalActions);
                            }

                        }
                        else
                        {
                            externalActionList[EnumHelper.Parse<EConvToolSource>(item.ConvertType)] = item.ExternalActions ?? new List<ActiveConvert>();
                        }

                        // Each convert item appends one support note for its source; a source
                        // repeated in the response appends its note again, and sources not listed
                        // here add nothing.
                        switch (convertToolSourceType)
                        {
                            case EConvToolSource.HuluWeComAPI:
                                c.Append($"（支持企微、飞书）");
                                break;
                            case EConvToolSource.HuluPhoneAPI:
                                c.Append($"（支持客资）");
                                break;
                            case EConvToolSource.HuluSearchAPI:
                                c.Append($"（支持客资、线索）");
                                break;
                            case EConvToolSource.ByteZKAPI:
                                c.Append($"（支持客资、线索）");
                                break;
                            case EConvToolSource.HuluNativeAPI:
                                c.Append($"（支持客资、线索）");
                                break;
                            case EConvToolSource.ATLJGJAPI:
                                c.Append($"（阿拉丁产品支持，当前仅支持客资）");
                                break;
                            case EConvToolSource.GDTAPI:
                                c.Append($"（广点通产品支持，当前仅支持客资）");
                                break;
                            case EConvToolSource.KSAPI:
                                c.Append($"（快手DPA产品支持，当前仅支持客资）");
                                break;
                            case EConvToolSource.JW1:
                                c.Append($"（兼容老应用）");
                                break;
                            case EConvToolSource.JW2:
                                c.Append($"（兼容老网站）");
                                break;
                            case EConvToolSource.JW3:
                                c.Append($"（兼容老线索）");
                                break;
                            case EConvToolSource.OneElevenAPI:
                                c.Append($"（支持线索、对接企业工具、企微）");
                                break;
                        }
                    }

                }

                // With no notes collected, the label and selection stay unchanged, even though
                // externalActionList may have been filled above.
                if (c.Length > 0)
                {

                    JwGroupBox_ConvertType.ItemsText = "推荐转化工具:" + c;
                    JwGroupBox_ConvertType.Selected += convertType_Selected;
                    convertType_Selected(JwGroupBox_ConvertType.GetSelectedItem());
                }
            }
        }
        /// <summary>
        /// 下拉列表功能
        /// 里层函数 若外层有在活动中选中返回类型 1则只调用此函数
        /// </summary>
        private void convertType_Selected(KeyValueItem a)
        {
            // On the event path the group key goes through ToInt and into PopuBind, whose fixed
            // list is returned for key 0.
            if (IsEvent == 1)
            { 
                JwComboBox_ConvTarget.ItemsSource = PopuBind(a.Key.ToInt());
            }
            else
            {
                
                // A key that is not an integer leaves the current target list unchanged.
                if (!int.TryParse(a.Key, out int type)) { return; }
                
                EConvToolSource source = (EConvToolSource)type;
                if (externalActionList.TryGetValue(source, out List<ActiveConvert> items))
                {
                    // Cleared first so that a source stored with a null list shows no targets.
                    JwComboBox_ConvTarget.ItemsSource = null;
                    if (items == null) { return; }
                 
                        // Unlike ConvertType_SelectionChanged, a missing ConvertId here produces
                        // the EConvType member name as the key, not its numeric value.
                        JwComboBox_ConvTarget.ItemsSource = items.Select(p => new JwComboBoxItem
                        {
                            Key = p.ConvertId == null || p.ConvertId <= 0 ? EnumHelper.Parse<EConvType>(p.ExternalAction).ToString() : p.ConvertId.ToString(),
                            Content = p.ExternalName
                        });

                    
                }
                else
                {
                    JwComboBox_ConvTarget.ItemsSource = null;
                }
            }
        }

        /// <summary>
        /// Key 0 returns thirteen fixed EConvType targets with numeric keys and their labels in
        /// Value rather than Content. Keys 1 and 2 return the list built from conlist, and any
        /// other key returns null, which clears the target combo.
        /// </summary>
        private List<JwComboBoxItem> PopuBind(int key)
        {
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            if (key == 0)
            {
                //转化工具
                list.AddRange(new List<JwComboBoxItem>()
                {
                    new JwComboBoxItem(){Key=((int)EConvType.FormSubmit).ToString(), Value = "表单提交"},
                    new JwComboBoxItem(){Key=((int)EConvType.PreviousForm).ToString(), Value = "表单预约成功"},
                    new JwComboBoxItem(){Key=((int)EConvType.ResidentialForm).ToString(), Value = "表单留资成功"},
                    new JwComboBoxItem(){Key=((int)EConvType.EmailSubmit).ToString(), Value = "邮件留资咨询"},
                    new JwComboBoxItem(){Key=((int)EConvType.EnterpriseWeChat).ToString(), Value = "企业微信咨询"},
                    new JwComboBoxItem(){Key=((int)EConvType.WeChatOfficialAccounts).ToString(), Value = "微信公众号咨询"},
                    new JwComboBoxItem(){Key=((int)EConvType.TelephoneConsulting).ToString(), Value = "电话咨询"},
                    new JwComboBoxItem(){Key=((int)EConvType.ActiveReg).ToString(), Value = "主动提交注册"},
                    new JwComboBoxItem(){Key=((int)EConvType.ActivePay).ToString(), Value = "主动提交支付"},
                    new JwComboBoxItem(){Key=((int)EConvType.MarketingEntryVisit).ToString(), Value = "营销落地页访问首次"},
                    new JwComboBoxItem(){Key=((int)EConvType.AppClickFormStart).ToString(), Value = "体验完成"},
                    new JwComboBoxItem(){Key=((int)EConvType.ActiveAppOpen).ToString(), Value = "app首次打开"},
                    new JwComboBoxItem(){Key=((int)EConvType.OtherEvents).ToString(), Value = "其他事件(支持于第三方企业工具)"}


                });
                return list;
            }
            else if (key == 1)
            {
                Data.V3.TouTiao.MaterialToolsAdConvert.Select(Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Id, Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Name).WhereBuilder = Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.ConvertSourceType == 2;
                List<ActiveConvert> conlist = new List<ActiveConvert>();
                if (conlist.Count > 0)
                {
                    list = conlist.Select(conv => new JwComboBoxItem
                    {
                        Key = conv.ConvertId.ToString(),
                        Content = conv.ExternalName
                    }).ToList();

                }

                return list;
            }
            else if (key == 2)
            {
                Data.V3.TouTiao.MaterialToolsAdConvert.Select(Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Id, Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Name).WhereBuilder = Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.ConvertSourceType == 4;
                List<ActiveConvert> conlist = new List<ActiveConvert>();
                if (conlist.Count > 0)
                {

                    list = conlist.Select(conv => new JwComboBoxItem
                    {
                        Key = conv.ConvertId.ToString(),
                        Content = conv.ExternalName
                    }).ToList(); ;

                }
                return list;
            }

            return null;
        }
        #endregion
    }
}
