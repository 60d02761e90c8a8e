// The setting popup of the one-click repeat keyword removal that KeywordControl opens
// (ModuleRepeatKeywordConfig) and no part held for this client: written in its plainest form from its
// caller and the setting it edits (DelRepeatKeywordSetting), after the Baidu SEM client's popup (part 028):
// the saved setting is shown, and OK saves the one chosen (SettingManager), which the caller then reads.
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ModuleRepeatKeywordConfig : UserControlPopup, IResultFilter<DelRepeatKeywordSetting>
    {
        public Result<DelRepeatKeywordSetting> Result { get; private set; } = new Result<DelRepeatKeywordSetting>();

        public ModuleRepeatKeywordConfig()
        {
            InitializeComponent();
            RadioAccount.Content = ERepeatKeywordRange.RepeatKeywordInAccount.GetAttachBinderData();
            RadioPlan.Content = ERepeatKeywordRange.RepeatKeywordInPlan.GetAttachBinderData();
            RadioGroup.Content = ERepeatKeywordRange.RepeatKeywordInGroup.GetAttachBinderData();
            SetValue(SettingManager.LoadDelRepeatKeywordSetting());
        }

        public override IResult ResultFilter()
        {
            var result = GetValue();
            SettingManager.SaveDelRepeatKeywordSetting(result.Data);
            return result;
        }

        public Result<DelRepeatKeywordSetting> GetValue()
        {
            var setting = new DelRepeatKeywordSetting
            {
                TargetType = RadioPlan.IsChecked == true ? EMaterialType.Plan : RadioGroup.IsChecked == true ? EMaterialType.Group : EMaterialType.Account,
                IsSameMode = CheckSameMode.IsChecked == true,
                IsSamePhrash = CheckSamePhrash.IsChecked == true,
                IsUnShowDeleatedKeyword = CheckUnShowDeleted.IsChecked == true,
                IsUnShowPausedKeyword = CheckUnShowPaused.IsChecked == true,
                IsSaveAllInGroup = CheckSaveAllInGroup.IsChecked == true,
            };
            return Result.Success(setting);
        }

        public void SetValue(DelRepeatKeywordSetting data)
        {
            if (data == null)
            {
                return;
            }
            RadioPlan.IsChecked = data.TargetType == EMaterialType.Plan;
            RadioGroup.IsChecked = data.TargetType == EMaterialType.Group;
            RadioAccount.IsChecked = data.TargetType != EMaterialType.Plan && data.TargetType != EMaterialType.Group;
            CheckSameMode.IsChecked = data.IsSameMode;
            CheckSamePhrash.IsChecked = data.IsSamePhrash;
            CheckUnShowDeleted.IsChecked = data.IsUnShowDeleatedKeyword;
            CheckUnShowPaused.IsChecked = data.IsUnShowPausedKeyword;
            CheckSaveAllInGroup.IsChecked = data.IsSaveAllInGroup;
        }
    }
}
