using QuaveNor;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// The marketing purposes PlanCreatecontrol offers (its campaign type and optimize target
    /// boxes compare their keys with these). The numbers are a choice: no file shows them.
    /// </summary>
    public enum EnumCampaignType
    {
        Search = 1,
        NativeFeed = 2,
        ProfundImpact = 3,
        Shopping = 4,
    }

    /// <summary>
    /// A code of one of BaiduFeedEnumManager's tables; Value is its description there, the text
    /// PlanCreatecontrol compares with the description of the chosen target.
    /// </summary>
    public class BaiduFeedEnumCode
    {
        private readonly BaiduFeedEnum type;

        public BaiduFeedEnumCode(BaiduFeedEnum type, int code)
        {
            this.type = type;
            Code = code;
        }

        public int Code { get; }

        public string Value => BaiduFeedEnumManager.GetDescByCode(type, Code);
    }

    /// <summary>
    /// The plan subjects PlanCreatecontrol tells apart. The codes are a choice: no file shows them.
    /// </summary>
    public static class EnumSubject
    {
        public static readonly BaiduFeedEnumCode ProfundImpact = new BaiduFeedEnumCode(BaiduFeedEnum.Subject, 3);
        public static readonly BaiduFeedEnumCode Shopping = new BaiduFeedEnumCode(BaiduFeedEnum.Subject, 7);
        public static readonly BaiduFeedEnumCode Localpush = new BaiduFeedEnumCode(BaiduFeedEnum.Subject, 8);
    }

    /// <summary>
    /// The budget price types PlanCreatecontrol leaves out of its bid editor; Value is the code.
    /// The codes are a choice: no file shows them.
    /// </summary>
    public static class EnumBudgetPrice
    {
        public static readonly int? Tele = 1;
        public static readonly int? PopularSpread = 2;
    }

    /// <summary>
    /// The stored flag texts of a plan (Openurl "1" is the landing page, as ExportHelper reads it).
    /// </summary>
    public static class StaticValue
    {
        public const string True = "1";
        public const string False = "0";
    }
}
