/*
 * Provides a popup panel for choosing how repeated keywords are matched and handled. It starts
 * from the last saved choices and saves the user's choices again when its result is taken. The
 * constructor runs InitControl. InitControl wires the mode radio buttons, applies default checks,
 * then loads the stored setting and copies it onto the controls. When the popup asks for its
 * result, ResultFilter calls GetValue. GetValue reads the controls into a new setting through
 * GetReturnModel, saves it with SettingManager and returns it wrapped in Result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Common;
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Interaction logic for ModuleRepeatKeywordConfig.xaml
    /// </summary>
    public partial class ModuleRepeatKeywordConfig : UserControlPopup, IResultFilter<DelRepeatKeywordSetting>
    {
        /// <summary>
        /// Holds the setting built by the most recent GetValue call; it is replaced each time, not
        /// updated in place.
        /// </summary>
        DelRepeatKeywordSetting ReturnModel = new DelRepeatKeywordSetting();
        DBIndex _DBIndex = null;
        /// <summary>
        /// One Result instance per control; GetValue returns what its Success call gives for the
        /// new setting.
        /// </summary>
        public Result<DelRepeatKeywordSetting> Result { get; } = new Result<DelRepeatKeywordSetting>();

        public ModuleRepeatKeywordConfig()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because InitControl uses the named controls that
            // the XAML creates.
            InitControl();
        }

        public void SetDbindex(DBIndex _DB)
        {
            _DBIndex = _DB;
        }


        public  void InitControl()
        {
            // Handlers are attached before the defaults below are set, so checking DiffMode on the
            // next lines already raises IsDiffMode_Checked and disables the same-phrase checkbox.
            this.RadioButton_DiffMode.Checked += IsDiffMode_Checked;
            this.RadioButton_SameMode.Checked += IsSameMode_Checked;
            this.RadioButton_DiffMode.IsChecked = true;
            this.RadioButton_InAccount.IsChecked = true;
            this.RadioButton_SaveAll.IsChecked = true;


            // With no stored setting, a default is built and saved at once, so the next load finds
            // one: different mode, whole account, nothing hidden, keep all in group.
            DelRepeatKeywordSetting obj = SettingManager.LoadDelRepeatKeywordSetting();
            if (obj == null)
            {
                obj = new DelRepeatKeywordSetting();
                obj.IsSameMode = false;
                obj.IsSamePhrash = false;
                obj.TargetType = EMaterialType.TypeAccount;
                obj.IsUnShowDeleatedKeyword = false;
                obj.IsUnShowPausedKeyword = false;
                obj.IsSaveAllInGroup = true;
                SettingManager.SaveDelRepeatKeywordSetting(obj);
            }

            if (obj != null)
            {
                // The same-phrase checkbox is only restored in same mode; in different mode it is
                // left as it is and stays disabled by the DiffMode handler.
                if (obj.IsSameMode == true)
                {
                    this.RadioButton_SameMode.IsChecked = true;
                    if (obj.IsSamePhrash == true)
                    {
                        this.Checkbox_SamePhrase.IsChecked = true;
                    }
                    else
                        this.Checkbox_SamePhrase.IsChecked = false;

                }
                else
                {
                    this.RadioButton_DiffMode.IsChecked = true;
                }


            }

            if (obj !=null)
            {
                // Any TargetType other than plan or group shows as the account choice.
                switch(obj.TargetType)
                {
                    case EMaterialType.TypeAccount:
                        this.RadioButton_InAccount.IsChecked = true;
                        break;
                    case EMaterialType.TypePlan:
                        this.RadioButton_InPlan.IsChecked = true;
                        break;
                    case EMaterialType.TypeGroup:
                        this.RadioButton_InGroup.IsChecked = true;
                        break;
                    default:
                        this.RadioButton_InAccount.IsChecked = true;
                        break;
                }
            }
            else
            {
                this.RadioButton_InAccount.IsChecked = true;
            }
            if (obj != null)
            {
                if (obj.IsUnShowDeleatedKeyword)
                {
                    this.CheckBox_UnShowDelKeyword.IsChecked = true;
                }
                else
                {
                    this.CheckBox_UnShowDelKeyword.IsChecked = false;
                }


            }
            if (obj != null)
            {
                if (obj.IsUnShowPausedKeyword)
                {
                    this.CheckBox_UnShowPausedKeyword.IsChecked = true;
                }
                else
                {
                    this.CheckBox_UnShowPausedKeyword.IsChecked = false;
                }


            }
            if (obj != null)
            {
                // Only an explicit false selects the single option; otherwise keep-all stays
                // checked.
                if (obj.IsSaveAllInGroup == false)
                {
                    this.RadioButton_SaveSingle.IsChecked = true;
                }
                else
                {
                    this.RadioButton_SaveAll.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Different mode makes the same-phrase option meaningless, since GetReturnModel reads it
        /// only in same mode. Any exception from the InvokeHelper call is logged, not rethrown.
        /// </summary>
        private void IsDiffMode_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    this.Checkbox_SamePhrase.IsEnabled = false;
                }, null, true);
            }
            catch (Exception ex)
            {
                QuaveNor.LogHelper.Error(ex);
            }
        }


        /// <summary>
        /// Same mode re-enables the same-phrase checkbox so it can be changed; errors are logged as
        /// in the DiffMode handler.
        /// </summary>
        private void IsSameMode_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    this.Checkbox_SamePhrase.IsEnabled = true;
                }, null, true);
            }
            catch (Exception ex)
            {
                QuaveNor.LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// IsChecked is a nullable bool, so each test compares with true and treats null as
        /// unchecked. If an exception occurs, it is logged and the partly filled model is still
        /// returned.
        /// </summary>
        public DelRepeatKeywordSetting GetReturnModel()
        {
            DelRepeatKeywordSetting returnModel = new DelRepeatKeywordSetting();
            try
            {
                if (this.RadioButton_SameMode.IsChecked == true)
                {
                    returnModel.IsSameMode = true;
                    if (this.Checkbox_SamePhrase.IsChecked == true)
                    {
                        // IsSamePhrash is set only in same mode; in different mode it keeps the
                        // new object's default value.
                        returnModel.IsSamePhrash =true;
                    }
                    else
                    {
                        returnModel.IsSamePhrash = false;
                    }
                }
                else
                {
                    returnModel.IsSameMode = false;
                }

                if (this.RadioButton_InAccount.IsChecked == true)
                {
                    returnModel.TargetType = EMaterialType.TypeAccount;

                }
                else if (this.RadioButton_InPlan.IsChecked == true)
                {
                    returnModel.TargetType = EMaterialType.TypePlan;
                }
                else
                {
                    returnModel.TargetType = EMaterialType.TypeGroup;
                }

                if (this.CheckBox_UnShowDelKeyword.IsChecked == true)
                {
                    returnModel.IsUnShowDeleatedKeyword = true;
                }
                else
                {
                    returnModel.IsUnShowDeleatedKeyword = false;
                }

                if (this.CheckBox_UnShowPausedKeyword.IsChecked == true)
                {
                    returnModel.IsUnShowPausedKeyword = true;
                }
                else
                {
                    returnModel.IsUnShowPausedKeyword = false;
                }

                if (this.RadioButton_SaveAll.IsChecked == true)
                {
                    returnModel.IsSaveAllInGroup = true;
                }
                else
                {
                    returnModel.IsSaveAllInGroup = false;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return returnModel;
        }

        /// <summary>
        /// Called when the popup asks for its result; delegates to GetValue, so taking the result
        /// also saves the setting.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<DelRepeatKeywordSetting> GetValue()
        {
            // Build, save, then wrap: the saved setting is what InitControl loads the next time
            // the control is created.
            ReturnModel = GetReturnModel();
            SettingManager.SaveDelRepeatKeywordSetting(ReturnModel);
            return Result.Success(ReturnModel);
        }

        public void SetValue(DelRepeatKeywordSetting data)
        {
        }
    }
}
