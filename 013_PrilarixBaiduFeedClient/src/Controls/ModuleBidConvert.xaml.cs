/*
 * Lets the user view and edit a bid for CPC, CPM or OCPC bidding. SetValue stores the incoming
 * MBidConvert in fields. The Loaded handler shows the panel for the bid type and prefills the
 * inputs. GetValue, which ResultFilter also returns, reads the inputs back into a new MBidConvert,
 * or into a failed Result with a message. For OCPC, conversion names are loaded from the account's
 * conversion data, and each name's Tag carries JSON lists of its conversion targets and deep
 * conversion targets, which fill the two dependent combo boxes. When a single unit is edited,
 * Loaded parks the saved OCPC choices in nullable fields that the selection handlers apply once
 * and then clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

using QuaveNor.Feed.Baidu;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Inside the namespace so that the table property (GroupOcpcPackage) wins over the table type.
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// ModuleBidConvert.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBidConvert:UserControlPopup, IResultFilter<MBidConvert>
    {
        // 是否是单元出价
        private bool _IsSingel = false;

        // 账户ID
        private long _AccountId = 0;

        // 推广目标
        private string _LinkType = string.Empty;

        // 推广范围
        private int _Subject = -1;

        // 出价类型
        private int _bidType = -1;

        // bid
        private double? _bid = null;

        // OCPC
        private OCPCType _OCPC = null;

        // 营销目标类型
        private int _CampaignType = 1;

        #region 数据字段

        //OCPC 转化名称
        private List<JwComboBoxItem> _transName = new List<JwComboBoxItem>();
        //OCPC 转化目标
        private List<JwComboBoxItem> _transTarget = new List<JwComboBoxItem>();
        //OCPC 深度转化目标
        private List<JwComboBoxItem> _deepTransTarget = new List<JwComboBoxItem>();

        #region ocpc数据字段
        /// <summary>
        /// Pending values from the saved OCPC. They are set in Loaded only for a single unit, and
        /// each is reset to null once a selection handler applies it, so later user changes are not
        /// overridden.
        /// </summary>
        private int? TransTargetKey = null;
        /// <summary>
        /// Starts as false rather than null. Only a true value makes the conversion name handler
        /// switch the deep toggle on, after which it becomes null.
        /// </summary>
        private bool? OptimizeDeepTransBool = false;
        private int? DeepTransTypeKey = null;
        /// <summary>
        /// Applied only together with DeepTransTypeKey, inside the same branch of the deep toggle
        /// handler.
        /// </summary>
        private double? DeepOcpcBidValue = null;

        #endregion

        /// <summary>
        /// Columns read in GetValue to find the conversion source. AppTransId is included so the
        /// rows returned for a name can be filtered by the chosen id.
        /// </summary>
        private static SqlColumn[] convertFields = new SqlColumn[]{ GroupOcpcPackage.AppTransId,
                                                                    GroupOcpcPackage.TransFrom,
                                                                    GroupOcpcPackage.DeepTransTypes};
        #endregion

        #region 构造函数
        public ModuleBidConvert()
        {
            // Created before the XAML loads so that GetValue and ResultFilter have a Result to
            // report through.
            Result = new Result<MBidConvert>();
            InitializeComponent();
            
            // The handlers are attached here, but the Loaded one reads fields that SetValue must
            // have filled by the time the control loads.
            InitEvents();
        }

        private void InitEvents()
        {
            // Rebuilds the conversion target list from the chosen name's Tag and decides whether
            // the deep conversion toggle is offered.
            this.JwComboBox_ConvertName.SelectionChanged+=  ( sender, args) =>
            {
                try
                {
                    _transTarget.Clear();
                    // Each new name starts with deep optimisation off, unless a pending true value
                    // turns it back on below.
                    JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("0");

                    var opt_selectes = this.JwComboBox_ConvertName.GetSelectedItems();
                    if (opt_selectes == null) return;
                    var selectItem = opt_selectes[0];


                    // The Tag is a KeyValueItem whose Key is the JSON list of TransTypes and whose
                    // Value is the JSON list of DeepTransTypes, as built in InitConvertDataSource.
                    if (selectItem == null || selectItem.Tag == null) return;
                    var keyData = selectItem.Tag as KeyValueItem;

                    var optTranTargets = MyJson.Deserialize<List<int>>(keyData.Value);
                    // A missing or empty deep list hides both the toggle and the deep panel; for
                    // example, a Value of "[]" hides them.
                    if (optTranTargets == null || optTranTargets.Count == 0) 
                    {
                        this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                        this.Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                        if(OptimizeDeepTransBool.HasValue && OptimizeDeepTransBool.Value)
                        {
                            this.JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("1");                            
                            OptimizeDeepTransBool = null;
                        }
                    }

                    // If the name lists no conversion targets, the combo is emptied and the
                    // handler returns before TransTargetKey is applied, so that pending value
                    // stays set.
                    var targetTranTargets = MyJson.Deserialize<List<int>>(keyData.Key);
                    if(targetTranTargets == null || targetTranTargets.Count == 0)
                    {
                        this.JwComboBox_ConvertTarget.ClearDataSource();
                        return;
                    }

                    foreach (var optTranType in targetTranTargets)
                    {
                        JwComboBoxItem item = new JwComboBoxItem();
                        item.Tag = new KeyValueItem() { Key = optTranType.ToString(), Value = optTranType.ToString() };
                        // The display text is the TransType description for the code, while Key
                        // and Tag hold the code itself as text.
                        item.Value = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.TransType, optTranType);
                        item.Key = optTranType.ToString();
                        // Only items whose Content is non-null are listed.
                        if(item.Content!=null)
                            _transTarget.Add(item);
                    }

                    JwComboBox_ConvertTarget.SetDataSource(_transTarget);

                    // The saved target is applied once, then cleared so later name changes do not
                    // reselect it.
                    if(TransTargetKey.HasValue)
                    {
                        JwComboBox_ConvertTarget.SetSelectedByKey(TransTargetKey.Value.ToString());
                        TransTargetKey = null;
                    }
                }
                catch(Exception e)
                {
                    MLLog.Log.Error("OCPC转化目标切换",e);
                }
            };

            // Shows or hides the deep conversion panel and rebuilds the deep target list from the
            // selected conversion name.
            this.JwGroupBox_OptimizeDeepTrans.Selected += (selected) =>
            {
                try
                {
                    if(selected.EqualsKey("0"))
                    {
                        Panel_DeepOcpc.Visibility = Visibility.Collapsed; 
                    }
                    else
                    {
                        Panel_DeepOcpc.Visibility = Visibility.Visible;
                        // The deep bid group is shown for campaign type 1 and hidden for type 4;
                        // for other types its visibility is left as it was.
                        if(_CampaignType == 4)
                        {
                            JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
                        }
                        
                        if(_CampaignType == 1)
                        {
                            JwGroupBox_DeepBid.Visibility = Visibility.Visible;
                        }

                        // The deep targets come from the selected name's Tag Value, the same JSON
                        // list that made the toggle visible.
                        var opt_selectes = this.JwComboBox_ConvertName.GetSelectedItems();
                        var selectItem = opt_selectes[0];
                        var keyData = selectItem.Tag as KeyValueItem;

                        _deepTransTarget.Clear();
                        var deepTranTargets = MyJson.Deserialize<List<int>>(keyData.Value);
                        foreach (var deepTranTarget in deepTranTargets)
                        {

                            JwComboBoxItem item = new JwComboBoxItem();
                            item.Value = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.DeepTransType, deepTranTarget);
                            item.Key = deepTranTarget.ToString();
                            // Unlike the target list, this list requires the text of Content to be
                            // non-empty.
                            if(!string.IsNullOrEmpty(item.Content.ToString()))
                                _deepTransTarget.Add(item);
                        }

                        JwComboBox_DeepTarget.SetDataSource(_deepTransTarget);
                        if(DeepTransTypeKey.HasValue)
                        {
                            JwComboBox_DeepTarget.SetSelectedByKey(DeepTransTypeKey.Value.ToString());
                            DeepTransTypeKey = null;

                            // The deep bid is restored only inside this branch, so it is applied
                            // only when a pending deep type was also present.
                            if(DeepOcpcBidValue.HasValue)
                            {
                                JwTextBoxNumberDecimal_DeepBid.Value = (decimal)DeepOcpcBidValue.Value;
                                DeepOcpcBidValue = null;
                            }

                        }
                    }
                }
                catch(Exception e)
                {
                    MLLog.Log.Error("OCPC深度切换开关事件异常",e);
                }   
            };

            // Runs when the control loads. It picks the panel for the bid type, loads conversion
            // names for OCPC, then applies the saved OCPC values.
            this.Loaded += (sender, args) => 
            {
                try
                {

                    // 1 is CPC, 2 is CPM and 3 is OCPC. Only cases 1 and 2 set the panel
                    // visibility here, and other values change nothing.
                    switch (_bidType)
                    {
                        case 1:
                            //cpc
                            Panel_Ocpc.Visibility = Visibility.Collapsed;
                            Panel_Cpc.Visibility = Visibility.Visible;
                            Panel_Cpm.Visibility = Visibility.Collapsed;

                            if (_bid.HasValue)
                            {
                                this.JwTextBoxNumberDecimal_CpcBidOpt.Value = (decimal)_bid.Value;
                            }
                            break;
                        case 2:
                            //cpm
                            Panel_Ocpc.Visibility = Visibility.Collapsed;
                            Panel_Cpc.Visibility = Visibility.Collapsed;
                            Panel_Cpm.Visibility = Visibility.Visible;

                            if (_bid.HasValue)
                            {
                                this.JwTextBoxNumberDecimal_CpmBidOpt.Value = (decimal)_bid.Value;
                            }

                            break;
                        case 3:
                            //ocpc
                            InitConvertDataSource();
                            break;
                        default:
                            break;
                    }

                    // This block runs whatever the bid type, whenever saved OCPC data was passed
                    // in.
                    if (_OCPC != null)
                    {
                        //转化
                        if (_OCPC.PayMode == 1)
                        {
                            if (_CampaignType == 1)
                            {
                                JwGroupBox_TargetBid.Visibility = Visibility.Visible;
                                JwTextBoxNumberDecimal_BidOpt.MinValue = 0.3m;
                                JwTextBlock_BidOpt.Text = "转化出价(元)";

                            }
                            if (_CampaignType == 4)
                                JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            if (_CampaignType == 1)
                            {
                                JwGroupBox_TargetBid.Visibility = Visibility.Visible;
                                JwTextBoxNumberDecimal_BidOpt.MinValue = 0.2m;
                                JwTextBlock_BidOpt.Text = "激活出价(元)";

                            }
                            if (_CampaignType == 4)
                                JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                        }

                        if (_OCPC.OcpcBid.HasValue)
                        {
                            JwTextBoxNumberDecimal_BidOpt.Value = (decimal)_OCPC.OcpcBid.Value;
                        }

                        // The pending fields are set before the name is selected, so that if the
                        // selection raises the handlers, they find the saved target, deep toggle,
                        // deep type and deep bid to apply.
                        if(_IsSingel)
                        {
                            TransTargetKey = _OCPC.TransType;
                            OptimizeDeepTransBool = _OCPC.OptimizeDeepTrans;
                            DeepTransTypeKey = _OCPC.DeepTransType;
                            DeepOcpcBidValue =_OCPC.DeepOcpcBid;
                            JwComboBox_ConvertName.SetSelectedByKey(_OCPC.AppTransId.ToString());
                        }
 
                    }
                }
                catch(Exception e)
                {
                    MLLog.Log.Error("win加载异常",e);
                }
                
            };
        }
        #endregion

        public Result<MBidConvert> Result { get; private set; }

        /// <summary>
        /// Builds a new MBidConvert from the panel of the current bid type. For OCPC, each missing
        /// choice ends in a failed Result naming it. Bid types other than 1 to 3 succeed with an
        /// empty object.
        /// </summary>
        public Result<MBidConvert> GetValue()
        {
            MBidConvert data = new MBidConvert();
            switch (_bidType)
            {
                case 1:
                    //cpc          
                    data.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_CpcBidOpt.Value);
                    break;
                case 2:
                    //cpm          
                    data.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_CpmBidOpt.Value);
                    break;
                case 3:
                    //ocpc
                    data.OCPC = new OCPCType();
                    //转化名称
                    data.OCPC.AppTransId = JwComboBox_ConvertName.GetSelectedKey<long>();

                    // A key of zero or below means no conversion name is chosen.
                    if(data.OCPC.AppTransId <= 0)
                        return this.Result.Fail("请选择转化名称");

                    //转化来源
                    List<string> values = JwComboBox_ConvertName.GetSelectedValues();
                    // The conversion source is looked up by the selected conversion name; the row
                    // whose AppTransId is the selected key is used.
                    WhereBuilder where = new WhereBuilder();
                    where.And(BaiduFeed.GroupOcpcPackage.TransName == values[0]);

                    var col = GroupOcpcPackage.Select(convertFields);
                    col.WhereBuilder = where;
                    // The table index is derived from the account id. For example, if names with
                    // ids 12 and 34 share the displayed text, the query returns both rows, and the
                    // string compare keeps only the row whose AppTransId is the chosen key, say
                    // 12.
                    var reader = col.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, _AccountId))
                        .Read()?.Where(r => r[GroupOcpcPackage.AppTransId].ToString() == data.OCPC.AppTransId.ToString());
                    if (reader == null || !reader.Any())
                        return this.Result.Fail("转化来源获取失败");

                    DataReaderItem item = reader.First();
                    // TransFrom is taken from the first matching row.
                    data.OCPC.TransFrom = (int?)item[GroupOcpcPackage.TransFrom];

                    //转化目标
                    data.OCPC.TransType = JwComboBox_ConvertTarget.GetSelectedKey<int>();
                    if(data.OCPC.TransType <=0)
                    {
                        return this.Result.Fail("请选择转化目标");
                    }

                    // Stage one is skipped only when the saved OCPC had PayMode 1; otherwise the
                    // flag is left unset.
                    if(_OCPC != null && _OCPC.PayMode!=null && _OCPC.PayMode == 1)
                    {
                        data.OCPC.IsSkipStageOne=true;
                    }

                    //转化出价
                    data.OCPC.OcpcBid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_BidOpt.Value);

                    //优化深度转化
                    data.OCPC.OptimizeDeepTrans = JwGroupBox_OptimizeDeepTrans.GetSelectedKey<int>() == 1;

                    // The toggle key 1 means on. Any other key gives false, and then no deep type
                    // or deep bid is written.
                    if (data.OCPC.OptimizeDeepTrans.Value)
                    {
                        //深度转化目标
                        data.OCPC.DeepTransType = this.JwComboBox_DeepTarget.GetSelectedKey<int>();
                        if(data.OCPC.DeepTransType <=0)
                        {
                            return this.Result.Fail("请选择深度转化目标");
                        }

                        //深度转化出价
                        data.OCPC.DeepOcpcBid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_DeepBid.Value);
                    }

                    break;
                default:
                    break;
            }
            return this.Result.Success(data);
        }
        /// <summary>
        /// Returns the same Result as GetValue, including its failure messages.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MBidConvert data)
        {
            // A null argument leaves every field as it was.
            if (data == null)
                return;
            _IsSingel = data.IsSingel;
            _AccountId = data.AccountId;
            _Subject = data.Subject;
            _bidType = data.Bidtype;
            _bid = data.Bid;
            _LinkType = data.LinkType;
            _OCPC = data.OCPC;
            _CampaignType = data.CampaignType;
        }

        /// <summary>
        /// Fills the conversion name combo for the account and subject. Each item's Key is the
        /// AppTransId, its Value is the TransName, and its Tag carries the JSON target lists that
        /// the selection handlers read.
        /// </summary>
        private void InitConvertDataSource()
        {
            try
            {
                _transName.Clear();
                // _Subject is passed to the query as the subject enum by a direct cast.
                var col = Prilarix.Baidu.Feed.Bll.BGroup.GetConvDataSource(_AccountId,(Prilarix.SDKV3.Feed.Baidu.Enum.ESubjectType)_Subject);

                var reader = col.Read();
                foreach (var item in reader)
                {
                    JwComboBoxItem _item = new JwComboBoxItem();
                    _item.Tag = new KeyValueItem() { Key = item[GroupOcpcPackage.TransTypes].ToString(),Value = item[GroupOcpcPackage.DeepTransTypes].ToString() };
                    _item.Value = item[GroupOcpcPackage.TransName].ToString();
                    _item.Key = item[GroupOcpcPackage.AppTransId].ToString();
                    _transName.Add(_item);
                }
                JwComboBox_ConvertName.SetDataSource(_transName);
            }
            catch (Exception _e)
            {
                MLLog.Log.Error("转化名称加载异常",_e);
            }
        }

        /// <summary>
        /// Sets the minimum OCPC bid and shows it in the label; for example, 0.5 gives
        /// "转化出价(&gt;0.5元)". Loaded sets both again for campaign type 1 when OCPC data is present,
        /// replacing an earlier call.
        /// </summary>
        internal void SetBidMinValue(decimal minValue)
        {
            try
            {
                JwTextBoxNumberDecimal_BidOpt.MinValue = minValue;
                JwTextBlock_BidOpt.Text = $"转化出价(>{minValue}元)";
            }
            catch(Exception e)
            {
              MLLog.Log.Error("ocpc出价变更异常",e);
            }            
        }        

    }
}
