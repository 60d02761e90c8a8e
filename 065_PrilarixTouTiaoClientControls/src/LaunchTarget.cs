/*
 * Builds a popup that lets the user pick an ad conversion target for one account. On construction
 * it fetches the account's conversion records through Tools.ListAdvConvert, groups them by source
 * type in _ConvertDictary, and writes into the type group box a summary of which source types
 * exist for the given landing type. Picking a type in that group box refills the conversion combo
 * box from the same dictionary, so the dictionary must be filled before any selection handler
 * runs. GetValue and ResultFilter then turn the first selected combo entry into a success result,
 * or into a failure message when nothing is selected.
 */
using ToolsAdConvertCreateInfo = global::QuaveNor.Model.ToolsAdConvertCreateInfo;
using ToolsAdConvert = global::QuaveNor.Model.ToolsAdConvert;
#pragma warning disable
namespace Prilarix.TouTiao.Client.Controls
{

    using Prilarix.Control;
    using QuaveNor.Toutiao;
    using Prilarix.TouTiao.Client.Controls.Interface;
    using Prilarix.TouTiao.Client.Controls.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Prilarix.Common;
    using System.Text;

    /// <summary>
    /// 广告创建，落地设置，转化对象
    /// </summary>
    public partial class LaunchTarget : UserControlPopup, IResultFilter<KeyValueItem>
    {
        string _PreLoad;

        string _PwaPackageUrl;

        /// <summary>
        /// Conversion records keyed by source type, each list in the order the service returned
        /// them; a key exists only once at least one record of that type has passed the status
        /// check in Load.
        /// </summary>
        Dictionary<EConvertSourceType, List<ToolsAdConvertCreateInfo>> _ConvertDictary;

        
        /// <summary>
        /// Shared result object whose Success and Fail members build the value GetValue returns.
        /// </summary>
        public Result<KeyValueItem> Result { get ; private set; } = new Result<KeyValueItem>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LaunchTarget(long accountId,ELandingType apType)
        {
            // Fields, above all the dictionary, are set before InitializeComponent and Load
            // because Load writes into the dictionary and the type selection handler reads it.
            this._PreLoad = string.Empty;
            this._PwaPackageUrl = string.Empty;
            _ConvertDictary = new Dictionary<EConvertSourceType, List<ToolsAdConvertCreateInfo>>();
            InitializeComponent();
            Load(accountId, apType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Load(long accountId, ELandingType landingType)
        {
            // Any exception from the service call or the control setup is logged and swallowed,
            // leaving the popup in whatever state it had reached, such as an empty combo box or an
            // unset summary.
            try
            {
                JwButton_CreateJOption.Click += JwTextButton_CreateJOption_Click;

                // 添加数据
                var aConvRes = Tools.ListAdvConvert(accountId, new ToolsAdConvert() { AccountId = accountId });
                // Records whose Status equals the name AD_CONVERT_STATUS_ACTIVE are skipped; every
                // other record is appended to the list for its ConvertSourceType, and that list is
                // created the first time the type is seen.
                foreach (var m in aConvRes.Datas)
                {
                    if (m.Status == nameof(EConvToolConvStatus.AD_CONVERT_STATUS_ACTIVE))
                    {
                        continue;
                    }

                    if (_ConvertDictary.ContainsKey(m.ConvertSourceType))
                    {
                        _ConvertDictary[m.ConvertSourceType].Add(m);
                    }
                    else
                    {
                        _ConvertDictary[m.ConvertSourceType] = new List<ToolsAdConvertCreateInfo>() { m };
                    }
                }

                // Gathers one label per available source type; each label starts with a full-width
                // comma, so with WEB and PHONE records present the summary reads 广告转化目标:
                // ，网页自定义转化，电话组件.
                var aStrB = new StringBuilder();
                switch (landingType)
                {
                    case ELandingType.Default:

                        if (_ConvertDictary.ContainsKey(EConvertSourceType.WEB))
                        {
                            aStrB.Append("，网页自定义转化");
                        }

                        if (_ConvertDictary.ContainsKey(EConvertSourceType.FORM))
                        {
                            aStrB.Append("，表单工具");
                        }

                        if (_ConvertDictary.ContainsKey(EConvertSourceType.PHONE))
                        {
                            aStrB.Append("，电话组件");
                        }

                        if (_ConvertDictary.ContainsKey(EConvertSourceType.CONSULT))
                        {
                            aStrB.Append("，在线咨询");
                        }

                        // An empty builder means none of the checked source types has records, so
                        // the empty-option panel is shown and the summary reads 无.
                        if (aStrB.Length <= 0)
                        {
                            StackPanel_OptionEmpty.Visibility = System.Windows.Visibility.Visible;
                            JwGroupBox_LaunchTarget_Type.ItemsText = "广告转化目标: 无";
                        }
                        else
                        {
                            StackPanel_OptionEmpty.Visibility = System.Windows.Visibility.Collapsed;
                            JwGroupBox_LaunchTarget_Type.ItemsText = "广告转化目标: " + aStrB;
                        }


                        break;
                    // Application landing checks only the app-related source types; records of
                    // other types still sit in the dictionary and appear if such a type is
                    // selected in the group box.
                    case ELandingType.Application:

                        if (_ConvertDictary.ContainsKey(EConvertSourceType.APP))
                        {
                            aStrB.Append("，应用下载");
                        }

                        if (_ConvertDictary.ContainsKey(EConvertSourceType.DEP_DOWNLOAD_LINK))
                        {
                            aStrB.Append("，移动落地页");
                        }

                        if (_ConvertDictary.ContainsKey(EConvertSourceType.QUICK_APP))
                        {
                            aStrB.Append("，快应用下载");
                        }

                        if (aStrB.Length <= 0)
                        {
                            StackPanel_OptionEmpty.Visibility = System.Windows.Visibility.Visible;
                            JwGroupBox_LaunchTarget_Type.ItemsText = "广告转化目标: 无";
                        }
                        else
                        {
                            StackPanel_OptionEmpty.Visibility = System.Windows.Visibility.Collapsed;
                            JwGroupBox_LaunchTarget_Type.ItemsText = "广告转化目标: " + aStrB;
                        }

                        break;
                    // Other landing types leave the summary text and the empty panel as the
                    // designer set them.
                    default:
                        break;
                }

                // Handlers are attached only after the dictionary is filled, and the type handler
                // is then called by hand so the combo box matches the item the group box already
                // has selected.
                JwGroupBox_LaunchTarget_Option.Selected += OnJwGroupBox_LaunchTarget_Option_Selected;
                JwGroupBox_LaunchTarget_Type.Selected += OnJwGroupBox_LaunchTarget_Type_Selected;

                // 默认选中项
                OnJwGroupBox_LaunchTarget_Type_Selected(this.JwGroupBox_LaunchTarget_Type.GetSelectedItem());

            }
            catch (Exception erro)
            {
                Log.Error("[AdvanceExcute]: ", erro);
            }
        }

        /// <summary>
        /// 创建转化目标的事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwTextButton_CreateJOption_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            FileHelper.ProcessStart("https://ad.oceanengine.com/openapi/doc/index.html?id=222&doc_id=891&system_id=2");
        }

        /// <summary>
        /// 选择转化对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnJwGroupBox_LaunchTarget_Type_Selected(KeyValueItem item)
        {
            // The item Key must hold the numeric value of an EConvertSourceType; a non-numeric key
            // returns early and leaves the combo box unchanged, while any parsed number is cast
            // directly, and one with no dictionary entry clears the combo box.
            int aConvertType = 0;
            if (!int.TryParse(item.Key, out aConvertType))
            {
                return;
            }

            if (_ConvertDictary.TryGetValue((EConvertSourceType)aConvertType, out var aConverts))
            {
                // Each record becomes a combo item keyed by its Id with its Name as content; the
                // LINQ query is deferred, so it runs whenever the combo box enumerates it.
                var aItems = from m in aConverts
                             select new JwComboBoxItem()
                             {
                                 Key = m.Id.ToString(),
                                 Content = m.Name,
                             };
                JwComboBox_ConvTarget.ItemsSource = aItems;
            }
            else
            {
                JwComboBox_ConvTarget.ItemsSource = null;
            }
        }

        /// <summary>
        /// 选择预约方式
        /// </summary>
        private void OnJwGroupBox_LaunchTarget_Option_Selected(KeyValueItem item)
        {
            switch (item.Key)
            {
                case nameof(EAdvanceAppointmentType.SELF_RESPOND):

                    break;
                case nameof(EAdvanceAppointmentType.SYNC_CALENDAR):
                    break;
                case nameof(EAdvanceAppointmentType.EARNEST_REMAIND):
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the first selected entry is used, copied into a new KeyValueItem with its Key,
        /// Value and Tag; a null or empty selection yields the failure message asking the user to
        /// choose a conversion target.
        /// </summary>
        public Result<KeyValueItem> GetValue()
        {
            var aSelects = JwComboBox_ConvTarget.GetSelectedItems();
            if (aSelects != null && aSelects.Count > 0)
            {
                return Result.Success(new KeyValueItem()
                {
                    Key = aSelects[0].Key,
                    Value = aSelects[0].Value,
                    Tag = aSelects[0].Tag,
                });
            }
            else
            {
                return Result.Fail("请选择广告转化目标");
            }
        }

        public void SetValue(KeyValueItem data)
        {
             
        }

        /// <summary>
        /// The filter's outcome is exactly GetValue's result, so it depends only on the combo box
        /// selection.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
