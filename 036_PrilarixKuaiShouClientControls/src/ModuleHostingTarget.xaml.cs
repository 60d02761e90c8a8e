/*
 * A popup that edits the targeting settings of a hosting plan. It gathers them from child editors
 * for audiences, regions, user type, age, gender, platform, intelligent extension and
 * converted-user filtering into one AdDspTarget, and can load an existing one back into those
 * editors. Selection handlers on the region, age and gender editors show or hide the user-type
 * group and set the three Intelli status slots: 0 for age, 1 for gender and 2 for region. GetValue
 * reads the editors in a fixed order and stops at the first failure. SetValue fills them in,
 * recomputes the slots and then locks several editors.
 */
using System;

using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;

using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
// The popups' result state (036 ResultState).
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;


namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleHostingTarget : UserControlPopup, IResultFilter<AdDspTarget>
    {

        /// <summary>
        /// Plan type, platform type and ocpx action type are copied here from each
        /// TargetEvent.ConditionChangedEvent.
        /// </summary>
        private EPlanType _planType;
        private EPlanType PlanType
        {
            get
            {
                return _planType;
            }

            set
            {
                _planType = value;
            }
        }
        private EPlatType _protalType;
        private EPlatType ProtalType
        {
            get
            {
                return _protalType;
            }
            set
            {
                _protalType = value;
            }
        }
        private EOcpxActionType _ocpxActionType;
        private EOcpxActionType OcpxActionType
        {
            get
            {
                return _ocpxActionType;
            }
            set
            {
                _ocpxActionType = value;
            }
        }
        /// <summary>
        /// GetValue returns every outcome through this one instance, either directly or through the
        /// Result property.
        /// </summary>
        private readonly Result<AdDspTarget> _result = new Result<AdDspTarget>();

        public ModuleHostingTarget()
        {
            InitializeComponent();
            // The handlers are attached only after InitializeComponent, because the named child
            // elements do not exist before it runs.
            InitEvent();
        }
        private void InitEvent()
        {
            // User type starts collapsed and appears only once a region key other than "0" is
            // selected or loaded.
            this.JwGroupBox_UserType.Visibility = Visibility.Collapsed;
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            // Two handlers are attached to the same region Selected event, so every region choice
            // runs both: this one toggles user-type visibility and the one added below sets
            // Intelli slot 2.
            this.Regions.JwGroupBox_Regions.Selected += JwGroupBox_Regions_Selected;
            this.Age.JwGroupBox_AgeType.Selected += MAgeType_Selected;
            this.Age.JwGroupBox_AgeRange.SelectionChanged += JwGroupBox_AgeRange_SelectionChanged;
            this.Gender.JwGroupBox_Gender.Selected += JwGroupBox_Gender_Selected;
            this.Regions.JwGroupBox_Regions.Selected += JwGroupBox_Regions_Selected1;
        }

        /// <summary>
        /// Only plan type, portal type and ocpx action type are kept; id, scope and speed are
        /// ignored.
        /// </summary>
        private void TargetEvent_ConditionChangedEvent(long id, EPlanType planType, EScope scope, EPlatType protalType, ESpeed speedType, EOcpxActionType ocpxActionType)
        {
            PlanType = planType;
            ProtalType = protalType;
            OcpxActionType = ocpxActionType;
        }

        private void JwGroupBox_Regions_Selected(KeyValueItem obj)
        {
            // The visibility set here also decides whether GetValue reads the user-type editor at
            // all.
            if (!obj.EqualsKey("0"))
            {
                this.JwGroupBox_UserType.Visibility = Visibility.Visible;
            }
            else
            {
                this.JwGroupBox_UserType.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Age key "2" sets slot 0 only when at least one age range is already selected. Key "3"
        /// always sets it, and any other key clears it.
        /// </summary>
        private void MAgeType_Selected(KeyValueItem obj)
        {
            bool coercion = false;
            if (obj.EqualsKey("2"))
            {
                if (this.Age.JwGroupBox_AgeRange.GetSelectedKeys<int>().Count > 0)
                {
                    coercion = true;
                }

            }
            else if (obj.EqualsKey("3"))
            {
                coercion = true;
            }
            this.Intelli.SetStatus(0, coercion);
        }
        /// <summary>
        /// This sets slot 0 straight from whether any range is selected, whichever age type is
        /// active, so clearing the last range turns the status off.
        /// </summary>
        private void JwGroupBox_AgeRange_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.Age.JwGroupBox_AgeRange.GetSelectedKeys<int>().Count > 0)
            {
                this.Intelli.SetStatus(0, true);
            }
            else
            {
                this.Intelli.SetStatus(0, false);
            }
        }
        /// <summary>
        /// Any gender key other than "0" sets Intelli slot 1.
        /// </summary>
        private void JwGroupBox_Gender_Selected(KeyValueItem obj)
        {
            bool coercion = false;
            if (!obj.EqualsKey("0"))
            {
                coercion = true;
            }
            this.Intelli.SetStatus(1, coercion);
        }

        /// <summary>
        /// Any region key other than "0" sets Intelli slot 2.
        /// </summary>
        private void JwGroupBox_Regions_Selected1(KeyValueItem obj)
        {
            bool coercion = false;
            if (!obj.EqualsKey("0"))
            {
                coercion = true;
            }
            this.Intelli.SetStatus(2, coercion);
        }

        public Result<AdDspTarget> Result { get { return _result; } }

        public Result<AdDspTarget> GetValue()
        {
            // The editors are read in a fixed order, and the first failing one returns its Fails
            // without reading the rest. An exception is logged and its message becomes the
            // failure.
            try
            {
                AdDspTarget data = new AdDspTarget();
                //受众
                Result<TargetAudiencesData> audiencesResult = this.Audiences.GetValue();
                if (audiencesResult.State != EResultState.Successful)
                {
                    return Result.Fail(audiencesResult.Fails);
                }
                data.Population = audiencesResult.Data.Population;
                data.ExcludePopulation = audiencesResult.Data.ExcludePopulation;
                // The editor's PaidPopulation maps onto the model's PaidAudience.
                data.PaidAudience = audiencesResult.Data.PaidPopulation;

                //拓量地区
                Result<long[]> regionResult = this.Regions.GetValue();
                if (regionResult.State != EResultState.Successful)
                {
                    return Result.Fail(regionResult.Fails);
                }
                data.Regions = regionResult.Data;

                //用户类型
                if (this.JwGroupBox_UserType.Visibility == Visibility.Visible)
                {
                    // This is reached only while the user-type group is visible; when it is
                    // hidden, data.UserType keeps the default of a new AdDspTarget.
                    Result<int> userTypeResult = this.UserType.GetValue();
                    if (userTypeResult.State != EResultState.Successful)
                    {
                        return Result.Fail(userTypeResult.Fails);
                    }
                    data.UserType = userTypeResult.Data;
                }

                //年龄
                Result<MHostingAge> ageResult = this.Age.GetValue();
                if (ageResult.State != EResultState.Successful)
                {
                    return Result.Fail(ageResult.Fails);
                }
                // Only the age ranges are stored; the editor's AgeType is not copied into the
                // model.
                data.Age = ageResult.Data.Age;

                //性别
                Result<string> genderResult = this.Gender.GetValue();
                if (genderResult.State != EResultState.Successful)
                {
                    return Result.Fail(genderResult.Fails);
                }
                data.Gender = genderResult.Data;

                //手机型号
                Result<PlatformType> platformResult = this.Platform.GetValue();
                if (platformResult.State != EResultState.Successful)
                {
                    return Result.Fail(platformResult.Fails);
                }
                data.Platform = platformResult.Data;

                //智能拓量
                Result<IntelliExtendType> intelliResult = this.Intelli.GetValue();
                if (intelliResult.State != EResultState.Successful)
                {
                    return Result.Fail(intelliResult.Fails);
                }
                data.IntelliExtend = intelliResult.Data;

                //过滤转化类型投放历史用户
                Result<EFilterConverted> filterConvertedResult = this.FilterConverted.GetValue();
                if (filterConvertedResult.State != EResultState.Successful)
                {
                    return Result.Fail(filterConvertedResult.Fails);
                }
                // The enum is stored as its integer value.
                data.FilterConvertedLevel = (int)filterConvertedResult.Data;

                return _result.Success(data);
            }
            catch (Exception ex)
            {
                Log.Error(nameof(ModuleHostingTarget), ex);
                return _result.Fail(ex.Message);
            }
        }
        public override IResult ResultFilter()
        {
            // The popup's result filter runs the same validation as GetValue.
            return GetValue();
        }

        public void SetValue(AdDspTarget data)
        {
            // Null data leaves every editor unchanged.
            if (data == null) return;
            //受众
            TargetAudiencesData audiences = new TargetAudiencesData();
            audiences.Population = data.Population;
            audiences.ExcludePopulation = data.ExcludePopulation;
            audiences.PaidPopulation = data.PaidAudience;
            this.Audiences.SetValue(audiences);
            //拓量地区
            this.Regions.SetValue(data.Regions);
            //用户类型
            if (data.Regions is null || data.Regions.Length == 0)
            {
                // On load, visibility follows whether data.Regions is empty rather than the region
                // key. A null UserType is shown as 0.
                this.JwGroupBox_UserType.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_UserType.Visibility = Visibility.Visible;
                this.UserType.SetValue(data.UserType ?? 0);
            }
            //年龄
            MHostingAge age = new MHostingAge();
            // The age type is derived from the stored ranges. Null or empty gives 0, and more than
            // one range gives 1. A single range equal to one of the five preset brackets (18–23,
            // 24–30, 31–40, 41–49, 50–100) also gives 1, and any other single range gives 2. For
            // example, [{Min=18,Max=23}] gives 1, while [{Min=25,Max=35}] gives 2.
            if (data.Age is null || data.Age.Length == 0)
            {
                age.AgeType = 0;
            }
            else if (data.Age.Length != 1)
            {
                age.AgeType = 1;
            }
            else if (data.Age != null && data.Age.Length == 1
                && data.Age[0].Min == 18 && data.Age[0].Max == 23)
            {
                age.AgeType = 1;
            }
            else if (data.Age != null && data.Age.Length == 1
                && data.Age[0].Min == 24 && data.Age[0].Max == 30)
            {
                age.AgeType = 1;
            }
            else if (data.Age != null && data.Age.Length == 1
                && data.Age[0].Min == 31 && data.Age[0].Max == 40)
            {
                age.AgeType = 1;
            }
            else if (data.Age != null && data.Age.Length == 1
                && data.Age[0].Min == 41 && data.Age[0].Max == 49)
            {
                age.AgeType = 1;
            }
            else if (data.Age != null && data.Age.Length == 1
                && data.Age[0].Min == 50 && data.Age[0].Max == 100)
            {
                age.AgeType = 1;
            }
            else
            {
                age.AgeType = 2;
            }
            // The range array is passed to the editor as it came, whatever AgeType was chosen.
            age.Age = data.Age;
            this.Age.SetValue(age);

            //性别
            this.Gender.SetValue(data.Gender);
            //手机型号
            this.Platform.SetValue(data.Platform);
            //智能拓量
            this.Intelli.SetValue(data.IntelliExtend);
            // Slots 0 and 1 are cleared whatever age and gender were loaded. Slot 2 is read back
            // from the region editor, so this must run after Regions.SetValue.
            this.Intelli.SetStatus(0, false);
            this.Intelli.SetStatus(1, false);
            if (this.Regions.JwGroupBox_Regions.GetSelectedKey<int>() != 0)
            {
                this.Intelli.SetStatus(2, true);
            }
            else
            {
                this.Intelli.SetStatus(2, false);
            }
            //过滤转化类型投放历史用户
            this.FilterConverted.SetValue((EFilterConverted)(data.FilterConvertedLevel ?? 0));
            //已经处于投放中禁止修改
            this.Audiences.IsEnabled = false;
            // Every non-null load disables the audience, age, gender, platform and
            // converted-filter editors, and nothing in this class enables them again. Regions,
            // user type and Intelli stay editable. The converted-filter level is set just before
            // this, with null treated as 0.
            this.Age.IsEnabled = false;
            this.Gender.IsEnabled = false;
            this.Platform.IsEnabled = false;
            this.FilterConverted.IsEnabled = false;
        }
    }
}
