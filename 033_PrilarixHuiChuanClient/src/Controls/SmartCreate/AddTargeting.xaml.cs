/*
 * A popup form that gathers ad targeting settings from a set of child selector controls into a
 * SmartCreateTargetingModel and stores them as a named template for one account. The constructor
 * records the account and model level, then Init hands the account ID to the child controls and
 * wires the buttons. SetValue(data) loads an existing template into the children and sets mData,
 * which makes the next submit update that template instead of creating one. On submit, GetValue
 * rebuilds the model from the children; the model is then stamped with name, account and level,
 * serialized to JSON, saved or updated through SmartCreateManager and mirrored into the shared
 * PreviewItemData state before the drawer closes. PreViewInit turns the form into a read-only
 * preview.
 */
using EResult = Prilarix.HuiChuan.Client.Controls.ResultState;
namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    using Prilarix.Common;
    using Prilarix.HuiChuan.Client;
    using Prilarix.HuiChuan.Client.Controls;
    using Prilarix.HuiChuan.Client.Controls.SmartCreate;
    using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Model;
    using QuaveNor.Feed.Lanmenia;
    using QuaveNor.Feed.Lanmenia.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;

    public partial class AddTargeting : SmartCreateControlPopup, IResultFilter<SmartCreateTargetingModel>
    {
        /// <summary>
        /// Null until SetValue(data) runs or a submit succeeds; Grid_Add_Submit uses it to choose
        /// between updating an existing template and creating a new one, and afterwards it holds
        /// the model just saved.
        /// </summary>
        private SmartCreateTargetingModel mData;
        private long mAccId;
        private string mAccName;
        private ModelLevel mModelLevel = new ModelLevel();
        /// <summary>
        /// Name the template is saved under; in the create path an empty draft name appends the
        /// shared counter to this prefix, so with TargetingCount at 3 the name becomes the prefix
        /// followed by "3".
        /// </summary>
        private string mTempName = "未命名_";
        /// <summary>
        /// Set by PreViewInit; while true, Control_SizeChanged leaves the grid heights alone.
        /// </summary>
        private bool flag;
        /// <summary>
        /// Raised after a successful submit so the owner can reload its list of targeting
        /// templates.
        /// </summary>
        public event Action RefreshTargetingSelect;
        public event Func<List<string>> GetAllTempName;

        /// <summary>
        /// GetValue and ResultFilter report through this object, by way of Success or Fail.
        /// </summary>
        public Result<SmartCreateTargetingModel> Result { get; private set; } = new Result<SmartCreateTargetingModel>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AddTargeting(long accid, string accName, ModelLevel modelLevel)
        {
            // The fields are assigned before Init because Init reads mAccId and
            // mModelLevel.ObjType.
            InitializeComponent();
            mAccId = accid;
            mAccName = accName;
            mModelLevel = modelLevel;
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init()
        {

            // 绑定控件
            this.SizeChanged += new SizeChangedEventHandler(Control_SizeChanged);
            // The account-dependent child controls receive the account ID here, before any of
            // their values are read.
            Sc_Audiences.SetAccid(mAccId);
            Sc_InterestKeyword.mAccId = mAccId;
            Sc_UrlTarget.mAccId = mAccId;
            Sc_InterestClassification.SetAccid(mAccId);
            Sc_AppTarget.SetAccid(mAccId);
            Sc_Platform.SetObjectiveType(mModelLevel.ObjType);
            JwButton_Submit.Click += new RoutedEventHandler(Grid_Add_Submit);
            JwButton_Cancle.Click += new RoutedEventHandler(Grid_Add_Cancle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Control_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                if (flag)
                {
                    return;
                }
                // Example: an ActualHeight of 800 gives the content grid a height of 660.
                Grid_Main.Height = this.ActualHeight;
                Grid_Content.Height = this.ActualHeight - 140;
            }
            catch (Exception ex)
            {
                ProjectLog.Logger.Error("SizeChanged", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Grid_Add_Cancle(object sender, RoutedEventArgs e)
        {
            // Closes without reading or saving anything, so mData and the stored template stay as
            // they were.
            this.mJwDrawer.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Grid_Add_Submit(object sender, RoutedEventArgs e)
        {
            // If GetValue fails, nothing is saved and the drawer stays open; the error is already
            // logged by GetValue.
            Result<SmartCreateTargetingModel> value = GetValue();
            if (value.State != EResult.Success)
            {
                return;
            }

            // The model is rebuilt from the child controls, so in edit mode it replaces mData
            // outright rather than being merged into it.
            var tempmodel = value.Data;
            string jsonvalue = null;
            try
            {

                bool issave = JwCheckBox_SaveTemp.IsChecked.Value;
                issave = true;
                if (mData != null)
                {
                    //修改
                    string oldtempName = mData.TemplateName;
                    // oldtempName is captured before mData is replaced because it is the key for
                    // both the stored-template update and the preview lookups below.
                    if (!string.IsNullOrEmpty(draftName.Text))
                    {
                        mTempName = draftName.Text;
                    }
                    else
                    {
                        // Example: with TargetingCount at 5, the name is the control's Name
                        // followed by "5" and the counter moves to 6, so the next unnamed template
                        // gets a different suffix.
                        mTempName = this.Name + PreviewItemData.TargetingCount.ToString();
                        PreviewItemData.TargetingCount++;
                    }
                    // 缓存
                    if (!issave)//不保存
                    {
                        var tmemp = PreviewItemData.TargetingTempCache[mAccId].Find(a => a.TemplateName == mData.TemplateName);
                        if (tmemp != null)
                        {
                            PreviewItemData.TargetingTempCache[mAccId].Remove(tmemp);
                        }
                    }
                    // Only the name, account and objective fields are restamped; every other field
                    // comes from the freshly read form.
                    mData = tempmodel;
                    mData.TemplateName = mTempName;
                    mData.AccId = mAccId;
                    mData.AccName = mAccName;
                    mData.OptTarget = mModelLevel.OptType;
                    mData.ObjectiveType = mModelLevel.ObjType;
                    if (!issave)//不保存
                    {
                        PreviewItemData.TargetingTempCache[mAccId].Add(mData);
                    }
                    // Serialization happens after stamping, so the JSON carries the template name,
                    // account and model level.
                    jsonvalue = MyJson.SerializeObject(mData, "");
                    if (issave)
                    {
                        //更新
                        SmartCreateManager.UpdateSmartCreateTemp(mAccId, EDistributionLevel.Targeting, jsonvalue, mTempName, oldtempName);
                    }
                    // Preview entries are touched only when this account has preview data that
                    // contains the old name; otherwise only the stored template changes.
                    var callbackdDict = PreviewItemData.TargetingData.TryGetValue(mAccId, out var value2);
                    //预览
                    if (callbackdDict)
                    {
                        SmartCreateTargetingModel oldtmep = null;
                        var callback = PreviewItemData.TargetingData[mAccId].TryGetValue(oldtempName, out oldtmep);
                        if (callback)
                        {
                            var index = 0;
                            foreach (var item in PreviewItemData.TargetingData[mAccId].Values.ToList())
                            {
                                if (item.TemplateName == oldtempName)
                                {
                                    break;
                                }
                                index++;
                            }
                            // The entry is removed and re-added under the new name, with
                            // ItemDelete raised before ItemChanged so listeners drop the old item
                            // before the new one appears; this happens even when the name is
                            // unchanged.
                            PreviewItemData.TargetingData[mAccId].Remove(oldtempName);
                            PreviewItemData.ItemDelete(oldtempName, EDistributionLevel.Targeting, mAccId.ToString());
                            PreviewItemData.TargetingData[mAccId].Add(mTempName, mData);
                            PreviewItemData.ItemChanged(mTempName, EDistributionLevel.Targeting, mAccId, mAccName, null);
                        }
                    }
                }
                else
                {
                    // 新增
                    this.mData = tempmodel;
                    if (!string.IsNullOrEmpty(draftName.Text))
                    {
                        this.mTempName = draftName.Text;
                    }
                    else
                    {
                        // Appends the counter to the current mTempName and advances
                        // TargetingCount, giving each unnamed template a distinct suffix.
                        this.mTempName += PreviewItemData.TargetingCount.ToString();
                        PreviewItemData.TargetingCount++;
                    }
                    mData.TemplateName = mTempName;
                    mData.AccId = mAccId;
                    mData.AccName = mAccName;
                    mData.OptTarget = mModelLevel.OptType;
                    mData.ObjectiveType = mModelLevel.ObjType;
                    if (!issave) // 不保存
                    {
                        //缓存
                        var callback = PreviewItemData.TargetingTempCache.TryGetValue(mAccId, out var value2);
                        if (callback == false)
                        {
                            //新增
                            PreviewItemData.TargetingTempCache.Add(mAccId, new List<SmartCreateTargetingModel> { mData });
                        }
                        else
                        {
                            PreviewItemData.TargetingTempCache[mAccId].Add(mData);
                        }
                    }
                    var alltem = GetAllTempName?.Invoke();
                    foreach (var item in alltem)
                    {
                        if (item.Equals(mTempName))
                        {
                        }
                    }
                    jsonvalue = MyJson.SerializeObject(mData, "");
                    if (issave)
                    {
                        // Creates a new stored template under mTempName, then records a tracking
                        // click for the save.
                        SmartCreateManager.SaveSmartCreateTemp(mAccId, EDistributionLevel.Targeting, jsonvalue, mTempName);
                        // Track
                        TrackingManager.ClickAsync(ETrackCode.Page, 4003000, "click", "save_preview_setting");
                    }
                }
                // 更新
                RefreshTargetingSelect?.Invoke();
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                ProjectLog.Logger.Error("Grid_Add_Submit", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<SmartCreateTargetingModel> GetValue()
        {
            try
            {
                // 获取
                var result = new SmartCreateTargetingModel();
                // Each child control's GetValue().Data is read directly, so a failure in any child
                // ends in the catch block and a Fail result.
                List<AudiencesDataGridItem> audidatacenter = Sc_Audiences.GetValue().Data;
                List<AudienceType> audience =
                new List<AudienceType>();
                foreach (var item in audidatacenter)
                {
                    var auditype = new AudienceType();
                    auditype.Audience = item.AudiencesPackageId;
                    auditype.AudienceName = item.AudiencesName;
                    auditype.Mode = item.Mode;
                    audience.Add(auditype);
                }
                // Audience mode 1 marks an included package and mode 2 an excluded one.
                var canusecallback = audience.Find(a => a.Mode == 1) != null;
                var unusecallback = audience.Find(a => a.Mode == 2) != null;
                EAudienceTargeting audienceTargeting = EAudienceTargeting.none;
                // Example: packages with modes 1 and 2 give Include | Exclude; only mode 2 gives
                // Exclude; no packages leaves none.
                if (canusecallback && unusecallback)
                {
                    audienceTargeting = EAudienceTargeting.Include | EAudienceTargeting.Exclude;
                }
                else if (canusecallback)
                {
                    audienceTargeting = EAudienceTargeting.Include;
                }
                else if (unusecallback)
                {
                    audienceTargeting = EAudienceTargeting.Exclude;
                }
                // um
                List<UminterestModel> umdatacenter = Sc_UmInterest.GetValue().Data;
                List<long> uminterest = new List<long>();
                foreach (var item in umdatacenter)
                {
                    uminterest.Add(item.Id);
                }
                // 地区
                SmartCreateRegionModel regiondatacenter = Sc_Regions.GetValue().Data;
                string uims = Sc_Age.GetValue().Data;
                // 性别
                int uig = Sc_Gender.GetValue().Data;
                // 设备
                string platform = Sc_Platform.GetValue().Data;
                // 网络
                string net = Sc_Network.GetValue().Data;
                List<KeyValueUnionItem> interestdatacenter = Sc_InterestClassification.GetValue().Data;
                List<int> interests = new List<int>();
                foreach (var item in interestdatacenter)
                {
                    interests.Add(item.Key.ToInt(0));
                }
                // 关键词
                string[] intkeyword = Sc_InterestKeyword.GetValue().Data;
                string[] intUrl = Sc_UrlTarget.GetValue().Data;
                var appdatacenter = Sc_AppTarget.GetValue().Data;
                var convtflt = Sc_ConvertFilter.GetValue().Data;

                result.AudienceTargeting = audienceTargeting;
                // Empty collections are stored as null rather than as empty arrays, and SetValue
                // skips null fields when loading the form back.
                result.Audiences = audience.Count == 0 ? null : audience.ToArray();
                result.Uminterest = uminterest.Count == 0 ? null : uminterest.ToArray();
                result.AllRegion = regiondatacenter.AllRegion;
                // Example: an empty Region array becomes null, while a null Region stays null
                // because null == 0 is false.
                result.Region = regiondatacenter.Region?.Length == 0 ? null : regiondatacenter.Region;
                result.RegionPeople = regiondatacenter.RegionPeople; ;
                result.Age = uims;
                // The gender selector returns an int, which is cast straight to EGender; SetValue
                // casts it back the same way.
                result.Gender = (EGender)uig;
                result.Platform = platform;
                result.NetworkEnv = net;
                result.Interest = interests.Count == 0 ? null : interests.ToArray();
                result.Word = intkeyword?.Length == 0 ? null : intkeyword;
                result.Url = intUrl?.Length == 0 ? null : intUrl;
                result.App = appdatacenter.App?.Length == 0 ? null : appdatacenter.App;
                result.Appcategory = appdatacenter.Appcategory?.Length == 0 ? null : appdatacenter.Appcategory;
                result.ConvertFilter = convtflt;
                return this.Result.Success(result);
            }
            catch (Exception ex)
            {

                ProjectLog.Logger.Error("GetValue", ex);
                // The exception message is carried in the failed result, so callers such as
                // Grid_Add_Submit can stop on a non-success state.
                return this.Result.Fail(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue()
        {
            // Title only; mData stays null, so the next submit goes through the create path.
            Label_Title.Content = "新增目标";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(SmartCreateTargetingModel data)
        {
            Label_Title.Content = "预设目标";
            // Setting mData switches submit into edit mode, and prefilling draftName means
            // resubmitting without typing keeps the same template name.
            this.mData = data;
            this.draftName.Text = data.TemplateName;

            #region 定向

            //受众
            List<AudiencesDataGridItem> audidatacenter = new List<AudiencesDataGridItem>();
            // A child control is set only when its field is non-null; otherwise it keeps whatever
            // state it already had.
            if (data.Audiences != null)
            {
                foreach (var item in data.Audiences)
                {
                    AudiencesDataGridItem auditype = new AudiencesDataGridItem();
                    // Inverse of GetValue, which copies AudiencesPackageId into Audience; here
                    // Audience is converted back with ToLong(0).
                    auditype.AudiencesPackageId = item.Audience.ToLong(0);
                    auditype.AudiencesName = item.AudienceName;
                    auditype.Mode = item.Mode;
                    audidatacenter.Add(auditype);
                }
                Sc_Audiences.SetValue(audidatacenter);
            }
            // um
            List<UminterestModel> umdatacenter = new List<UminterestModel>();
            if (data.Uminterest != null)
            {
                foreach (var item in data.Uminterest)
                {
                    UminterestModel um = new UminterestModel();
                    um.Id = item;
                    umdatacenter.Add(um);
                }
                Sc_UmInterest.SetValue(umdatacenter);
            }
            // 地区
            SmartCreateRegionModel regiondatacenter = new SmartCreateRegionModel();
            // The region control is loaded only when Region is non-null, and then it receives
            // RegionPeople and AllRegion together with it.
            if (data.Region != null)
            {
                regiondatacenter.Region = data.Region;
                regiondatacenter.RegionPeople = data.RegionPeople;
                regiondatacenter.AllRegion = data.AllRegion;
                Sc_Regions.SetValue(regiondatacenter);
            }
            // 年龄
            Sc_Age.SetValue(data.Age);
            // 性别
            Sc_Gender.SetValue((int)data.Gender);
            // 设备
            Sc_Platform.SetValue(data.Platform);
            // 网络
            Sc_Network.SetValue(data.NetworkEnv);
            // 兴趣
            List<KeyValueUnionItem> interestdatacenter = new List<KeyValueUnionItem>();
            if (data.Interest != null)
            {
                foreach (var item in data.Interest)
                {
                    KeyValueUnionItem keyvalue = new KeyValueUnionItem();
                    // Interest IDs are stored as ints but the classification control works with
                    // string keys, matching the ToInt conversion in GetValue.
                    keyvalue.Key = item.ToString();
                    interestdatacenter.Add(keyvalue);
                }
                Sc_InterestClassification.SetValue(interestdatacenter);
            }
            // 关键词
            Sc_InterestKeyword.SetValue(data.Word);
            Sc_UrlTarget.SetValue(data.Url);
            // App and Appcategory are always passed together, even when either is null.
            var appdatacenter = new SmartCreateAppTargetModel();
            appdatacenter.App = data.App;
            appdatacenter.Appcategory = data.Appcategory;
            Sc_AppTarget.SetValue(appdatacenter);
            Sc_ConvertFilter.SetValue(data.ConvertFilter.Value);

            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PreViewInit()
        {
            try
            {
                // 预览模式下，禁止操作
                flag = true;
                // Hiding the name entry, the buttons and Grid_Add leaves no way to submit from the
                // preview.
                this.StackPanel_TempName.Visibility = Visibility.Collapsed;
                this.StackPanel_Button.Visibility = Visibility.Collapsed;
                this.Grid_Add.Visibility = Visibility.Collapsed;
            }
            catch (Exception e)
            {
                ProjectLog.Logger.Error("PreViewInit", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so a filter check reports the same success or failure as a
            // submit would.
            var value = GetValue();
            return value;
        }
    }
}
