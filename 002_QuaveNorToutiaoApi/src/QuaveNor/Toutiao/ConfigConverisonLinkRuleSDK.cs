// The conversion-link rule that 065's copy screens start their conversion choice from
// (GetConvData: ConfigConverisonLinkRuleSDK.BREAK_DOWN_FACT()), which no part holds: written from that
// caller, with only the members it reads.
namespace QuaveNor.Toutiao
{
    public class ConfigConverisonLinkRuleSDK
    {
        public string TRACK { get; set; }
        public string TRACK_NAME { get; set; }
        public string WITHOUT_TRACK { get; set; }
        public string WITHOUT_TRACK_NAME { get; set; }

        // The values are a choice (no file shows them): no action is preset, so a copy carries no
        // conversion or deep conversion action until the conversion popup picks one.
        public static ConfigConverisonLinkRuleSDK BREAK_DOWN_FACT()
        {
            return new ConfigConverisonLinkRuleSDK();
        }
    }
}
