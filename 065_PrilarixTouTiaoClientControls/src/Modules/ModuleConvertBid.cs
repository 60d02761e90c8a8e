/*
 * Provides a popup control for picking a conversion target and bid for an ad plan, and returns
 * them as a ModelConvert. The constructor sets the pay-mode choices and which groups are visible
 * from the marketing purpose and landing type. When the category group is shown, it calls GetData,
 * which fills the category list in one of two ways: with fixed entries for GAME on LINK, or by
 * calling Tools.AdConvertOptimizedTarget and caching the returned actions in _ConvToolTarget by
 * source type. Choosing a category fills the target combo, and choosing a target sets
 * _DeepBidType. GetValue reads all of this state, checks the bid against the range for
 * _DeepBidType, and merges in the child deep-bid module's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Helper;
using ActiveConvert = global::QuaveNor.Model.ActiveConvert;
using ToolsAdConvertQuery = global::QuaveNor.Model.ToolsAdConvertQuery;
using Tools = QuaveNor.Toutiao.Tools;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleConvertBid.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleConvertBid : UserControlPopup, Prilarix.TouTiao.Client.Controls.Interface.IResultFilter<ModelConvert>
    {
        /// <summary>
        /// Filled only by GetData's remote branch and read when a category is selected. The
        /// category's numeric key is cast to EConvToolSource to find its list. The first time a
        /// source appears, its list reference is stored as is, even if null. Later occurrences of
        /// the same source append their actions to it.
        /// </summary>
        private Dictionary<EConvToolSource, List<ActiveConvert>> _ConvToolTarget = new Dictionary<EConvToolSource, List<ActiveConvert>>();

        /// <summary>
        /// Set by GetData only when the id is positive; new_ConvTargetData uses it to choose the
        /// database index.
        /// </summary>
        public long _Accid { get; set; }
        public EMarketingPurpose _MarketingPurpose { get; set; }
        public EInventoryContent _PromotionContent { get; set; }

        /// <summary>
        /// When exactly 1, GetValue calls ModuleDeepBidType.SetType(1) before reading the deep bid.
        /// </summary>
        public int? AdjustCpa { get; set; }

        /// <summary>
        /// Bid mode read by GetValue. Mode 3 takes 0.1 to 10000 as the CPA bid. Mode 0 takes 0.2 to
        /// 100 and mode 1 takes 4 to 100, and both move the amount into Bid. The constructor and
        /// the target combo handler overwrite it.
        /// </summary>
        int _DeepBidType { get; set; } = 3;
        public string _ExternalUrl { get; set; } = string.Empty;

        public EGroupAppDownloadType? _AppType { get; set; }

        public string _PackageName { get; set; }

        public string _ItunesUrl { get; set; }

        /// <summary>
        /// 链接类型
        /// </summary>
        public ELandingType landingType = ELandingType.APP;

        /// <summary>
        /// Set to 1 when the categories are the fixed GAME-on-LINK set and to 0 when they come from
        /// the remote query. The category handler uses it to decide where the target items come
        /// from.
        /// </summary>
        int ConvLoadType = 0;

        /// <summary>
        /// Passes externalUrl to GetData as its itunesUrl argument and appName as its packageName
        /// argument.
        /// </summary>
        public ModuleConvertBid(long accountId, EBatchAddLanding apType, EMarketingPurpose mMarketingPurpose, EDownloadType dType, string externalUrl, string appName, string linkurl)
        {
            InitializeComponent();
            this._MarketingPurpose = mMarketingPurpose;


            // Hooked up first, so any later change of target overrides the pay-mode text and bid
            // mode chosen in the branches below.
            JwComboBox_ConvTarget.SelectionChanged += JwComboBox_ConvTarget_SelectionChanged;

            // GAME and APP_PROMOTION both start in CPA mode 3, and only GAME shows the
            // deep-bid-type group. Other purposes pick mode 1 or 0 from the target combo's current
            // key.
            if (mMarketingPurpose == EMarketingPurpose.GAME)
            {
                JwGroupBox_PayMode.ItemsText = "1:自动竞价;3:CPA出价";
                this._DeepBidType = 3;
                this.JwGroupBox_DeepBidType.Visibility = System.Windows.Visibility.Visible;
            }
            else if (mMarketingPurpose == EMarketingPurpose.APP_PROMOTION)
            {
                JwGroupBox_PayMode.ItemsText = "1:自动竞价;3:CPA出价";
                this._DeepBidType = 3;
                this.JwGroupBox_DeepBidType.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                if (JwComboBox_ConvTarget.GetSelectedKey<int>() == 0)
                {
                    JwGroupBox_PayMode.ItemsText = "1:自动竞价;0:OCPM优先转化出价";
                    this._DeepBidType = 1;
                }
                else
                {
                    JwGroupBox_PayMode.ItemsText = "1:自动竞价;0:OCPM优先转化出价;1:OCPM优先点击出价";
                    this._DeepBidType = 0;
                }
                JwGroupBox_DeepBidType.Visibility = System.Windows.Visibility.Collapsed;
            }

            // For Android or Android-plus-iOS landings, the category group appears only for GAME.
            // VIDEO_PROMOTION and APP_PROMOTION get fixed two-item target lists, whose values
            // GetValue later maps back to ExternalAction codes.
            if (apType == EBatchAddLanding.Android || apType == EBatchAddLanding.AndIOS)
            {
                this.JwGroupBox_ModuleConvert_Type.Visibility = mMarketingPurpose == EMarketingPurpose.GAME ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                if (mMarketingPurpose == EMarketingPurpose.VIDEO_PROMOTION)
                {
                    JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>()
                    {
                        new JwComboBoxItem{ Content = "提交表单",Value="提交表单",Key="SUBMIT_FORM"},
                        new JwComboBoxItem{ Content = "咨询票券",Value="咨询票券",Key="ATTENTION"},
                    });
                }
                else if (mMarketingPurpose == EMarketingPurpose.APP_PROMOTION)
                {
                    JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>()
                    {
                        new JwComboBoxItem{ Content = "激活",Value="激活",Key="ACTIVE"},
                        new JwComboBoxItem{ Content = "次留",Value="次留",Key="NEXT_MONTH_RETENTION"}
                    });
                }
            }
            else
            {
                // For any other landing, the category group is hidden only for VIDEO_PROMOTION.
                this.JwGroupBox_ModuleConvert_Type.Visibility = mMarketingPurpose == EMarketingPurpose.VIDEO_PROMOTION ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                if (mMarketingPurpose == EMarketingPurpose.VIDEO_PROMOTION)
                {
                    JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>()
                    {
                        new JwComboBoxItem{ Content = "提交表单",Value="提交表单",Key="SUBMIT_FORM"},
                        new JwComboBoxItem{ Content = "咨询票券",Value="咨询票券",Key="ATTENTION"},
                    });
                }
            }
            // When the group is hidden, nothing is loaded, so _ConvToolTarget stays empty and the
            // target combo holds only the fixed lists set above.
            if (JwGroupBox_ModuleConvert_Type.Visibility == Visibility.Visible)
            {
                GetData(accountId, apType, mMarketingPurpose, dType, externalUrl, appName, linkurl);
            }
        }
        /// <summary>
        /// Records the account and landing details, then builds the category list. It returns with
        /// nothing loaded when the id is not positive, when the download type is neither M_AND_D
        /// nor EXTERNAL_URL, or when an EXTERNAL_URL has a null link. Any exception is logged and
        /// not rethrown.
        /// </summary>
        void GetData(long id, EBatchAddLanding ap, EMarketingPurpose Mp, EDownloadType dt, string itunesUrl, string packageName, string linkUrl)
        {
            try
            {
                if (id <= 0) return;
                this._Accid = id;
                // A download landing keeps the package name and clears the external URL; an
                // external-URL landing does the reverse.
                if (dt == EDownloadType.M_AND_D)
                {
                    this._PromotionContent = EInventoryContent.DOWNLOAD_URL;
                    this._ExternalUrl = null;
                    this._PackageName = packageName;
                }
                else if (dt == EDownloadType.EXTERNAL_URL)
                {
                    if (linkUrl == null) return;
                    this._PromotionContent = EInventoryContent.EXTERNAL_URL;
                    this._ExternalUrl = linkUrl;
                    this._PackageName = null;
                }
                else
                {
                    return;
                }
                this._ItunesUrl = itunesUrl;


                // For an ap value other than the three handled here, landingType and _AppType keep
                // their earlier values.
                if (ap == EBatchAddLanding.Android || ap == EBatchAddLanding.AndIOS)
                {
                    this.landingType = ELandingType.APP;
                }
                else if (ap == EBatchAddLanding.LINK)
                {
                    this.landingType = ELandingType.LINK;
                }

                if (ap == EBatchAddLanding.AndIOS)
                {
                    this._AppType = EGroupAppDownloadType.ANDROID_AND_IOS;
                }
                else if (ap == EBatchAddLanding.Android)
                {
                    this._AppType = EGroupAppDownloadType.ANDROID;
                }
                else if (ap == EBatchAddLanding.LINK)
                {
                    this._AppType = null;
                }


                // An Android-only app sends no iTunes URL, even if one was passed in.
                if (this._AppType == EGroupAppDownloadType.ANDROID)
                {
                    this._ItunesUrl = null;
                }

                // GAME on LINK skips the remote call and uses a fixed category text. Selected is
                // subscribed and then called once by hand so that the target combo is filled for
                // the category already selected.
                if (Mp == EMarketingPurpose.GAME && ap == EBatchAddLanding.LINK)
                {
                    this.ConvLoadType = 1;
                    StringBuilder sb = new StringBuilder();
                    sb.Append("获取优化目标");
                    this.JwGroupBox_ModuleConvert_Type.ItemsText = "变现;落地页;转化;深度转化" + sb?.ToString();
                    this.JwGroupBox_ModuleConvert_Type.Selected += JwGroupBox_ModuleConvert_Type_Selected;
                    JwGroupBox_ModuleConvert_Type_Selected(this.JwGroupBox_ModuleConvert_Type.GetSelectedItem());
                }
                else
                {
                    this.ConvLoadType = 0;
                    long accid = id;
                    // For LINK, the query sends LINK with a null PromotionContent and AppType;
                    // otherwise it sends APP with the stored values. Empty package and iTunes
                    // strings are sent as null, and ExternalUrl is always null.
                    var res = Tools.AdConvertOptimizedTarget(accid, new ToolsAdConvertQuery()
                    {
                        AccountId = id,
                        LandingType = (global::QuaveNor.ELandingType)(ap == EBatchAddLanding.LINK ? ELandingType.LINK : ELandingType.APP),
                        MarketingPurpose = Mp,
                        PromotionContent = ap != EBatchAddLanding.LINK ? (global::QuaveNor.EInventoryContent?)this._PromotionContent : null,
                        ExternalUrl = null,
                        AppType = ap == EBatchAddLanding.LINK ? null : (global::QuaveNor.EGroupAppDownloadType?)this._AppType,
                        PackageName = string.IsNullOrEmpty(this._PackageName) ? null : this._PackageName,
                        ItunesUrl = string.IsNullOrEmpty(this._ItunesUrl) ? null : this._ItunesUrl,
                    });

                    // On a failed call or null data, the category list and the cache stay
                    // unchanged.
                    if (res.Status != SDK.EStatus.Success || res.Datas == null) return;

                    StringBuilder sb = new StringBuilder();
                    EConvToolSource mk = EConvToolSource.DPA;
                    foreach (var item in res.Datas)
                    {
                        foreach (var itertem in item.Converts)
                        {
                            mk = SDK.EnumHelper.Parse<EConvToolSource>(itertem.ConvertType);
                            if (_ConvToolTarget.ContainsKey(mk))
                            {
                                if (itertem.ExternalActions != null)
                                    _ConvToolTarget[mk].AddRange(itertem.ExternalActions);
                            }
                            else
                            {
                                _ConvToolTarget[SDK.EnumHelper.Parse<EConvToolSource>(itertem.ConvertType)] = itertem.ExternalActions;
                            }

                            // Adds one ';'-prefixed label for each returned convert entry whose
                            // source is listed below. For example, entries OCPMSTORE then DPA add
                            // two labels after the four fixed categories. A repeated source adds
                            // its label again, and sources not listed add none.
                            switch (mk)
                            {
                                case EConvToolSource.OCPMSTORE:
                                    sb.Append(";商店优化广告");
                                    break;
                                case EConvToolSource.OCPMREDIRECT:
                                    sb.Append(";link广告");
                                    break;
                                case EConvToolSource.OCPMNATIVE:
                                    sb.Append(";原生应用广告");
                                    break;
                                case EConvToolSource.OPTIMIZED:
                                    sb.Append(";应用下载广告");
                                    break;
                                case EConvToolSource.DPA:
                                    sb.Append(";穿山甲UNION广告");
                                    break;
                                case EConvToolSource.DPA_PLUS:
                                    sb.Append(";穿山甲NEW UNION广告");
                                    break;
                                case EConvToolSource.GROUP:
                                    sb.Append(";穿山甲NEW UNION广告");
                                    break;
                                case EConvToolSource.FEED_ECOMMERCE:
                                    sb.Append(";电商推广");
                                    break;
                                case EConvToolSource.GROUP_ADVANCED:
                                    sb.Append(";应用推广");
                                    break;
                                case EConvToolSource.STORE_ARCHITECTURE:
                                    sb.Append(";直播间广告");
                                    break;
                                case EConvToolSource.LEAD_GENERATION:
                                    sb.Append(";线索快投");
                                    break;
                                case EConvToolSource.OTHER:
                                    sb.Append(";其他广告");
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // If no entry matched a listed source, the category text is left unchanged and
                    // Selected is not subscribed.
                    if (sb.Length <= 0) return;
                    this.JwGroupBox_ModuleConvert_Type.ItemsText = "变现;落地页;转化;深度转化" + sb?.ToString();
                    this.JwGroupBox_ModuleConvert_Type.Selected += JwGroupBox_ModuleConvert_Type_Selected;
                    JwGroupBox_ModuleConvert_Type_Selected(this.JwGroupBox_ModuleConvert_Type.GetSelectedItem());
                }
            }
            catch (Exception ex)
            {

                log4net.LogManager.GetLogger("join").Error("广告转化目标", ex);
            }
        }
        /// <summary>
        /// Sets the bid mode, the pay-mode text and the bid title from the selected target's value.
        /// The two form and consultation values pick modes 1 and 0. Every other value, including
        /// items from the remote cache or the database, falls back to CPA mode 3.
        /// </summary>
        void JwComboBox_ConvTarget_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string value = JwComboBox_ConvTarget.GetSelectedValue();
            if (value == "咨询票券")
            {
                this._DeepBidType = 0;
                JwGroupBox_PayMode.ItemsText = "1:自动竞价;0:OCPM优先转化出价;1:OCPM优先点击出价";
                JwGroupBox_Bid.TitleText = "转化出价";
            }
            else if (value == "提交表单")
            {
                this._DeepBidType = 1;
                JwGroupBox_PayMode.ItemsText = "1:自动竞价;0:OCPM优先转化出价";
                JwGroupBox_Bid.TitleText = "点击出价";
            }
            else
            {
                this._DeepBidType = 3;
                JwGroupBox_PayMode.ItemsText = "1:自动竞价;3:CPA出价";
                JwGroupBox_Bid.TitleText = "CPA出价";
            }
            // Only these two values show the deep-convert group, which is filled with four
            // next-day options. Any other value hides it.
            if (value == "APP方案（注册）" || value == "PURCHASE")
            {
                this.JwGroupBox_DeepConvertName.Visibility = System.Windows.Visibility.Visible;
                this.JwComboBox_DeepConvert.ItemsSource = new List<JwComboBoxItem>()
                {
                    new JwComboBoxItem(){ Key = "NEXT_DAY_OPEN", Value="次日打开"},
                    new JwComboBoxItem(){ Key = "NEXT_DAY_LEAVE", Value="次日关注"},
                    new JwComboBoxItem(){ Key = "NEXT_DAY_PLAY_THREE", Value="次日三日内关注"},
                    new JwComboBoxItem(){ Key = "NEXT_DAY_PLAY_FIVE", Value="次日五日内关注"}
                };
            }
            else
            {
                this.JwGroupBox_DeepConvertName.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        private void Groupbox_Help_Click(object sender, RoutedEventArgs e)
        {
            FileHelper.ProcessStart("https://help.example/docx/convert-bid");
        }

        /// <summary>
        /// In fixed mode, the key is turned into a number, with 0 when it cannot be, and the items
        /// come from new_ConvTargetData. Otherwise the key must parse as an int; if it does not,
        /// the combo is left as it was.
        /// </summary>
        private void JwGroupBox_ModuleConvert_Type_Selected(KeyValueItem news)
        {
            if (this.ConvLoadType == 1)
            {
                JwComboBox_ConvTarget.ItemsSource = new_ConvTargetData(news.Key.ToInt(0));
                return;
            }
            int keyInt;
            if (false == int.TryParse(news.Key, out keyInt)) return;


            List<ActiveConvert> convs = null;
            // A cached action with a positive ConvertId is keyed by that id, for example 123 gives
            // "123". If the id is null or not positive, the key is its ExternalAction parsed as an
            // EConvType name. A category missing from the cache, or one cached with a null list,
            // leaves the combo empty.
            if (this._ConvToolTarget.TryGetValue((EConvToolSource)keyInt, out convs))
            {
                JwComboBox_ConvTarget.ItemsSource = null;
                if (convs != null) JwComboBox_ConvTarget.ItemsSource = convs.Select(a => new Control.JwComboBoxItem() { Key = a.ConvertId == null || a.ConvertId <= 0 ? SDK.EnumHelper.Parse<EConvType>(a.ExternalAction).ToString() : a.ConvertId.ToString(), Content = a.ExternalName });
            }
            else
            {
                JwComboBox_ConvTarget.ItemsSource = null;
            }
        }
        /// <summary>
        /// Type 0 returns a fixed list of twelve event-code items, which set Value rather than
        /// Content. Types 1 and 2 read id and name rows from MaterialToolsAdConvert with
        /// ConvertSourceType 2 and 4 respectively. Any other type returns null, which clears the
        /// combo.
        /// </summary>
        private List<JwComboBoxItem> new_ConvTargetData(int typeId)
        {
            List<JwComboBoxItem> items = new List<JwComboBoxItem>();
            if (typeId == 0)
            {
                items.AddRange(new List<JwComboBoxItem>()
                {
                    new JwComboBoxItem(){ Key="REGISTRATION",Value="APP方案（注册）"},
                    new JwComboBoxItem(){ Key="FORM",Value="ForM（表单提交）"},
                    new JwComboBoxItem(){ Key="DOWNLOAD_START",Value="Download_start（开始下载）"},
                    new JwComboBoxItem(){ Key="PURCHASE",Value="APP方案（购买）"},
                    new JwComboBoxItem(){ Key="NEXT_MONTH_RETENTION",Value="次留"},
                    new JwComboBoxItem(){ Key="ACTIVATE",Value="APP方案（激活）"},
                    new JwComboBoxItem(){ Key="DOWNLOAD_COMPLETE",Value="Download_Complete（下载完成）"},
                    new JwComboBoxItem(){ Key="DOWNLOAD_PAUSE",Value="Download_Paused（下载暂停）"},
                    new JwComboBoxItem(){ Key = "NEXT_DAY_OPEN", Value="次日打开"},
                    new JwComboBoxItem(){ Key = "NEXT_DAY_LEAVE", Value="次日关注"},
                    new JwComboBoxItem(){ Key = "NEXT_DAY_PLAY_THREE", Value="次日三日内关注"},
                    new JwComboBoxItem(){ Key = "NEXT_DAY_PLAY_FIVE", Value="次日五日内关注"}
                });
                return items;
            }
            else if (typeId == 1)
            {
                var ds = Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Select(Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Id, Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Name);
                ds.WhereBuilder = Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.ConvertSourceType == 2;
                var dsd = ds.ExecuteDataReader(DBKeyHelper.GetDBIndex(this._Accid));
                List<ActiveConvert> cys = new List<ActiveConvert>();
                foreach (var item in dsd.Read())
                {
                    ActiveConvert acc = new ActiveConvert();
                    // The id column must hold a string, because the direct cast throws otherwise;
                    // a string that is not a number becomes id 0.
                    acc.ConvertId = ((string)item[Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Id]).ToLong(0);
                    acc.ExternalName = item[Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Name].ToString();
                    cys.Add(acc);
                }

                // When no rows are found, the result is an empty list rather than null.
                if (cys.Count > 0)
                    items = cys.Select(a => new Control.JwComboBoxItem() { Key = a.ConvertId.ToString(), Content = a.ExternalName }).ToList();
                return items;
            }
            else if (typeId == 2)
            {
                var ds = Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Select(Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Id, Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Name);
                ds.WhereBuilder = Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.ConvertSourceType == 4;
                var dsd = ds.ExecuteDataReader(DBKeyHelper.GetDBIndex(this._Accid));
                List<ActiveConvert> cys = new List<ActiveConvert>();
                foreach (var item in dsd.Read())
                {
                    ActiveConvert acc = new ActiveConvert();
                    acc.ConvertId = ((string)item[Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Id]).ToLong(0);
                    acc.ExternalName = item[Prilarix.Data.V3.TouTiao.MaterialToolsAdConvert.Name].ToString();
                    cys.Add(acc);
                }

                if (cys.Count > 0)
                    items = cys.Select(a => new Control.JwComboBoxItem() { Key = a.ConvertId.ToString(), Content = a.ExternalName }).ToList();
                return items;
            }

            return null;
        }

        /// <summary>
        /// Shared result object whose Fail and Success calls produce GetValue's return values.
        /// </summary>
        public Models.Result<ModelConvert> Result { get; private set; } = new Models.Result<ModelConvert>();

        /// <summary>
        /// The target fields depend on landing type and purpose. LINK with GAME: category 0 gives
        /// the selected key as the single ExternalActions entry, plus any deep action, and category
        /// 1 or 2 gives a ConvertId. LINK with another purpose always uses ExternalActions. Any
        /// other landing with GAME gives a ConvertId: null when the combo has no items, and 0 when
        /// the key is not numeric. All remaining cases map the displayed value to an ExternalAction
        /// code and leave it unset for other values.
        /// </summary>
        public Models.Result<ModelConvert> GetValue()
        {
            var md = new ModelConvert();
            if (this.landingType == ELandingType.LINK)
            {
                if (this._MarketingPurpose == EMarketingPurpose.GAME)
                {
                    if (JwGroupBox_ModuleConvert_Type.GetSelectedKey<int>() == 0)
                    {
                        md.ExternalActions = new List<string>() { JwComboBox_ConvTarget.GetSelectedKey<string>() };
                        if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()))
                            md.DeepExternalAction = JwComboBox_DeepConvert.GetSelectedKey<string>();
                    }
                    else if (JwGroupBox_ModuleConvert_Type.GetSelectedKey<int>() == 1
                        || JwGroupBox_ModuleConvert_Type.GetSelectedKey<int>() == 2)
                    {
                        md.ConvertId = JwComboBox_ConvTarget.GetSelectedKey<long>();
                    }
                }
                else
                {
                    md.ExternalActions = new List<string>() { JwComboBox_ConvTarget.GetSelectedKey<string>() };
                }
            }
            else if (this._MarketingPurpose == EMarketingPurpose.GAME)
            {
                md.ConvertId = JwComboBox_ConvTarget.ItemsSource == null ? null : JwComboBox_ConvTarget.GetSelectedKey().ToLong(0);
            }
            else
            {
                if (JwComboBox_ConvTarget.GetSelectedValue() == "激活")
                {
                    md.ExternalAction = "ACTIVE";
                }
                else if (JwComboBox_ConvTarget.GetSelectedValue() == "次留")
                {
                    md.ExternalAction = "NEXT_MONTH_RETENTION";
                }
                else if (JwComboBox_ConvTarget.GetSelectedValue() == "咨询票券")
                {
                    md.ExternalAction = "ATTENTION";
                }
                else if (JwComboBox_ConvTarget.GetSelectedValue() == "提交表单")
                {
                    md.ExternalAction = "SUBMIT_FORM";
                }
            }


            // For example, "abc" fails with a message that starts with the bid group's current
            // title.
            if (false == double.TryParse(JwTextBox_ConvBid.Text, out double bid))
            {
                return Result.Fail(JwGroupBox_Bid.TitleText + "出价无效");
            }

            double bit_cpa = 0;
            // The range limits are inclusive. In mode 3 with "20", Bid stays 0 and CpaBid is 20.
            // In mode 0 with "5", Bid is 5 and CpaBid is 0.
            if (this._DeepBidType == 3)
            {
                if (bid < 0.1 || bid > 10000)
                {
                    return Result.Fail("CPA深度转化出价范围只能是0.1-10000");
                }
            }
            else if (this._DeepBidType == 0)
            {
                if (bid < 0.2 || bid > 100)
                {
                    return Result.Fail("转化出价范围限制在0.2-100元");
                }

                bit_cpa = bid;
                bid = 0;
            }
            else if (this._DeepBidType == 1)
            {
                if (bid < 4 || bid > 100)
                {
                    return Result.Fail("转化出价范围限制在4-100元");
                }
                bit_cpa = bid;
                bid = 0;
            }
            md.Bid = bit_cpa;
            md.CpaBid = bid;
            // Mode 0 maps to ACTIVE pricing, mode 1 to NEXT_MONTH_RETENTION, and any other mode to
            // CPA.
            md.Pricing = this._DeepBidType == 0 ? EPlanBidType.ACTIVE : this._DeepBidType == 1 ? EPlanBidType.NEXT_MONTH_RETENTION : EPlanBidType.CPA;

            if (this.AdjustCpa == 1)
            {
                ModuleDeepBidType.SetType(1);
            }
            // A failure in the child deep-bid module is reported with its first message only.
            var res = ModuleDeepBidType.GetValue();
            if (res.State != Controls.Models.ResultState.Success)
            {
                return Result.Fail(res.Fails[0]);
            }

            md.DeepBid = res.Data;



            // Even after the bid passes, the call fails unless a target is selected. Only the
            // first selected item's key, value and tag are copied into ConvertOption.
            var values = JwComboBox_ConvTarget.GetSelectedItems();
            if (values != null && values.Count > 0)
            {
                md.ConvertOption = new KeyValueItem()
                {
                    Key = values[0].Key,
                    Value = values[0].Value,
                    Tag = values[0].Tag
                };
                return Result.Success(md);
            }

            return Result.Fail("未选择优化目标");
        }

        /// <summary>
        /// Ignores null. It restores only the target selection by key and the deep bid; the bid
        /// text and category are not restored.
        /// </summary>
        public void SetValue(ModelConvert aData)
        {
            if (aData == null) return;
            if (aData.ConvertOption != null)
                JwComboBox_ConvTarget.SetSelectedByKey(aData.ConvertOption.Key);

            if (aData.DeepBid != null)
            {
                this.ModuleDeepBidType.SetValue(aData.DeepBid);
            }
        }
        /// <summary>
        /// Lets IResultFilter callers get the same checked result as GetValue.
        /// </summary>
        public override Controls.Interface.IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
