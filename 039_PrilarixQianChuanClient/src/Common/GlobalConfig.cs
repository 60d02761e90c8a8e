// The constants the QianChuan screens name (GroupControl's column titles and export, IdeaControl's tracking, UploadVideoToAcc's logs)
// that no part holds. No file shows their values: each is a choice, the text its callers need.
namespace Prilarix.QianChuan.Client.Common
{
    internal static class GlobalConfig
    {
        // Units appended to the titles of the amount (_yuan, _yuanfen) and ratio (_bizi) columns: a choice.
        internal const string CoinUnit = "(元)";
        internal const string CoinAmountUnit = "(元)";
        internal const string CoinRatioUnit = "(%)";

        // The export text of an empty amount: a choice, the "0" the export writes for amounts that are not positive.
        internal const string CoinUnitDefault = "0";
    }

    // The log texts of the upload screen's failures (UploadVideoToAcc): a choice, each its own name.
    internal static class ECode
    {
        internal const string UploadVideoInitError = "UploadVideoInitError";
        internal const string UploadVideoToAccError = "UploadVideoToAccError";
        internal const string UploadVideoToAccSubmitError = "UploadVideoToAccSubmitError";
        internal const string UploadImageToAccSelectMaterialFileError = "UploadImageToAccSelectMaterialFileError";
    }

    internal static class JwQCAppHelper
    {
        // The module name the creative screen's tracking events carry: a choice, the screen's tab name.
        internal const string TrackModuleName = "创意";
    }
}

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    internal static class ProductEnum
    {
        // BatchAddMaterialMatch's match rule: its JwGroupBox_Match is given no items, so the key it reads
        // is 0; Grid (account × plan × audience × idea group) takes 0 as its value (a choice).
        internal enum BatchAddRuleType
        {
            Grid = 0
        }
    }
}
