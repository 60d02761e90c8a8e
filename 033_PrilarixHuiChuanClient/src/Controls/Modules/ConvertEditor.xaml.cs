/*
 * Edits a plan's conversion settings in a popup and hands back a PlanConvertInfoType: a tracking
 * method, one conversion under that method, a target-conversion combination, and bids and delivery
 * types for up to two goals. The constructor wires the selection handlers, then LoadData fills the
 * per-method buckets in _Dic from the local database, and LoadData_Account fills the account
 * picker. Switching accounts refetches conversions and recommendations on a worker thread,
 * rebuilds _Dic, and pushes it back to the UI through InvokeHelper. Choosing a method shows the
 * matching combobox, choosing a conversion builds the target list, and choosing a target lays out
 * the bid groups. The handlers return early unless the mouse is over their control, so SetValue
 * calls the non-event overloads directly to replay that chain, and GetValue reads the visible
 * controls back into the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix.V4;
using Prilarix.Control;
using Prilarix.Common.Extensions;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// ConvertEditor.xaml 的交互逻辑
    /// </summary>
    public partial class ConvertEditorModel : UserControlPopup, IResultFilter<PlanConvertInfoType>
    {
        #region 字段

        /// <summary>
        /// Account used for the token, the database index and SaveConvert; an account switch does
        /// not change it and only puts the chosen account into the request's AccountId.
        /// </summary>
        private long _accountId;
        /// <summary>
        /// Read together with _CurrentModelVal; while both allow it, items whose ConvertId matches
        /// the current value are marked selected when the buckets are built.
        /// </summary>
        private bool _isFirstLoad = true;
        /// <summary>
        /// When non-null, its ConvertId picks which combobox item starts selected and its
        /// TrackMethod picks which tracking-method key starts selected.
        /// </summary>
        private PlanConvertInfoType _CurrentModelVal;
        /// <summary>
        /// Set only by the three-argument SetValue; in V1_TwoConvertTargetControl mode GetValue
        /// also requires a non-zero tracking method and a chosen target conversion.
        /// </summary>
        private EOptTarget _EOptTarget;
        /// <summary>
        /// One bucket of combobox items per tracking-mode number 0 to 12, filled from each
        /// conversion's track mode; key 0 always holds a single default item keyed "0".
        /// LoadConvertItemsSource copies bucket N into the combobox whose Tag parses to N. A track
        /// mode outside 0 to 12 makes the indexer throw, and the surrounding catch logs it.
        /// </summary>
        private Dictionary<int, List<JwComboBoxItem>> _Dic = new Dictionary<int, List<JwComboBoxItem>>() { { 0, new List<JwComboBoxItem>() { new JwComboBoxItem(new KeyValueItem("0", Constants.DefaultConvertDesc, null), null) } }, { 1, new List<JwComboBoxItem>() }, { 2, new List<JwComboBoxItem>() }, { 3, new List<JwComboBoxItem>() }, { 4, new List<JwComboBoxItem>() }, { 5, new List<JwComboBoxItem>() }, { 6, new List<JwComboBoxItem>() }, { 7, new List<JwComboBoxItem>() }, { 8, new List<JwComboBoxItem>() }, { 9, new List<JwComboBoxItem>() }, { 10, new List<JwComboBoxItem>() }, { 11, new List<JwComboBoxItem>() }, { 12, new List<JwComboBoxItem>() } };
        /// <summary>
        /// Label for each _Dic key, used when building the tracking-method group text as
        /// "key:label|"; it has the same thirteen keys as _Dic.
        /// </summary>
        private Dictionary<int, string> TrackDic = new Dictionary<int, string>() { { 0, Constants.DefaultConvertDesc }, { 1, "店铺监测" }, { 2, "短信监测" }, { 3, "代码监测" }, { 4, "路径监测" }, { 5, "WebAPI" }, { 6, "应用SDK" }, { 7, "购买转化" }, { 8, "微信转化" }, { 9, "加粉转化" }, { 10, "手机号转化" }, { 11, "激活转化" },    { 12, "自助上传" } };
        private Result<PlanConvertInfoType> _result = new Result<PlanConvertInfoType>();

        #endregion

        #region 构造函数

        /// <summary>
        /// 
        /// </summary>
        /// <param name="accountid">关联分销员账号Id</param>
        public ConvertEditorModel(long accountid)
        {
            // Stored before LoadData and LoadData_Account run, because both read it to get the
            // database index and the token.
            _accountId = accountid;

            // The named controls exist only after InitializeComponent, so every subscription below
            // must come after it.
            InitializeComponent();
            JwGroupBox_TrackMethod.Selected += new Action<KeyValueItem>(JwGroupBox_TrackMethod_Selected);
            // All thirteen per-method conversion comboboxes share one handler, whose mouse-over
            // guard checks each of them.
            CodeMonitoring.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            PathMonitoring.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            WebAPI.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            ActivateAPI.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            AppSDK.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            JwComboBox_defult.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            // The target-conversion combobox has its own handler, which lays out the bid groups
            // from the chosen recommendation.
            JwCombox_TargetConvert.Selected += new Action<JwComboBoxItem>(JwCombox_TargetConvert_Selected);
            Download.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            JFWebSite.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            ConsultingTools.Selected +=new Action<JwComboBoxItem>(JwComboBox_Selected);
            UShop.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            TaoBaoShop.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            WeChat.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);
            SelfUpload.Selected += new Action<JwComboBoxItem>(JwComboBox_Selected);

            // LoadData fills _Dic and the tracking-method group from stored rows before the
            // account list is loaded.
            LoadData();
            LoadData_Account();
            // Subscribing after LoadData_Account means the initial SetSelectedByKey on the account
            // picker reaches no handler, so loading does not start a remote refetch.
            JwComboBox_Account.Selected += new Action<JwComboBoxItem>(JwComboBox_Account_Selected);
        }

        /// <summary>
        /// 切换账户的事件
        /// </summary>
        /// <param name="a"></param>
        private void JwComboBox_Account_Selected(JwComboBoxItem a)
        {
			try
			{
                // Returns unless the user is pointing at the picker, so selections made from code
                // do not start a refetch.
                if (!JwComboBox_Account.IsMouseOver) return;
                // Shown before the worker starts and collapsed on the UI thread at the end of both
                // the success path and the inner catch.
                Loading.Visibility = Visibility.Visible;
                // The remote calls run on a separate thread, and every control update inside is
                // marshalled back through InvokeHelper.Invoke.
                ThreadHelper.NewThread(() =>
                {
                  try
                  {
                    // Parses the chosen item's key as the account id and falls back to 0 when it
                    // is not a number.
                    long accountId = MyConvert.ToLong(a.Key, 0);
                    List<AdConvertInfo> Result = new List<AdConvertInfo>();
                    // The chosen account's display name is sent as UserName and, for AuthType 2
                    // tokens, also as Target.
                    var TrackMethod_ItemsText = a.Value;

                    // Conversions are listed once per mode in these six modes and merged into one
                    // list, so the other bucket keys stay empty after a switch.
                    List<ETrackMode> eTrackModes = new List<ETrackMode>();
                    eTrackModes.Add(ETrackMode.路径监测);
                    eTrackModes.Add(ETrackMode.微信转化);
                    eTrackModes.Add(ETrackMode.WebAPI);
                    eTrackModes.Add(ETrackMode.代码监测);
                    eTrackModes.Add(ETrackMode.短信监测);
                    eTrackModes.Add(ETrackMode.店铺监测);

                    // The token always belongs to _accountId, not to the chosen account; only
                    // AccountId in the request below changes.
                    QuaveNor.Ellanix.V4.OAuth.Token.TokenData token = QuaveNor.Ellanix.V4.Auth.GetTokenData(Prilarix.Common.EPlatform.Xiaolu, _accountId);

                    AuthVelsalix param = new AuthVelsalix()
                    {
                        AccountId = accountId,
                        UserName = TrackMethod_ItemsText,
                        Token = token.AccessToken,
                        Password = token.Password,
                        Target = token.AuthType == 2 ? TrackMethod_ItemsText : null,
                        AR = token.AuthType
                    };

                    AdConvert data = new AdConvert();
                    
                    // A mode whose call fails or returns null data is skipped without notice, so
                    // Result can hold conversions from only some of the modes.
                    foreach (var eTrackMode in eTrackModes)
                    {
                        var dataResult = data.List(param, eTrackMode);
                        if (dataResult.Status == EStatus.Success && dataResult.Datas != null)
                        {
                            Result.AddRange(dataResult.Datas);
                        }
                    }
                    // Saves the merged list under _accountId before the UI is rebuilt from it.
                    BPlan.SaveConvert(_accountId, Result);

                    // Recommendations are fetched once for the chosen account and matched to each
                    // conversion below by ConvertChainId.
                    var recommendDelivery = new Material().ListRecommendDelivery(param);
                    QuaveNor.Feed.Lanmenia.Model.RecommendConvertTypeInfo[] RecommendConverts = recommendDelivery.Datas;

                    // The keys are copied with ToArray so the dictionary can be written while
                    // looping; every bucket is emptied and key 0 gets back its default item.
                    foreach (var key in _Dic.Keys.ToArray())
                    {
                        if (key == 0)
                        {
                            _Dic[key] = new List<JwComboBoxItem>() { new JwComboBoxItem(new KeyValueItem("0", Constants.DefaultConvertDesc, null), null) };
                        }
                        else
                        {
                            _Dic[key] = new List<JwComboBoxItem>();
                        }
                    }
                    foreach (var convert in Result)
                    {

                        // The .Value reads throw when Id, ConvertChainId or TrackMode is null, and
                        // the inner catch then ends the whole rebuild. RecommendList turns a
                        // missing recommendation match into an empty array.
                        var obj = new MyPlanConvert
                        {
                            ConvertId = convert.Id.Value,
                            ConvertChainId = convert.ConvertChainId.Value,
                            ConvertChainName = convert.ConvertChainName,
                            ConvertTypes = PassedAndOptimalConvertTypes(convert.PassedConvertTypes),
                            ConvertName = convert.Name,
                            TrackMethod = (int)convert.TrackMode.Value,
                            RecommendList = RecommendList(RecommendConverts.Find(recommend => recommend.ConvertChainId == convert.ConvertChainId))
                        };

                        // A conversion with no usable convert types gets no combobox entry at all.
                        if (obj.ConvertTypes.Count() == 0) continue;

                        // Tail text shown beside the item is each convert type name followed by
                        // "、".
                        string tailstring = string.Empty;
                        foreach (var item in obj.ConvertTypes)
                        {
                            tailstring += item.ConvertName + "、";
                        }
                        tailstring = tailstring.TrimEnd('.');

                        // The key is ConvertId, the text is ConvertName, and the tag carries the
                        // MyPlanConvert that JwComboBox_Selected and GetValue read back.
                        var temp = new JwComboBoxItem(new KeyValueItem(obj.ConvertId, obj.ConvertName), obj);
                        temp.TailContent = tailstring;
                        if (_CurrentModelVal != null && _isFirstLoad)
                        {
                            if (_CurrentModelVal.ConvertId == obj.ConvertId)
                            {
                                temp.IsSelected = true;
                            }
                        }
                        // Bucketed by the numeric track mode; for example a conversion with track
                        // mode 3 lands in _Dic[3] and later appears in the combobox whose Tag is
                        // "3".
                        _Dic[obj.TrackMethod].Add(temp);
                    }

                    // Rebuilds the group text as "key:label|" for each non-empty bucket in the
                    // dictionary's enumeration order; for example if buckets 0 and 3 hold items
                    // the text is "0:" plus the default label, then "|3:代码监测|". Bucket 0 always
                    // holds its default item, so it is always listed.
                    TrackMethod_ItemsText = "";
                    foreach (var key in _Dic.Keys)
                    {
                        if (_Dic[key] != null && _Dic[key].Count != 0)
                        {
                            TrackMethod_ItemsText += key + ":" + TrackDic[key] + "|";
                        }
                    }
                    TrackMethod_ItemsText = TrackMethod_ItemsText.TrimEnd(',');
                    // The tracking-method group is rebuilt on the UI thread, and the current
                    // model's method is reselected only under the same first-load condition as the
                    // items.
                    InvokeHelper.Invoke(() =>
                    {
                        JwGroupBox_TrackMethod.ItemsText = TrackMethod_ItemsText;
                        if (_CurrentModelVal != null && _isFirstLoad)
                        {
                            JwGroupBox_TrackMethod.SetSelectedByKey<int?>(_CurrentModelVal.TrackMethod);
                        }
               
                    });

                    // Pushes the rebuilt buckets into the per-method comboboxes; this has to
                    // follow the _Dic rebuild above.
                    InvokeHelper.Invoke(() => LoadConvertItemsSource());

                    InvokeHelper.Invoke(() =>
                    {
                        Loading.Visibility = Visibility.Collapsed;
                    });
                  }
                  catch (Exception ex)
                  {
                    // The outer try cannot catch errors on the worker thread, so this catch logs
                    // them and hides the loading overlay that would otherwise stay visible.
                    logger.Error("切换账户的事件", ex);
                    InvokeHelper.Invoke(() => Loading.Visibility = Visibility.Collapsed);
                  }
                });
            }
			catch (Exception ex)
			{
                // Covers only the synchronous part: the mouse check, the overlay and starting the
                // thread.
                logger.Error("切换账户的事件", ex);
			}    
        }

        #endregion

        #region UserControlPopup

        public Result<PlanConvertInfoType> Result
        {
            get { return _result; }
        }

        /// <summary>
        /// 弹出窗口的回调方法，该方法返回对应参数,且弹出窗口必须有相应的结果返回消息
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup base calls this to collect its result, and all the work is done in
            // GetValue.
            return GetValue();
        }

        /// <summary>
        /// 把选择的值赋给Result[T]
        /// </summary>
        public Result<PlanConvertInfoType> GetValue()
        {
            // Checks visible bids, then the mode rules, then reads the conversion from the visible
            // combobox and builds the chain list; the first failed check returns a Fail result
            // with its message.
            try
            {
                if (JwGroupBox_CpcBid.Visibility == Visibility.Visible && MyConvert.ToDouble(CpcBid.Value, 0) <= 0)
                {
                    return Result.Fail(JwGroupBox_CpcBid.TitleText + "需大于0，否则不启用");
                }
                if (JwGroupBox_ConvertBidFirst.Visibility == Visibility.Visible && MyConvert.ToDouble(ConvertBidFirst.Value, 0) <= 0)
                {
                    return Result.Fail(JwGroupBox_ConvertBidFirst.TitleText + "需大于0，否则不启用");
                }
                if (JwGroupBox_ConvertBidSecond.Visibility == Visibility.Visible && MyConvert.ToDouble(ConvertBidSecond.Value, 0) <= 0)
                {
                    return Result.Fail(JwGroupBox_ConvertBidSecond.TitleText + "需大于0，否则不启用");
                }
                int trackMethod = JwGroupBox_TrackMethod.GetSelectedKey<int>();

                // Key 0 is the default bucket, which is not accepted as a tracking method in the
                // two-target mode.
                if (_EOptTarget == EOptTarget.V1_TwoConvertTargetControl && trackMethod == 0)
                {
                    return Result.Fail("跟踪方式必须选择跟踪方式!");
                }
                var resultValue = new PlanConvertInfoType();
                // If no combobox is visible, this empty object stays in place and its default
                // values are copied into the result; if the visible combobox has no selected tag,
                // myplan becomes null and the conversion fields stay unset.
                MyPlanConvert myplan = new MyPlanConvert();
                // foreach casts each child to JwComboBox, so every child of this panel must be one
                // or the loop throws and a Fail result is returned.
                foreach (JwComboBox item in Convert_White_StackPanel.Children)
                {
                    if (item.Visibility == Visibility.Visible)
                    {
                        myplan = item.GetSelectedTag<MyPlanConvert>();
                        break;
                    }
                }
                if (myplan != null)
                {
                    resultValue.ConvertId = myplan.ConvertId;
                    resultValue.ConvertChainId = myplan.ConvertChainId;

                    resultValue.TrackMethod = JwGroupBox_TrackMethod.GetSelectedKey<int>();
                    resultValue.ConvertName = myplan.ConvertName;
                }
                //投放方式检查
                var resultConvert = JwCombox_TargetConvert.GetSelectedKey();
                // An empty target key means no target conversion was chosen, which only the
                // two-target mode rejects.
                if (_EOptTarget == EOptTarget.V1_TwoConvertTargetControl && string.IsNullOrEmpty(resultConvert))
                {
                    return Result.Fail("请选择转化转换对象");
                }

                var list = new List<PlanConvertChainType>();
                // The group Tags hold the ConvertItemType set by LoadBind or LoadConvertBind, and
                // the second one is read only while its group is shown.
                ConvertItemType ItemFirst = JwGroupBox_ConvertBidFirst.Tag as ConvertItemType;
                ConvertItemType ItemSecond = null;
                if (JwGroupBox_ConvertBidSecond.Visibility == Visibility.Visible)
                {
                    ItemSecond = JwGroupBox_ConvertBidSecond.Tag as ConvertItemType;
                }
                // Two goals with the same ConvertType are merged into one chain entry. For
                // example, tags (5, "A") and (5, "远期ROI") give one entry with TargetCpa taken from
                // the first bid and RoiTarget and RoiDeliveryType taken from the second.
                if (ItemFirst != null && ItemSecond != null && ItemFirst.ConvertType == ItemSecond.ConvertType)
                {
                    PlanConvertChainType chainType = new PlanConvertChainType();
                    chainType.TargetCpa = MyConvert.ToString(ConvertBidFirst.Value);
                    chainType.ConvertType = ItemFirst.ConvertType;
                    chainType.DeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                    // A name containing "率" marks a rate goal, so the bid is sent as CvrRatio and
                    // TargetCpa is forced to "0".
                    if (ItemFirst.ConvertTypeName.Contains("率"))
                    {
                        chainType.CvrRatio = MyConvert.ToString(ConvertBidFirst.Value);
                        chainType.TargetCpa = "0";
                        chainType.DeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>(); 
                    }
                    if (ItemFirst.ConvertTypeName.Contains("远期ROI"))
                    {
                        chainType.RoiTarget = MyConvert.ToString(ConvertBidFirst.Value);
                        chainType.RoiDeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                    }
                    // The second goal's rate or ROI settings are applied after the first's, so
                    // where both set the same field, the second's value is kept.
                    if (ItemSecond.ConvertTypeName.Contains("率"))
                    {
                        chainType.CvrRatio = MyConvert.ToString(ConvertBidSecond.Value);
                        chainType.TargetCpa = "0";
                        chainType.DeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                    }
                    if (ItemSecond.ConvertTypeName.Contains("远期ROI"))
                    {
                        chainType.RoiTarget = MyConvert.ToString(ConvertBidSecond.Value);
                        chainType.RoiDeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                    }
                    list.Add(chainType);
                }
                else
                {
                    // Different convert types give up to two separate entries, each added only
                    // when its group is visible and its Tag is a ConvertItemType.
                    if (ItemFirst != null && JwGroupBox_ConvertBidFirst.Visibility == Visibility.Visible)
                    {
                        PlanConvertChainType chainType = new PlanConvertChainType();
                        chainType.ConvertType = ItemFirst.ConvertType;
                        chainType.TargetCpa = MyConvert.ToString(ConvertBidFirst.Value);
                        chainType.DeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                        if (ItemFirst.ConvertTypeName.Contains("率"))
                        {
                            chainType.CvrRatio = MyConvert.ToString(ConvertBidFirst.Value);
                            chainType.TargetCpa = "0";
                        }
                        if (ItemFirst.ConvertTypeName.Contains("远期ROI"))
                        {
                            chainType.RoiTarget = MyConvert.ToString(ConvertBidFirst.Value);
                            chainType.RoiDeliveryType = JwGroupBox_ConvertDeliveryFirst.GetSelectedKey<int>();
                        }
                        list.Add(chainType);
                    }
                    if (ItemSecond != null && JwGroupBox_ConvertBidSecond.Visibility == Visibility.Visible)
                    {
                        PlanConvertChainType chainType = new PlanConvertChainType();
                        chainType.ConvertType = ItemSecond.ConvertType;
                        chainType.TargetCpa = MyConvert.ToString(ConvertBidSecond.Value);
                        chainType.DeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                        if (ItemSecond.ConvertTypeName.Contains("率"))
                        {
                            chainType.CvrRatio = MyConvert.ToString(ConvertBidSecond.Value);
                            chainType.TargetCpa = "0";
                            chainType.DeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                        }
                        if (ItemSecond.ConvertTypeName.Contains("远期ROI"))
                        {
                            chainType.RoiTarget = MyConvert.ToString(ConvertBidSecond.Value);
                            chainType.RoiDeliveryType = JwGroupBox_ConvertDeliverySecond.GetSelectedKey<int>();
                        }
                        list.Add(chainType);
                    }

                }
                // The CPC bid is only shown, and so only sent, outside the two-target mode.
                if (JwGroupBox_CpcBid.Visibility == Visibility.Visible)
                {
                    resultValue.CpcBid = MyConvert.ToString(CpcBid.Value);
                }
                resultValue.ConvertChainTypes = list.ToArray();
                // The state flags are sent only when the group is visible, and an indeterminate
                // checkbox counts as false.
                if (JwGroupBox_StateOri.Visibility == Visibility.Visible)
                {
                    resultValue.StatePrice = JwCheckBox_StateOriPrice.IsChecked ?? false;
                    resultValue.StateDelivery = JwCheckBox_StateOriDelivery.IsChecked ?? false;
                }
                return Result.Success(resultValue);
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a Fail result that carries its message.
                logger.Error("转化目标选择监听事件", ex);
                return Result.Fail(ex.Message);
            }
        }

        #endregion

        #region 设置数据

        /// <summary>
        /// 设置数据(编辑全部的常规添加使用这个)
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(PlanConvertInfoType data)
        {
            try
            {
                // A null value or one without a ConvertChainId leaves the controls unchanged.
                if (data == null || data.ConvertChainId == null) return;
                // Replays the user's selection chain by calling the non-event overloads directly,
                // because the event handlers return early when the mouse is elsewhere.
                JwGroupBox_TrackMethod.SetSelectedByKey<int?>(data.TrackMethod);
                JwGroupBox_TrackMethod_Selected(data.TrackMethod?.ToString());
                foreach (JwComboBox item in Convert_White_StackPanel.Children)
                {
                    // Matches on the tracking method as a string; for example TrackMethod 3 finds
                    // the combobox whose Tag is "3". A combobox with a null Tag throws here, and
                    // the catch logs it.
                    if (item.Tag.ToString().Equals(data.TrackMethod?.ToString()))
                    {
                        item.SetSelectedByKey(data.ConvertId?.ToString());
                        // Building the target list from the chosen conversion has to come before
                        // LoadConvertValue, which selects one of those items by key.
                        JwComboBox_Selected(item.GetSelectedTag<MyPlanConvert>());
                        break;
                    }
                }
                // The target key is selected first, then LoadConvertBind lays out the bid groups
                // and their values from the same chain list.
                LoadConvertValue(data.ConvertChainTypes);
                LoadConvertBind(data.ConvertChainTypes);
            }
			catch (Exception ex)
			{
                logger.Error("设置数据", ex);
			}
        }

        /// <summary>
        /// 设置数据(企划编辑修改需要置灰使用这个)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="eOptTarget"></param>
        public void SetValue(PlanConvertInfoType data, EOptTarget eOptTarget, bool needShow = false)
        {
            // The mode decides whether the pickers can be edited; outside the two-target mode only
            // the CPC bid is shown and loaded, and the method returns without restoring any
            // selections.
            try
            {
                this._EOptTarget = eOptTarget;
                if (this._EOptTarget == EOptTarget.V1_TwoConvertTargetControl)
                {
                    JwGroupBox_TrackMethod.IsEnabled = true;
                    Convert_White.IsEnabled = true;
                    JwGroupBox_TargetConvert.IsEnabled = true;
                    StackPanel_ConvertDelivery.IsEnabled = true;
                    JwGroupBox_CpcBid.Visibility = Visibility.Collapsed;
                    // The state checkboxes appear only when the caller asks for them in the
                    // two-target mode.
                    JwGroupBox_StateOri.Visibility = needShow ? Visibility.Visible : Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_TrackMethod.IsEnabled = false;
                    Convert_White.IsEnabled = false;
                    JwGroupBox_TargetConvert.IsEnabled = false;
                    StackPanel_ConvertDelivery.IsEnabled = false;
                    JwGroupBox_CpcBid.Visibility = Visibility.Visible;
                    JwGroupBox_StateOri.Visibility = Visibility.Collapsed;
                    if (data != null)
                    {
                        // ToDecimal(0) makes a missing or unparsable CPC bid show as 0.
                        CpcBid.Value = data.CpcBid.ToDecimal(0);
                    }
                    return;
                }
                // Unlike the other overload, this one does not stop on a null ConvertChainId
                // before restoring the selections.
                if (data == null) return;
                JwGroupBox_TrackMethod.SetSelectedByKey<int?>(data.TrackMethod);
                JwGroupBox_TrackMethod_Selected(data.TrackMethod?.ToString());
                foreach (JwComboBox item in Convert_White_StackPanel.Children)
                {
                    if (item.Tag.ToString().Equals(data.TrackMethod?.ToString()))
                    {
                        item.SetSelectedByKey(data.ConvertId?.ToString());
                        JwComboBox_Selected(item.GetSelectedTag<MyPlanConvert>());
                        break;
                    }
                }
                LoadConvertValue(data.ConvertChainTypes);
                LoadConvertBind(data.ConvertChainTypes);
            }
            catch (Exception ex)
            {
                logger.Error("设置数据", ex);
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 加载转化绑定项(包含子项)
        /// </summary>
        private void LoadConvertBind(PlanConvertChainType[] ConvertChainTypes)
        {

            // Turns stored chain entries back into the two bid groups, with Tags that let GetValue
            // rebuild the same entries.
            if (ConvertChainTypes == null) return;
            // A single entry with a non-zero ROI target is split across both groups: the
            // conversion's CPA bid goes first and the ROI target second. Both Tags share one
            // ConvertType, so GetValue merges them back into one entry.
            if (ConvertChainTypes.Length == 1 && ConvertChainTypes[0].RoiDeliveryType != null && ConvertChainTypes[0].RoiTarget != null && !ConvertChainTypes[0].RoiTarget.Equals("0"))
            {
                JwGroupBox_ConvertBidFirst.Visibility = Visibility.Visible;
                JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Visible;
                JwGroupBox_ConvertBidSecond.Visibility = Visibility.Visible;
                JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Visible;
                // The display name comes from the entry's ConvertType cast to EConvertName through
                // GetAttachBinderData.
                string attachBinderData1 = ((EConvertName)ConvertChainTypes[0].ConvertType).GetAttachBinderData();

                JwGroupBox_ConvertBidFirst.TitleText = attachBinderData1 + "目标";
                JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey<int?>(ConvertChainTypes[0].DeliveryType);
                ConvertBidFirst.Value = ConvertChainTypes[0].TargetCpa.ToDecimal();
                JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType() { ConvertType = ConvertChainTypes[0].ConvertType.ToInt(), ConvertTypeName = attachBinderData1 };

                JwGroupBox_ConvertBidSecond.TitleText = "远期ROI目标";
                JwGroupBox_ConvertDeliverySecond.SetSelectedByKey<int?>(ConvertChainTypes[0].RoiDeliveryType);
                ConvertBidSecond.Value = ConvertChainTypes[0].RoiTarget.ToDecimal();
                JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType() { ConvertType = ConvertChainTypes[0].ConvertType.ToInt(), ConvertTypeName = "远期ROI" };
            }
            else
            {


                // Otherwise entry 0 fills the first group and entry 1 the second; any further
                // entries are not shown.
                for (int i = 0; i < ConvertChainTypes.Length; i++)
                {
                    var attachBinderData2 = ((EConvertName)ConvertChainTypes[i].ConvertType).GetAttachBinderData();
                    if (i == 0)
                    {
                        JwGroupBox_ConvertBidFirst.TitleText = attachBinderData2 + "目标";
                        JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType() { ConvertType = ConvertChainTypes[i].ConvertType.ToInt(), ConvertTypeName = attachBinderData2 };
                        // A non-zero ROI delivery and target show the ROI value, and the Tag name
                        // "远期ROI" makes GetValue write it back as RoiTarget; the title keeps the
                        // conversion name.
                        if (ConvertChainTypes[i].RoiDeliveryType != null && ConvertChainTypes[i].RoiDeliveryType != 0 && ConvertChainTypes[i].RoiTarget != null && !ConvertChainTypes[i].RoiTarget.Equals("0"))
                        {
                            JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey<int?>(ConvertChainTypes[i].RoiDeliveryType);
                            ConvertBidFirst.Value = ConvertChainTypes[i].RoiTarget.ToDecimal();
                            JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType() { ConvertType = ConvertChainTypes[i].ConvertType.ToInt(), ConvertTypeName = "远期ROI" };
                        }
                        else
                        {
                            // A non-zero CvrRatio shows the rate. The "率" suffix on the Tag name
                            // makes GetValue send the bid as CvrRatio, and the delivery picker is
                            // locked.
                            if (ConvertChainTypes[i].CvrRatio != null && !ConvertChainTypes[i].CvrRatio.Equals("0"))
                            {
                                JwGroupBox_ConvertBidFirst.TitleText = attachBinderData2 + "目标(转化率)";
                                JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey<int?>(ConvertChainTypes[i].DeliveryType);
                                ConvertBidFirst.Value = ConvertChainTypes[i].CvrRatio.ToDecimal();
                                JwGroupBox_ConvertBidFirst.Tag = new ConvertItemType() { ConvertType = ConvertChainTypes[i].ConvertType.ToInt(), ConvertTypeName = attachBinderData2 + "率" };
                                JwGroupBox_ConvertDeliveryFirst.IsEnabled = false;
                            }
                            else
                            {
                                // Plain case: the delivery type and the CPA bid are shown as
                                // stored.
                                JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey<int?>(ConvertChainTypes[i].DeliveryType);
                                ConvertBidFirst.Value = ConvertChainTypes[i].TargetCpa.ToDecimal();
                            }
                        }
                        JwGroupBox_ConvertBidFirst.Visibility = Visibility.Visible;
                        JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Visible;
                    }
                    // Same rules as the first group, except that an ROI entry also retitles the
                    // group as an ROI target.
                    if (i == 1)
                    {
                        JwGroupBox_ConvertBidSecond.TitleText = attachBinderData2 + "目标";
                        JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType() { ConvertType = ConvertChainTypes[i].ConvertType.ToInt(), ConvertTypeName = attachBinderData2 };
                        if (ConvertChainTypes[i].RoiDeliveryType != null && ConvertChainTypes[i].RoiDeliveryType != 0 && ConvertChainTypes[i].RoiTarget != null && !ConvertChainTypes[i].RoiTarget.Equals("0"))
                        {
                            JwGroupBox_ConvertBidSecond.TitleText = "远期ROI目标";
                            JwGroupBox_ConvertDeliverySecond.SetSelectedByKey<int?>(ConvertChainTypes[i].RoiDeliveryType);
                            ConvertBidSecond.Value = ConvertChainTypes[i].RoiTarget.ToDecimal();
                            JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType() { ConvertType = ConvertChainTypes[i].ConvertType.ToInt(), ConvertTypeName = "远期ROI" };
                        }
                        else
                        {
                            if (ConvertChainTypes[i].CvrRatio != null && !ConvertChainTypes[i].CvrRatio.Equals("0"))
                            {
                                JwGroupBox_ConvertBidSecond.TitleText = attachBinderData2 + "目标(转化率)";
                                JwGroupBox_ConvertDeliverySecond.SetSelectedByKey<int?>(ConvertChainTypes[i].DeliveryType);
                                ConvertBidSecond.Value = ConvertChainTypes[i].CvrRatio.ToDecimal();
                                JwGroupBox_ConvertBidSecond.Tag = new ConvertItemType() { ConvertType = ConvertChainTypes[i].ConvertType.ToInt(), ConvertTypeName = attachBinderData2 + "率" };
                                JwGroupBox_ConvertDeliverySecond.IsEnabled = false;
                            }
                            else
                            {
                                JwGroupBox_ConvertDeliverySecond.SetSelectedByKey<int?>(ConvertChainTypes[i].DeliveryType);
                                ConvertBidSecond.Value = ConvertChainTypes[i].TargetCpa.ToDecimal();
                            }
                        }
                        JwGroupBox_ConvertBidSecond.Visibility = Visibility.Visible;
                        JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// 加载转化目标
        /// </summary>
        /// <param name="ConvertChainTypes"></param>
        private void LoadConvertValue(PlanConvertChainType[] ConvertChainTypes)
        {
            // Rebuilds the key format that JwComboBox_Selected gives target items, so
            // SetSelectedByKey can find the matching recommendation.
            string targetconvert = "";
            if (ConvertChainTypes == null) return;
            // A single ROI entry maps to "type:name+type:远期ROI"; for example type 5 with name A
            // gives "5:A+5:远期ROI".
            if (ConvertChainTypes.Length == 1 && ConvertChainTypes[0].RoiDeliveryType != null && ConvertChainTypes[0].RoiTarget != null && !ConvertChainTypes[0].RoiTarget.Equals("0"))
            {
                string attachBinderData1 = ((EConvertName)ConvertChainTypes[0].ConvertType).GetAttachBinderData();
                targetconvert += string.Format("{0}:{1}+{0}:远期ROI", ConvertChainTypes[0].ConvertType, attachBinderData1);
                JwCombox_TargetConvert.SetSelectedByKey(targetconvert);
            }
            else
            {
                // Each entry adds "type:name+", or "type:name率+" when it has a non-zero CvrRatio;
                // for example (3, rate A) and (7, B) give "3:A率+7:B" after the trailing '+' is
                // trimmed.
                for (int i = 0; i < ConvertChainTypes.Length; i++)
                {
                    string ConvertName = ((EConvertName)ConvertChainTypes[i].ConvertType).GetAttachBinderData();
                    if (ConvertChainTypes[i].CvrRatio != null && !ConvertChainTypes[i].CvrRatio.Equals("0"))
                    {
                        targetconvert += ConvertChainTypes[i].ConvertType.ToString() + ":" + ConvertName + "率+";
                    }
                    else
                    {
                        targetconvert += ConvertChainTypes[i].ConvertType.ToString() + ":" + ConvertName + "+";
                    }
                }
                JwCombox_TargetConvert.SetSelectedByKey(targetconvert.TrimEnd('+'));
            }
        }

        private void JwCombox_TargetConvert_Selected(JwComboBoxItem a)
        {
			try
			{
                // Only user selections are handled; SetValue lays out the groups itself through
                // LoadConvertBind.
                if (!JwCombox_TargetConvert.IsMouseOver) return;
                var recommend = a.Tag as PlanRecommendType;
                if (recommend != null)
                {
                    LoadBind(recommend);
                }
            }
			catch (Exception ex)
			{
                logger.Error("转化目标选择监听事件", ex);
			}
        }

        /// <summary>
        /// 加载转化目标绑定
        /// </summary>
        /// <param name="recommend"></param>
        private void LoadBind(PlanRecommendType recommend)
        {
            // Every group is hidden and both delivery pickers are unlocked first, so a target with
            // one item leaves the second group hidden.
            JwGroupBox_ConvertBidFirst.Visibility = Visibility.Collapsed;
            JwGroupBox_ConvertBidSecond.Visibility = Visibility.Collapsed;
            JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Collapsed;
            JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Collapsed;

            JwGroupBox_ConvertDeliveryFirst.IsEnabled = true;
            JwGroupBox_ConvertDeliverySecond.IsEnabled = true;
            // Item 0 fills the first group and item 1 the second; the Tag keeps the item so
            // GetValue can read its ConvertType and name.
            for (int i = 0; i < recommend.Items.Length; i++)
            {
                if (i == 0)
                {
                    JwGroupBox_ConvertBidFirst.TitleText = recommend.Items[i].ConvertTypeName + "目标";
                    JwGroupBox_ConvertDeliveryFirst.SetSelectedByKey<int>(recommend.Items[i].DeliveryType);
                    JwGroupBox_ConvertBidFirst.Tag = recommend.Items[i];
                    // Rate goals lock the delivery picker at the recommended delivery type.
                    if(recommend.Items[i].ConvertTypeName.Contains("率"))
                    {
                        JwGroupBox_ConvertDeliveryFirst.IsEnabled = false;
                    }
                    JwGroupBox_ConvertBidFirst.Visibility = Visibility.Visible;
                    JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Visible;
                }
                if (i == 1)
                {
                    JwGroupBox_ConvertBidSecond.TitleText = recommend.Items[i].ConvertTypeName + "目标";
                    JwGroupBox_ConvertDeliverySecond.SetSelectedByKey<int>(recommend.Items[i].DeliveryType);
                    JwGroupBox_ConvertBidSecond.Tag = recommend.Items[i];
                    if (recommend.Items[i].ConvertTypeName.Contains("率"))
                    {
                        JwGroupBox_ConvertDeliverySecond.IsEnabled = false;
                    }
                    JwGroupBox_ConvertBidSecond.Visibility = Visibility.Visible;
                    JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Visible;
                }
            }
        }

        private void JwComboBox_Selected(JwComboBoxItem a)
        {
			try
			{
                // Proceeds only when the mouse is over one of the thirteen conversion comboboxes,
                // so selections made from code do not rebuild the target list.
                if (!CodeMonitoring.IsMouseOver && !PathMonitoring.IsMouseOver && !WebAPI.IsMouseOver && !ActivateAPI.IsMouseOver && !AppSDK.IsMouseOver && !JwComboBox_defult.IsMouseOver && !Download.IsMouseOver && !JFWebSite.IsMouseOver && !ConsultingTools.IsMouseOver && !UShop.IsMouseOver && !TaoBaoShop.IsMouseOver && !WeChat.IsMouseOver && !SelfUpload.IsMouseOver) return;
                var model = a.Tag as MyPlanConvert;
                if (model != null)
                {
                    JwComboBox_Selected(model);
                }
			}
			catch (Exception ex)
			{
                logger.Error("转化选择监听事件", ex);
			}
        }

        /// <summary>
        /// Rebuilds the target-conversion list from the conversion's recommendations, keeping only
        /// those whose every item it can serve.
        /// </summary>
        private void JwComboBox_Selected(MyPlanConvert model)
        {
            if (model == null) return;

            List<JwComboBoxItem> converts = new List<JwComboBoxItem>();
            // Names of the convert types this conversion allows, used to filter the
            // recommendations.
            List<string> _CanUseConver = new List<string>();
            foreach (var convertType in model.ConvertTypes)
            {
                _CanUseConver.Add(convertType.ConvertName);
            }
            foreach (PlanRecommendType recommend in model.RecommendList)
            {
                // A recommendation is kept only if all its items pass: "远期ROI" items always pass,
                // and a rate item passes when its name with "率" removed is allowed; for example
                // "A率" needs "A" in the list.
                if (recommend.Items.Length == recommend.Items.FindAll(itemtype => {
                if (itemtype.ConvertTypeName.Contains("远期ROI"))
                {
                    return true;
                }
                return _CanUseConver.Contains(itemtype.ConvertTypeName.Contains("率") ? itemtype.ConvertTypeName.Replace('率', ' ').Trim() : itemtype.ConvertTypeName);
                }).Count())
                {
                    // Builds the item key as "type:name+type:name" and the text as "name+name";
                    // for example items (3, "A率") and (3, "远期ROI") give the key "3:A率+3:远期ROI" and
                    // the text "A率+远期ROI".
                    string temp = "";
                    string temptailstring = "";
                    foreach (var item in recommend.Items)
                    {
                        temp += item.ConvertType.ToString() + ":" + item.ConvertTypeName + "+";
                        temptailstring += item.ConvertTypeName + "+";
                    }
                    temp = temp.TrimEnd('+');
                    temptailstring = temptailstring.TrimEnd('+');

                    converts.Add(new JwComboBoxItem(new KeyValueItem(temp, temptailstring), Tag = recommend));
                }
            }
            // Replaces the target list; it is empty when no recommendation qualifies.
            JwCombox_TargetConvert.ItemsSource = converts;
        }

        /// <summary>
        /// 跟踪方式选择监听事件
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_TrackMethod_Selected(KeyValueItem obj)
        {
			try
			{
                // Only user clicks are handled; SetValue calls the string overload directly.
                if (!JwGroupBox_TrackMethod.IsMouseOver) return;
                JwGroupBox_TrackMethod_Selected(obj.Key);
			}
			catch (Exception ex)
			{
                logger.Error("跟踪方式选择监听事件", ex);
			}
        }

        /// <summary>
        /// Shows only the combobox whose Tag equals the chosen key and hides the rest. Equals
        /// compares the string to the Tag object, so a Tag must be the same string, such as "3", to
        /// match.
        /// </summary>
        private void JwGroupBox_TrackMethod_Selected(string obj)
        {
            if (obj != null)
            {
                foreach (JwComboBox item in Convert_White_StackPanel.Children)
                {
                    item.Visibility = obj.Equals(item?.Tag) ? Visibility.Visible : Visibility.Collapsed;
                }

                // Clears the target conversion, because the target list belongs to the conversion
                // picked under the previous method.
                JwCombox_TargetConvert.SetSelectedNone();


                // Choosing the default method hides all bid and delivery groups, because no goal
                // applies to it.
                if (obj.Equals(JwComboBox_defult?.Tag))
                {
                    JwGroupBox_ConvertBidFirst.Visibility = Visibility.Collapsed;
                    JwGroupBox_ConvertBidSecond.Visibility = Visibility.Collapsed;
                    JwGroupBox_ConvertDeliveryFirst.Visibility = Visibility.Collapsed;
                    JwGroupBox_ConvertDeliverySecond.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 加载转化配置
        /// </summary>
        private void LoadData()
        {
			// Builds the buckets from stored rows for _accountId, joining each conversion with its
			// recommendation row on ConvertChainId, so a conversion with no recommendation row is
			// not listed.
			try
			{
                Prilarix.Data.V3.DBIndex dbIndex = Helper.DBKeyHelper.GetDBIndex(_accountId);
                var cmd = Data.V3.HuiChuan.MaterialAdConvert.Select(Data.V3.HuiChuan.MaterialAdConvert.Id, Data.V3.HuiChuan.MaterialAdConvert.ConvertChainId, Data.V3.HuiChuan.MaterialAdConvert.ConvertChainName, Data.V3.HuiChuan.MaterialAdConvert.PassedAndOptimalConvertTypes, Data.V3.HuiChuan.MaterialAdConvert.Name, Data.V3.HuiChuan.MaterialRecommendConvert.RecommendList, Data.V3.HuiChuan.MaterialAdConvert.TrackMode);
                cmd.InnerJoin(Data.V3.HuiChuan.MaterialRecommendConvert, new Prilarix.Data.V3.ColumnPair(Data.V3.HuiChuan.MaterialAdConvert.ConvertChainId, Data.V3.HuiChuan.MaterialRecommendConvert.ConvertChainId));

                var data = cmd.ExecuteDataReader(dbIndex).Read();
                foreach (var item in data)
                {
                    // The JSON columns are deserialized with empty arrays passed as fallbacks.
                    // TrackMethod is not set on this object; the bucket comes straight from the
                    // row's TrackMode column.
                    var obj = new MyPlanConvert
                    {
                        ConvertId = (long)item[Data.V3.HuiChuan.MaterialAdConvert.Id],
                        ConvertChainId = (long)item[Data.V3.HuiChuan.MaterialAdConvert.ConvertChainId],
                        ConvertChainName = (string)item[Data.V3.HuiChuan.MaterialAdConvert.ConvertChainName],
                        ConvertTypes = MyJson.Deserialize<PlanConvertTypeInfo[]>((string)item[Data.V3.HuiChuan.MaterialAdConvert.PassedAndOptimalConvertTypes], new PlanConvertTypeInfo[0]),
                        ConvertName = (string)item[Data.V3.HuiChuan.MaterialAdConvert.Name],
                        RecommendList = MyJson.Deserialize<PlanRecommendType[]>((string)item[Data.V3.HuiChuan.MaterialRecommendConvert.RecommendList], new PlanRecommendType[0])
                    };
                    // As in the account-switch path, a conversion with no convert types is
                    // skipped.
                    if (obj.ConvertTypes.Count() == 0) continue;
                    string tailstring = string.Empty;
                    foreach (var convert in obj.ConvertTypes)
                    {
                        // Here the tail text joins type names with "," instead of the "、" used in
                        // the account-switch path.
                        tailstring += convert.ConvertName + ",";
                    }
                    tailstring = tailstring.TrimEnd('.');
                    var temp = new JwComboBoxItem(new KeyValueItem(obj.ConvertId, obj.ConvertName), obj);
                    temp.TailContent = tailstring;
                    if (_CurrentModelVal != null && _isFirstLoad)
                    {
                        if (_CurrentModelVal.ConvertId == obj.ConvertId)
                        {
                            temp.IsSelected = true;
                        }
                    }

                    // The TrackMode column is cast to int to pick the bucket; a value outside 0 to
                    // 12 throws, and the catch logs it and stops loading.
                    _Dic[(int)item[Data.V3.HuiChuan.MaterialAdConvert.TrackMode]].Add(temp);
                }

                // Builds the group text the same way as the account-switch path; this runs on the
                // constructor's thread, so the controls are set directly.
                string TrackMethod_ItemsText = "";
                foreach (var key in _Dic.Keys)
                {
                    if (_Dic[key] != null && _Dic[key].Count != 0)
                    {
                        TrackMethod_ItemsText += key + ":" + TrackDic[key] + "|";
                    }
                }
                TrackMethod_ItemsText = TrackMethod_ItemsText.TrimEnd(',');
                JwGroupBox_TrackMethod.ItemsText = TrackMethod_ItemsText;
                if (_CurrentModelVal != null && _isFirstLoad)
                {
                    JwGroupBox_TrackMethod.SetSelectedByKey<int?>(_CurrentModelVal.TrackMethod);
                }

                LoadConvertItemsSource();
				
			}
			catch (Exception ex)
			{
                logger.Error("加载转化配置", ex);
			}
        }


        /// <summary>
        /// 把转化转换类型转化成转换名
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private PlanConvertTypeInfo[] PassedAndOptimalConvertTypes(ConvertTypeInfo[] a)
        {
            // Copies the name, type and Optimal flag of each service convert type into the plan
            // model; null input gives an empty array.
            if (a == null) return new PlanConvertTypeInfo[0];
            List<PlanConvertTypeInfo> resultarray = new List<PlanConvertTypeInfo>();
            for (int i = 0; i < a.Length; i++)
            {
                resultarray.Add(new PlanConvertTypeInfo() { ConvertName = a[i].ConvertName, ConvertType = a[i].ConvertType, Optimal = a[i].Optimal });
            }
            return resultarray.ToArray();
        }

        private PlanRecommendType[] RecommendList(RecommendConvertTypeInfo a)
        {
            // Maps a chain's service recommendations to plan recommendations, copying Desc and
            // each item; a null chain gives an empty array.
            if (a == null) return new PlanRecommendType[0];
            List<PlanRecommendType> resultarray = new List<PlanRecommendType>();
            for (int i = 0; i < a.RecommendList.Length; i++)
            {
                resultarray.Add(new PlanRecommendType() { Desc = a.RecommendList[i].Desc, Items = ItemTypeCopyTo(a.RecommendList[i].Items) });
            }
            return resultarray.ToArray();
        }

        private ConvertItemType[] ItemTypeCopyTo(ItemType[] a)
        {
            // Copies each recommended item field by field, including delivery, ratio and ROI
            // values; null input gives an empty array.
            if (a == null) return new ConvertItemType[0];
            List<ConvertItemType> resultarray = new List<ConvertItemType>();
            for (int i = 0; i < a.Length; i++)
            {
                resultarray.Add(new ConvertItemType() { ConvertType = a[i].ConvertType, ConvertTypeName = a[i].ConvertTypeName, DeliveryType = a[i].DeliveryType, DeliveryTypeName = a[i].DeliveryTypeName, OptTarget = a[i].OptTarget, Ratio = a[i].Ratio, Roi = a[i].Roi });
            }
            return resultarray.ToArray();
        }

        /// <summary>
        /// 是否显示全选按钮(编辑全部状态下显示)
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowAllSet(bool isShow = false)
        {
            // Shows or hides the apply-to-all checkbox.
            if (isShow)
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
            else
                JwCheckBox_AllSet.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region 加载账户
        /// <summary>
        /// 获取账户数据
        /// </summary>
        private void LoadData_Account()
        {
            // Fills the account picker only for tokens with AuthType 2; for any other token type
            // the account group is hidden.
            try
            {
                //判断是巨量还是小鹿，不是小鹿不显示。
                var tokenData = QuaveNor.Ellanix.V4.Auth.GetTokenData(Prilarix.Common.EPlatform.Xiaolu, _accountId);

                if (tokenData.AuthType != 2)
                {
                    JwGroupBox_Account.Visibility = Visibility.Collapsed;
                    return;
                }

                // Reads the stored account list first and falls back to the remote service when
                // nothing is stored.
                Prilarix.Data.V3.DBIndex dbIndex = Helper.DBKeyHelper.GetDBIndex(_accountId);
                //获取当前账户和聚合账户
                var cmd = Data.V3.HuiChuan.AccountEditor.Select(Data.V3.HuiChuan.AccountEditor.CcidUser);

                var data = cmd.ExecuteScalar(dbIndex);
                if (data == null)
                {
                    var accounts = QuaveNor.Feed.Lanmenia.Account.GetCcidUser(_accountId);
                    // On remote failure or no data the method returns, leaving the picker empty
                    // but its group visible.
                    if (accounts.Status != QuaveNor.EStatus.Success || accounts.Datas == null) return;
                    // The remote list is serialized so both sources feed the same deserialization
                    // below.
                    data = MyJson.SerializeObject(accounts.Datas);
                }

                var items = MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.AccountInfo[]>(data);
                var temList = new List<JwComboBoxItem>();
                foreach (var item in items)
                {
                    // Each account is keyed by UserId as a string so it can be matched against
                    // _accountId.ToString() and parsed back to a long on switch.
                    temList.Add(new JwComboBoxItem(new KeyValueItem(item.UserId?.ToString(), item.UserName), null));
                }
                JwComboBox_Account.SetDataSource(temList);
                // Preselects the editor's own account; the switch handler is not subscribed yet,
                // so this starts no refetch.
                JwComboBox_Account.SetSelectedByKey(_accountId.ToString());

            }
            catch (Exception ex)
            {
                logger.Error("加载账户数据", ex);
            }
        }
        #endregion

        #region view_forms
        private void LoadConvertItemsSource()
        {
			try
			{   
                // Copies each bucket into the combobox whose integer Tag names it; children with a
                // missing or non-numeric Tag are skipped.
                foreach (var child in this.Convert_White_StackPanel.Children)
                {
                    int temp;
                    if (((FrameworkElement)child).Tag != null && int.TryParse(((FrameworkElement)child).Tag.ToString(), out temp))
                    {
                        var xx = (child as JwComboBox);
                        // ToArray gives each combobox its own snapshot, so later changes to a
                        // bucket do not reach a bound list until this method runs again.
                        if (xx != null)
                            xx.ItemsSource = _Dic[temp].ToArray();
                    }
                }
            }
			catch (Exception ex)
			{
                logger.Error("加载转化项List", ex);
			}
        }
        #endregion
    }
}
