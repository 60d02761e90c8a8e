/*
 * A popup control that loads the conversion tools available to one advertiser account and lets the
 * user pick a tool, then a conversion target under it, plus a deep-bid setting. The constructor
 * calls Initialize once. Initialize turns the landing and download choices into a query and fills
 * a tool-to-targets dictionary from the reply. It also builds the tool group box and hooks its
 * selection handler. That handler fills the target combo box from the dictionary, and GetValue
 * reads the first selected target together with the deep-bid sub-module.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using ActiveConvert = global::QuaveNor.Model.ActiveConvert;
using ToolsAdConvertQuery = global::QuaveNor.Model.ToolsAdConvertQuery;
using ToolsAdConvertQueryList = global::QuaveNor.Model.ToolsAdConvertQueryList;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using QuaveNor.Toutiao;
    /// <summary>
    /// ModuleConvert.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleConvert : UserControlPopup, IResultFilter<ModelConvert>
    {
        /// <summary>
        /// 广告主ID
        /// </summary>
        public long _Accid { get; set; }

        /// <summary>
        /// 落地页类型
        /// </summary>
        public EBatchAddLanding _LandingType { get; set; }

        /// <summary>
        /// 推广目标类型
        /// </summary>
        public EInventoryContent _PromotionContent { get; set; }

        /// <summary>
        /// 投放范围
        /// </summary>
        public ELaunchRange? _DeliveryRange { get; set; } = ELaunchRange.Enable;

        /// <summary>
        /// 应用商店URL
        /// </summary>
        public string _ExternalUrl { get; set; } = string.Empty;

        /// <summary>
        /// 下载类型 EGroupAppDownloadType
        /// </summary>
        public EGroupAppDownloadType? _AppType { get; set; }

        public string _PackageName { get; set; }

        public string _ItunesUrl { get; set; }

        /// <summary>
        /// Maps each tool type to the conversion actions the query returned for it. Initialize
        /// fills it and the selection handler reads it; it stays empty when Initialize returns
        /// early or fails.
        /// </summary>
        private Dictionary<EConvToolSource, List<ActiveConvert>> _DictConvert = new Dictionary<EConvToolSource, List<ActiveConvert>>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="accountId">广告主ID</param>
        /// <param name="apType">落地页类型</param>
        /// <param name="dType">下载类型</param>
        /// <param name="externalUrl">应用商店下载外链</param>
        /// <param name="appName">应用包名</param>
        /// <param name="linkurl">互跳链接</param>
        public ModuleConvert(long accountId, EBatchAddLanding apType, EDownloadType dType, string externalUrl, string appName, string linkurl)
        {
            InitializeComponent();
            // The XAML elements must exist before Initialize runs, because it writes the tool
            // group box and may trigger the target list.
            Initialize(accountId, apType, dType, externalUrl, appName, linkurl);
        }

        /// <summary>
        /// Stays Landing when the landing choice is none of Android, Both or LINK.
        /// </summary>
        public ELandingType landingType = ELandingType.Landing;

        private void Initialize(long a, EBatchAddLanding b, EDownloadType c, string e, string i, string o)
        {
            // Any exception is logged and swallowed, which leaves the control with no tool options
            // instead of failing construction.
            try
            {
                if (a <= 0)
                {
                    return;
                }

                _Accid = a;
                // App download sends the package name and no external URL. Link jump sends the
                // jump link as the external URL and no package name. Any other download type stops
                // here with no query.
                if (c == EDownloadType.AppDownload)
                {
                    _PromotionContent = EInventoryContent.NativeAppDownload;
                    _ExternalUrl = null;
                    _PackageName = i;
                }
                else if (c == EDownloadType.LinkJump)
                {
                    if (o == null)
                    {
                        return;
                    }

                    _PromotionContent = EInventoryContent.Site;
                    _ExternalUrl = o;
                    _PackageName = null;
                }
                else
                {
                    return;
                }

                // The store link is kept for Both and cleared again below when the landing choice
                // is Android.
                _ItunesUrl = e;

                // Example: Both gives landing type Landing and app type AppStoreDownload with the
                // store link kept. LINK gives AdLink and no app type.
                if (b == EBatchAddLanding.Android || b == EBatchAddLanding.Both)
                {
                    landingType = ELandingType.Landing;
                }
                else if (b == EBatchAddLanding.LINK)
                {
                    landingType = ELandingType.AdLink;
                }

                if (b == EBatchAddLanding.Both)
                {
                    _AppType = EGroupAppDownloadType.AppStoreDownload;
                }
                else if (b == EBatchAddLanding.Android)
                {
                    _AppType = EGroupAppDownloadType.AppDownload;
                }
                else if (b == EBatchAddLanding.LINK)
                {
                    _AppType = null;
                }

                if (_AppType == EGroupAppDownloadType.AppDownload)
                {
                    _ItunesUrl = null;
                }

                // The local enums are cast to the query model's enums by their numeric values, so
                // both sets must keep matching values.
                ReturnArray<ToolsAdConvertQueryList> rr = Tools.AdConvertQuery(a, new ToolsAdConvertQuery
                {
                    AccountId = _Accid,
                    LandingType = (global::QuaveNor.ELandingType)landingType,
                    PromotionContent = (global::QuaveNor.EInventoryContent)_PromotionContent,
                    DeliveryRange = (global::QuaveNor.ELaunchRange?)_DeliveryRange,
                    ExternalUrl = _ExternalUrl,
                    AppType = (global::QuaveNor.EGroupAppDownloadType?)_AppType,
                    PackageName = _PackageName,
                    ItunesUrl = _ItunesUrl
                });

                // A nonzero status or missing data leaves the dictionary and the tool box empty.
                if (rr.Status != 0 || rr.Datas == null)
                {
                    return;
                }

                StringBuilder lbls = new StringBuilder();
                EConvToolSource tool = EConvToolSource.点击拨打电话;
                foreach (var item in rr.Datas)
                {
                    // Conversion types with no actions get neither a dictionary entry nor a label.
                    if (item.ExternalActions.Count <= 0) continue;

                    tool = EnumHelper.Parse<EConvToolSource>(item.ConvertType);
                    // A conversion type that appears more than once has its actions merged into
                    // one list.
                    if (_DictConvert.ContainsKey(tool))
                    {
                        _DictConvert[tool].AddRange(item.ExternalActions);
                    }
                    else
                    {
                        _DictConvert[EnumHelper.Parse<EConvToolSource>(item.ConvertType)] = item.ExternalActions.ToList();
                    }

                    // Each label's Key is the number that the selection handler later parses and
                    // casts back to the tool enum, so these keys must equal the enum's numeric
                    // values for the lookup to succeed.
                    switch (tool)
                    {
                        case EConvToolSource.点击表单:
                            lbls.Append("<JwGroupBoxItem Key=\"0\">点击表单</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.直接去商店:
                            lbls.Append("<JwGroupBoxItem Key=\"1\">直接去商店</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.唤起:
                            lbls.Append("<JwGroupBoxItem Key=\"2\">唤起</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.咨询:
                            lbls.Append("<JwGroupBoxItem Key=\"3\">咨询</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.点击拨打电话:
                            lbls.Append("<JwGroupBoxItem Key=\"4\">点击拨打电话</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.有效线索提交:
                            lbls.Append("<JwGroupBoxItem Key=\"5\">有效线索提交</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.微信预约:
                            lbls.Append("<JwGroupBoxItem Key=\"6\">微信预约</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.微信支付:
                            lbls.Append("<JwGroupBoxItem Key=\"7\">微信支付</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.付费咨询:
                            lbls.Append("<JwGroupBoxItem Key=\"8\">付费咨询</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.在线预约:
                            lbls.Append("<JwGroupBoxItem Key=\"9\">在线预约</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.地图导航:
                            lbls.Append("<JwGroupBoxItem Key=\"10\">地图导航</JwGroupBoxItem>");
                            break;
                        case EConvToolSource.深度优化:
                            lbls.Append("<JwGroupBoxItem Key=\"11\">深度优化</JwGroupBoxItem>");
                            break;
                        default: break;
                    }
                }
                // With no labels, the box gets no placeholder and the handler is not attached.
                if (lbls.Length <= 0) return;
                // The placeholder has an empty key, which the selection handler ignores.
                JwGroupBox_ModuleConvert_Type.ItemsText = "<JwGroupBoxItem Key=\"\">-请选择-</JwGroupBoxItem>" + lbls;
                JwGroupBox_ModuleConvert_Type.Selected += JwGroupBox_ModuleConvert_Type_Selected;
                // Runs the handler once for the current selection so the target list matches it
                // from the start.
                JwGroupBox_ModuleConvert_Type_Selected(JwGroupBox_ModuleConvert_Type.GetSelectedItem());
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Client.LogHelper.Error("Prilarix.TouTiao.Client.Controls.Modules.ModuleConvert.xaml.cs.Initialize", ex);
            }
        }

        private void NativeAppDownText_Click(object sender, RoutedEventArgs e)
        {
            FileHelper.ProcessStart("https://adqq.yesky.com/281/100325381.shtml#app");
        }

        private void JwGroupBox_ModuleConvert_Type_Selected(Prilarix.Common.KeyValueItem obj)
        {
            // Non-numeric keys, such as the empty placeholder key, return here without clearing
            // the current target list.
            if (!int.TryParse(obj.Key, out int parse)) return;
            if (_DictConvert.TryGetValue((EConvToolSource)parse, out List<ActiveConvert> conv))
            {
                // A tool with no dictionary entry clears the target list.
                JwComboBox_ConvTarget.ItemsSource = conv.Select(_ =>
                  {
                      // A positive ConvertId becomes the key. Otherwise the ExternalAction name is
                      // parsed as an EConvType and its numeric value is used. For example,
                      // ConvertId 0 with an ExternalAction naming an EConvType member gives that
                      // member's integer as the key.
                      return new JwComboBoxItem { Key = _.ConvertId > 0 ? _.ConvertId.ToString() : ((int)EnumHelper.Parse<EConvType>(_.ExternalAction)).ToString(), Content = _.ExternalName };
                  });
            }
            else
                JwComboBox_ConvTarget.ItemsSource = null;
        }

        /// <summary>
        /// 转化目标数据
        /// </summary>
        public Result<ModelConvert> Result { get; private set; } = new Result<ModelConvert>();
        /// <summary>
        /// 获取转化数据
        /// </summary>
        public Result<ModelConvert> GetValue()
        {
            // The deep-bid sub-module is checked first, so its failures are returned before any
            // target check.
            Result<ModelDeepBid> md = ModuleDeepBidType.GetValue();
            if (md.State != 0)
            {
                return Result.Fail(md.Fails);
            }

            // Only the first selected target is used, even if several are selected.
            List<JwComboBoxItem> items = JwComboBox_ConvTarget.GetSelectedItems();
            if (items != null && items.Count > 0)
            {
                ModelConvert model = new ModelConvert();
                model.ConvertOption = new KeyValueItem { Key = items[0].Key, Value = items[0].Value, Tag = items[0].Tag };
                model.DeepBid = md.Data;
                return Result.Success(model);
            }
            return Result.Fail("请选择转化工具");
        }

        /// <summary>
        /// 设置转化数据,单个编辑
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(ModelConvert aData)
        {
            // Only the target combo box and the deep-bid module are set. The tool group box is
            // left as it is, so the key is looked up among the targets loaded for the currently
            // selected tool.
            if (aData == null) return;
            if (aData.ConvertOption != null) JwComboBox_ConvTarget.SetSelectedByKey(aData.ConvertOption.Key);
            if (aData.DeepBid != null) ModuleDeepBidType.SetValue(aData.DeepBid);
        }

        /// <summary>
        /// Gives the base popup the same result GetValue builds.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
