namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// The language layer the Baidu feed screens call (LangModule.Current.CurrentLangModule.Get,
    /// LangHelper.Get, LangHelper.LangI), written from those calls. No part holds the client's text
    /// tables, so, like the other text tables no part holds, every lookup answers its key.
    /// </summary>
    public class LangModule
    {
        public static LangModule Current { get; } = new LangModule();

        /// <summary>The module of the language in use (there is one).</summary>
        public LangModule CurrentLangModule => this;

        public string Get(LangKeyEnum aKey) => aKey.ToString();
    }

    public static class LangHelper
    {
        public static string Get(LangKeyEnum aKey) => LangModule.Current.CurrentLangModule.Get(aKey);

        public static string LangI(string aKey) => aKey;
    }

    /// <summary>The text keys the screens name, numbered in order (a choice).</summary>
    public enum LangKeyEnum
    {
        AddConditionAndInitFail,
        BidSet2,
        BudgetCanNotLow,
        BudgetTooLow,
        CheckRemoveTempFirstPart,
        CheckRemoveTempSecondPart,
        ChooseOneLine,
        ClickAddFilterFail,
        ClickAdvFilterFail,
        CommonCount,
        CommonFunctionNoteSetting,
        CreateCommandFail,
        DescSetFail,
        DialogTitleTips,
        DoDescSetFail,
        DoSetTagFail,
        EditAccPrice,
        EditAdvCondition,
        EditBidInfoFail,
        EditOperatFail,
        EditStationAccountTagFail,
        ExportFail,
        GetColumnFail,
        GetColumnFilterFail,
        GetDBIndexFail,
        GetSmartDayFail,
        HowOperator2,
        InitConditionTempFail,
        InitFail,
        ModifySuccessNumber,
        ModuleLabelSetting,
        ModulePriceTitle,
        ModuleSetNoteTitle,
        RefreshControlFail,
        RemoveConditionTempFail,
        ResetColumnFail,
        SetTagFail,
        SetTagKey,
        SetTemplateWhereFail,
        ShowAdvFilterDialogFail,
        SummaryRowFail,
        TagSet_DesctSet,
        TrackSetNote,
        UnitYuan,
    }
}
