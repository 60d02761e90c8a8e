/*
 * A popup for creating or editing a targeting entry, built from its own delivery and flow-type
 * selectors plus the embedded Control_TargetCreate form. The constructor wires the selector
 * handlers and adjusts visible groups for the sub-industry. GetAccid sets the account, and
 * SetValue loads an existing model before an edit. On submit, the selections and the child form's
 * value are merged into one model. That model is written both to the stored JSON list read and
 * written through key 304 and to PreviewItemData.TargetingData for the account, then RefreshData
 * fires and the drawer closes. GetValue assembles the same model for the popup interface without
 * storing anything.
 */
using Prilarix.Common;
using Prilarix.Baidu.Feed.Client.Controls;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using System.Text;
using Prilarix.Baidu.Client.Controls;
using Constant = QuaveNor.Constant;








namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 新定向创建
    /// </summary>
    public partial class AudienceltemAdd : Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.SmartCreateControlPopup, IResultFilter<SmartCreateTargetingModel>
    {

        /// <summary>
        /// 账户id
        /// </summary>
        public long Accid { get; set; }

        /// <summary>
        /// 子行业
        /// </summary>
        public int subject { get; set; }

        /// <summary>
        /// Chooses the submit path: true replaces the entry named by Model, false appends a new
        /// entry after a duplicate-name check.
        /// </summary>
        public bool IsEdit { get; set; }

        /// <summary>
        /// 编辑的model
        /// </summary>
        public MDataGridItem EditMDataGridItem { get; set; }

        public bool LocalOrTemp { get; set; }

        /// <summary>
        /// Set by SetValue; in edit mode its AudienceName and the current Accid identify the stored
        /// entry being replaced, so it must be set before an edit is submitted.
        /// </summary>
        public SmartCreateTargetingModel Model { get; set; }

        private SmartCreatePreviewItemModel previewItemModel = new SmartCreatePreviewItemModel();



        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="_subject">子行业id</param>
        /// <param name="edit">是否编辑</param>
        public AudienceltemAdd(int _subject, bool edit = false)
        {
            // Must run before InitContorl, because the handlers attach to controls created here.
            InitializeComponent();
            InitContorl();
            // Assigned before CacheSubject, which reads it to decide group visibility.
            subject = _subject;
            CacheSubject();//子行业生效范围刷新
            IsEdit = edit;

        }

        public event Action RefreshData;

        public void InitContorl()
        {
            JwGroupBox_Delivery.Selected += JwGroupBox_Delivery_Selected;
            JwGroupBox_CustomFlowType.SelectionChanged += JwGroupBox_CustomFlowType_SelectionChanged;
            JwGroupBox_DeliveryType.Selected += JwGroupBox_DeliveryType_Selected;
            JwButton_Submit.Click += JwButton_Submit_Click;
            JwButton_Cancle.Click += JwButton_Cancle_Click;
        }
        private void JwGroupBox_DeliveryType_Selected(KeyValueItem obj)
        {
            // A key that cannot be converted falls back to 0 and so takes the else branch, like
            // any key other than 1.
            if (MyConvert.ToInt(obj.Key, 0) == 1)
                Control_TargetCreate.Media.JwGroupBox_Media.ItemsText = "media:app@media:app@media:app";
            else Control_TargetCreate.Media.JwGroupBox_Media.ItemsText = "media:app@media:app@media:app:rw";
        }

        private void JwGroupBox_CustomFlowType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var keys = JwGroupBox_CustomFlowType.GetSelectedKeys();
            // The article-type group shows only when exactly one custom flow type is selected and
            // its key is "9"; selecting "9" together with any other key hides it.
            if (keys.Count == 1 && keys.FirstOrDefault().ToString() == "9")
                Control_TargetCreate.JwGroupBox_ArticleType.Visibility = Visibility.Visible;
            else Control_TargetCreate.JwGroupBox_ArticleType.Visibility = Visibility.Collapsed;
        }

        private void JwGroupBox_Delivery_Selected(KeyValueItem a)
        {
            // Keys "1", "9" and "10" each set the flow-type, custom flow-type and media visibility
            // and reload the delivery-type items; any other key leaves the layout unchanged.
            if (a.EqualsKey("1"))
            {
                JwGroupBox_FlowType.Visibility = Visibility.Collapsed;//智能
                JwGroupBox_CustomFlowType.Visibility = Visibility.Collapsed;//定制
                Control_TargetCreate.JwGroupBox_Media.Visibility = Visibility.Collapsed;
                JwGroupBox_DeliveryType.ItemsText = "baidu:DeliveryType";
            }
            else if (a.EqualsKey("9"))//定投
            {
                JwGroupBox_FlowType.Visibility = Visibility.Collapsed;//智能
                JwGroupBox_CustomFlowType.Visibility = Visibility.Collapsed;//定制
                Control_TargetCreate.JwGroupBox_Media.Visibility = Visibility.Visible;
                JwGroupBox_DeliveryType.ItemsText = "media:app@media:app@media:app:rw2";
            }
            else if (a.EqualsKey("10"))//定制
            {
                JwGroupBox_FlowType.Visibility = Visibility.Collapsed;//智能
                JwGroupBox_CustomFlowType.Visibility = Visibility.Visible;//定制
                // Repeats the rule of the custom flow-type handler, because that handler only
                // fires on a selection change and the group is just becoming visible here.
                var keys = JwGroupBox_CustomFlowType.GetSelectedKeys();
                if (keys.Count == 1 && keys.FirstOrDefault().ToString() == "9")
                    Control_TargetCreate.JwGroupBox_ArticleType.Visibility = Visibility.Visible;
                else Control_TargetCreate.JwGroupBox_ArticleType.Visibility = Visibility.Collapsed;
                Control_TargetCreate.JwGroupBox_Media.Visibility = Visibility.Collapsed;

                JwGroupBox_DeliveryType.ItemsText = "baidu:DeliveryType";
            }

        }

        /// <summary>
        /// 取消
        /// </summary>
        private void JwButton_Cancle_Click(object a, RoutedEventArgs b)
        {
            mJwDrawer.Close();
        }

        /// <summary>
        /// 目标保存
        /// </summary>
        private void JwButton_Submit_Click(object a, RoutedEventArgs b)
        {
            // Flow types come from the delivery choice: "9" contributes the single selected flow
            // type, "10" contributes every selected custom flow type, and any other choice leaves
            // the array empty.
            List<int> ftpes = new List<int>();
            if ("9".Equals(JwGroupBox_Delivery.GetSelectedKey<string>()))
            {
                ftpes.Add(JwGroupBox_FlowType.GetSelectedKey<int>());
            }
            else if ("10".Equals(JwGroupBox_Delivery.GetSelectedKey<string>()))
            {
                ftpes.AddRange(JwGroupBox_CustomFlowType.GetSelectedKeys<int>());
            }
            // For delivery keys "9" and "1" the selected keys of the delivery group are copied
            // into deliveryType; otherwise it stays empty.
            List<int> deliveryType = new List<int>();
            if ("9".Equals(JwGroupBox_Delivery.GetSelectedKey<string>()))
            {
                deliveryType.AddRange(JwGroupBox_Delivery.GetSelectedKeys<int>());
            }
            else if ("1".Equals(JwGroupBox_Delivery.GetSelectedKey<string>()))
            {
                deliveryType.AddRange(JwGroupBox_Delivery.GetSelectedKeys<int>());
            }
            // A null value means the child form is incomplete, which ends in the LessInfo popup
            // rather than saving.
            var result = Control_TargetCreate.GetValue();
            if (result != null)
            {

                // The limit is on the trimmed name's byte count in Encoding.Default, not its
                // character count: a name encoding to 61 bytes is rejected, one of exactly 60
                // passes.
                if (Encoding.Default.GetByteCount(result.Data.AudienceName.Trim()) > 60)
                {

                    JwMessageBox.Popup("audience@up-to-30-characters", "widget:messageTitle1", false);
                    return;
                }
                var model = result.Data;
                model.Ftypes = ftpes.ToArray();
                model.deliveryType = deliveryType.ToArray();
                model.Subject = subject;
                model.DtaeTime = DateTime.Now.ToString(Constant.ConstDateFormater);
                // Loads every stored targeting entry across all accounts; a null deserialization
                // result, such as when nothing is stored, becomes an empty list so both paths can
                // append.
                var Adddata = MyJson.Deserialize<List<SmartCreateTargetingModel>>(DataManager.Methods.GetSmartCreatTargetTempEvent(304));
                if (Adddata == null)
                    Adddata = new List<SmartCreateTargetingModel>();
                if (IsEdit)//编辑
                {
                    //获取缓存数据 检测原来Name 修改原来信息  如果name和原来的不同 就先将原来的删除 增加新的数据到缓存数据
                    List<SmartCreateTargetingModel> data = new List<SmartCreateTargetingModel>();
                    foreach (SmartCreateTargetingModel itemData in Adddata)
                    {
                        // Keeps every entry except the one matching the original name under this
                        // account, so entries of other accounts with the same name survive.
                        if (itemData.AudienceName != Model.AudienceName || itemData.aAccid != Accid)
                        {
                            data.Add(itemData);
                        }
                    }

                    model.AudienceName = result.Data.AudienceName;
                    data.Add(model);
                    // Overwrites the whole stored list with the filtered list plus the edited
                    // model.
                    DataManager.Methods.SetSmartCreatTargetTempEvent(304, MyJson.SerializeObject(data, ""));
                    if (PreviewItemData.TargetingData.ContainsKey(Accid))
                    {
                        // The old entry is located by the name it had before editing, since the
                        // edited model may carry a new name.
                        PreviewItemData.TargetingData[Accid].Remove(PreviewItemData.TargetingData[Accid].Find(item => item.AudienceName == Model.AudienceName));
                        PreviewItemData.TargetingData[Accid].Add(model);
                    }
                    // Passes both the edited model and its previous name.
                    PreviewItemData.EditTargetingChanged(model, SmartCreate.EDistributionLevel.Targeting, Model.AudienceName);
                }
                else
                {
                    foreach (SmartCreateTargetingModel medolDate in Adddata)
                    {//目标创建
                        // Duplicate names are rejected only within the same account; the same name
                        // under another account is accepted.
                        if (medolDate.aAccid == Accid)
                            if (model.AudienceName == medolDate.AudienceName)
                            {
                                JwMessageBox.Popup("baidu:addAudienceTip1", "widget:messageTitle1", false);
                                return;
                            }
                    }
                    Adddata.Add(model);
                    DataManager.Methods.SetSmartCreatTargetTempEvent(304, MyJson.SerializeObject(Adddata, ""));
                    // Creates the account's in-memory list on first use, otherwise appends to the
                    // existing one.
                    if (PreviewItemData.TargetingData.TryGetValue(Accid, out List<SmartCreateTargetingModel> list))
                    {
                        list.Add(model);
                    }
                    else
                    {
                        PreviewItemData.TargetingData.Add(Accid, new List<SmartCreateTargetingModel> { model });
                    }

                }
                //刷新界面列表
                if (RefreshData != null)
                {
                    // Raised only after both the stored list and the in-memory dictionary have
                    // been updated, and before the drawer closes.
                    RefreshData();
                }

                mJwDrawer.Close();
            }
            else
            {
                JwMessageBox.Popup("widget:LessInfo", "widget:messageTitle1", false);
            }
        }

        /// <summary>
        /// 设置账户
        /// </summary>
        public void GetAccid(long accid)
        {
            // Accid keys the duplicate check, the edit filter and PreviewItemData.TargetingData,
            // so this should run before the user submits.
            Accid = accid;
            Control_TargetCreate.SetAccount(accid);
        }

        #region 缓存子行业给地域组件
        private void CacheSubject()
        {

            // Sub-industry 2 hides the Android brand group and shows launch price; 3 shows both;
            // any other value leaves those two groups as they are.
            if (subject==2)
            {
                Control_TargetCreate.JwGroupBox_AndroidBrand.Visibility = Visibility.Collapsed;
                Control_TargetCreate.JwGroupBox_LaunchPrice.Visibility = Visibility.Visible;//应用启动价格
            }
            if (subject == 3)
            {
                Control_TargetCreate.JwGroupBox_AndroidBrand.Visibility = Visibility.Visible;
                Control_TargetCreate.JwGroupBox_LaunchPrice.Visibility = Visibility.Visible;
            }
            // Only sub-industry 7 hides the app group; every other value shows it.
            if (subject == 7)
            {
                Control_TargetCreate.JwGroupBox_App.Visibility = Visibility.Collapsed;
            }
            else
            {
                Control_TargetCreate.JwGroupBox_App.Visibility = Visibility.Visible;
            }
                Control_TargetCreate.Crowd.SetTypeBySub(subject);
            Control_TargetCreate.Platform.SetSubject(subject);
        }
        #endregion

        /// <summary>
        /// 设置临时的名字
        /// </summary>
        /// <param name="smartCreatePreviewItemModel"></param>
        public void SetTempName(SmartCreatePreviewItemModel smartCreatePreviewItemModel)
        {
            // Hides the center panel.
            this.StackPane_Center.Visibility = Visibility.Collapsed;
        }





        #region 实现接口

        public override IResult ResultFilter()
        {
            // Hands the popup host the same result GetValue builds, with none of the name-length
            // check or storage done on submit.
            return GetValue();
        }

        public Result<SmartCreateTargetingModel> Result { get; set; } = new Result<SmartCreateTargetingModel>();

        public Result<SmartCreateTargetingModel> GetValue()
        {
            Result<SmartCreateTargetingModel> result = new Result<SmartCreateTargetingModel>();
            List<int> ftpes = new List<int>();
            // Same flow-type and delivery-type assembly as in JwButton_Submit_Click; the two
            // copies must stay in step.
            if ("9".Equals(JwGroupBox_Delivery.GetSelectedKey<string>()))
            {
                ftpes.Add(JwGroupBox_FlowType.GetSelectedKey<int>());
            }
            else if ("10".Equals(JwGroupBox_Delivery.GetSelectedKey<string>()))
            {
                ftpes.AddRange(JwGroupBox_CustomFlowType.GetSelectedKeys<int>());
            }
            List<int> deliveryType = new List<int>();
            if ("9".Equals(JwGroupBox_Delivery.GetSelectedKey<string>()))
            {
                deliveryType.AddRange(JwGroupBox_Delivery.GetSelectedKeys<int>());
            }
            else if ("1".Equals(JwGroupBox_Delivery.GetSelectedKey<string>()))
            {
                deliveryType.AddRange(JwGroupBox_Delivery.GetSelectedKeys<int>());
            }

            SmartCreateTargetingModel model = new SmartCreateTargetingModel();
            var result2 = Control_TargetCreate.GetValue();
            if (result2 == null)
            {
                // Fails with the same LessInfo key the submit path shows when the child form is
                // incomplete.
                return result.Fail("widget:LessInfo");
            }
            var data = result2.Data;
            data.Ftypes = ftpes.ToArray();
            data.deliveryType = deliveryType.ToArray();
            data.Subject = subject;
            // The timestamp is taken at each call, so repeated calls give different DtaeTime
            // values.
            data.DtaeTime = DateTime.Now.ToString(Constant.ConstDateFormater);
            model = data;

            return new Result<SmartCreateTargetingModel>() { State = ResultState.Success, Data = model };
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SmartCreateTargetingModel data)
        {
            Model = data;
            // Maps stored flow types back to a delivery choice: none gives key 0, any array
            // containing 4 or 128 gives key 1, e.g. {4, 7}, and anything else gives key 2 with
            // those flow types selected in the custom group.
            if (data.Ftypes == null || data.Ftypes.Length == 0)
            {
                JwGroupBox_Delivery.SetSelectedByKey(new int[] { 0 });
            }
            else
            {
                if (data.Ftypes.Contains(4) || data.Ftypes.Contains(128))
                {
                    JwGroupBox_Delivery.SetSelectedByKey(new int[] { 1 });
                }
                else
                {
                    JwGroupBox_Delivery.SetSelectedByKey(new int[] { 2 });
                    JwGroupBox_CustomFlowType.SetSelectedByKey(data.Ftypes);
                }
            }
            if (data.deliveryType == null)
            {
                // Writes the default into the passed model itself, so the caller's object no
                // longer has a null deliveryType.
                data.deliveryType = new int[] { 0 };

            }
            // Only the first element is checked: an empty array or a leading 0 selects key 0,
            // while e.g. {3} selects key 1.
            if (data.deliveryType.Length == 0 || data.deliveryType[0] == 0)
            {
                JwGroupBox_DeliveryType.SetSelectedByKey(new int[] { 0 });
            }
            else
            {
                JwGroupBox_DeliveryType.SetSelectedByKey(new int[] { 1 });
            }
            // The sub-industry is handed to the child form before its values are applied.
            Control_TargetCreate.Getsubject(subject);
            Control_TargetCreate.SetValue(data);

        }


        /// <summary>
        /// 获取显示的临时数据
        /// </summary>
        /// <param name="smartCreate"></param>
        private void SaveTempShowData(SmartCreateTargetingModel smartCreate)
        {
            try
            {
                List<SmartCreateTargetingModel> AddData = new List<SmartCreateTargetingModel>();
                // Copies the stored list, or starts empty when deserialization gives null, then
                // appends the stamped entry and writes the whole list back; unlike submit, no
                // duplicate-name check is made.
                List<SmartCreateTargetingModel> TempData = MyJson.Deserialize<List<SmartCreateTargetingModel>>(DataManager.Methods.GetSmartCreatTargetTempEvent(304));
                if (TempData != null)
                {
                    foreach (var itemData in TempData)
                    {
                        AddData.Add(itemData);
                    }
                }
                smartCreate.DtaeTime = DateTime.Now.ToString(Constant.ConstDateFormater);
                AddData.Add(smartCreate);
                DataManager.Methods.SetSmartCreatTargetTempEvent(304, MyJson.SerializeObject(AddData, ""));
            }
            catch (Exception ex)
            {
                // Any exception from reading, parsing or writing is logged and swallowed, so the
                // caller gets no sign of failure.
                SDK.V3.Log.LogUtil.Error("保存临时数据", ex);

            }
        }



        #endregion


    }
}
