/*
 * Checks a crown style's five sub-chain name and link pairs and its small icon's two links,
 * returning one ValidResult with an error code for each failing column. The cell-list ValidModel
 * builds an MCrownStyle from edited cells, runs the model ValidModel on it and keeps only results
 * for columns that were edited. Each helper returns null when its field passes, so ValidModel adds
 * only non-null results. Sub chains 1 to 4 are always checked; sub chain 5 and the icon are
 * checked only when at least one field of their pair is set.
 */
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Valid
{
    /// <summary>
    /// 皇冠样式
    /// </summary>
    public class CrownStyleValid
    {
        /// <summary>
        /// The edited cells of one style (029 BCrownStyle.WordEditCommon: column name and new text each), checked as
        /// ValidModel checks them; only the results of those columns are given.
        /// </summary>
        public static List<ValidResult> ValidModel(List<LocalStatusModel> aChanges, long aCrownStyleId)
        {
            // Only the id and the fields below are filled in; the account id is not known here, so
            // the model check later runs with its default of 0.
            var model = new MCrownStyle { crownStyleId = aCrownStyleId };
            var table = Prilarix.Data.V3.Sem.CrownStyleEditor;
            // The two arrays line up by index, so names[i] and urls[i] are the name and link
            // columns of sub chain i+1.
            var names = new[] { table.SubChain1Name, table.SubChain2Name, table.SubChain3Name, table.SubChain4Name, table.SubChain5Name };
            var urls = new[] { table.SubChain1Url, table.SubChain2Url, table.SubChain3Url, table.SubChain4Url, table.SubChain5Url };
            for (int i = 0; i < 5; i++)
            {
                model.subChains[i] = new SubChainInfo { name = aChanges.Find(c => c.ColumnName == names[i].Name)?.Message, url = aChanges.Find(c => c.ColumnName == urls[i].Name)?.Message };
            }
            model.picInfo.picUploadUrl = aChanges.Find(c => c.ColumnName == table.PicOnlineUrl.Name)?.Message;
            model.picInfo.picVisitUrl = aChanges.Find(c => c.ColumnName == table.PicUrl.Name)?.Message;
            // The full check sees all five chains, so a rule can fire on an unedited column;
            // keeping only results whose ColumnName matches an edited cell limits the output to
            // what the user changed.
            return ValidModel(model).FindAll(r => aChanges.Exists(c => c.ColumnName == r.ColumnName));
        }

        /// <summary>
        /// Each chain passes its own error codes, so the numbers differ only in the final digit:
        /// 201011 to 201015 for names and 201111 to 201115 for links.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 对个模型验证
        /// </summary>
        /// <param name="model">皇冠样式</param>
        /// <param name="aAccId">账户id</param>
        /// <returns>输出验证结果</returns>
        public static List<ValidResult> ValidModel(MCrownStyle model, long aAccId = 0)
        {
            List<ValidResult> resultList = new List<ValidResult>();
            try
            {
                #region 子链1
                ValidResult resultSubName1 = ValidSubChainName(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain1Name, model.subChains[0].name, 201011);
                if (resultSubName1 != null) { resultList.Add(resultSubName1); }

                ValidResult resultSubUrl1 = ValidSubChainUrl(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain1Url, model.subChains[0].url, 201111, 2011111, aAccId);
                if (resultSubUrl1 != null) { resultList.Add(resultSubUrl1); }
                #endregion
                #region 子链2
                ValidResult resultSubName2 = ValidSubChainName(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain2Name, model.subChains[1].name, 201012);
                if (resultSubName2 != null) { resultList.Add(resultSubName2); }

                ValidResult resultSubUrl2 = ValidSubChainUrl(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain2Url, model.subChains[1].url, 201112, 2011121, aAccId);
                if (resultSubUrl2 != null) { resultList.Add(resultSubUrl2); }
                #endregion
                #region 子链3
                ValidResult resultSubName3 = ValidSubChainName(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain3Name, model.subChains[2].name, 201013);
                if (resultSubName3 != null) { resultList.Add(resultSubName3); }

                ValidResult resultSubUrl3 = ValidSubChainUrl(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain3Url, model.subChains[2].url, 201113, 2011131, aAccId);
                if (resultSubUrl3 != null) { resultList.Add(resultSubUrl3); }
                #endregion
                #region 子链4
                ValidResult resultSubName4 = ValidSubChainName(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain4Name, model.subChains[3].name, 201014);
                if (resultSubName4 != null) { resultList.Add(resultSubName4); }

                ValidResult resultSubUrl4 = ValidSubChainUrl(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain4Url, model.subChains[3].url, 201114, 2011141, aAccId);
                if (resultSubUrl4 != null) { resultList.Add(resultSubUrl4); }
                #endregion
                #region 子链5
                // Sub chain 5 also passes its link so the name rule can tell whether the chain is
                // in use at all.
                ValidResult resultSubName5 = ValidSubChainName(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain5Name, model.subChains[4].name, 201015, model.subChains[4].url);
                if (resultSubName5 != null) { resultList.Add(resultSubName5); }

                // The name is passed for the same reason, so an empty chain 5 raises neither a
                // name nor a link error.
                ValidResult resultSubUrl5 = ValidSubChainUrl(Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain5Url, model.subChains[4].url, 201115, 2011151, aAccId, model.subChains[4].name);
                if (resultSubUrl5 != null) { resultList.Add(resultSubUrl5); }
                #endregion
                #region 小图标
                //小图标链接外链地址
                ValidResult resultPicOnlineUrl = ValidPicOnlineUrl(Prilarix.Data.V3.Sem.CrownStyleEditor.PicOnlineUrl, model.picInfo.picUploadUrl, 201016, model.picInfo.picVisitUrl);
                if (resultPicOnlineUrl != null) { resultList.Add(resultPicOnlineUrl); }

                ValidResult resultPicUrl = ValidPicUrl(Prilarix.Data.V3.Sem.CrownStyleEditor.PicUrl, model.picInfo.picVisitUrl, 201116, 2011161, aAccId, model.picInfo.picUploadUrl);
                if (resultPicUrl != null) { resultList.Add(resultPicUrl); }
                #endregion
                //总字数验证
                ValidResult resultSubSum = ValidNameSum(model);
                // The total is checked even when single names have failed, so one call can report
                // both a name length error and a total error.
                if (resultSubSum != null) { resultList.Add(resultSubSum); }

                return resultList;
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and null is returned instead of a list, so
                // callers receive null rather than an empty result.
                LogHelper.log.Error("ValidModel", ex);
                return null;
            }
        }

        /// <summary>
        /// A name passes when its byte count in Encoding.Default is 6 to 16; for example "Sale" is
        /// 4 bytes and fails with the given code, while "Summer Sale" is 11 bytes and passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 子链名称字符限制6-16
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="value">字符串</param>
        /// <param name="errorCode">错误码</param>
        /// <param name="subChain5Url">子链5链接地址:子链5时有检查验证</param>
        /// <returns></returns>
		private static ValidResult ValidSubChainName(Prilarix.Data.V3.Column column, string value, long errorCode, string subChain5Url = "")
        {
            // Only sub chain 5 may be left empty: when its name and link are both null or empty it
            // is skipped; for chains 1 to 4 this test is always false.
            if (column.Name == Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain5Name.Name && string.IsNullOrEmpty(subChain5Url) && string.IsNullOrEmpty(value))
            {
                return null;
            }
            // A null name counts as zero bytes, so a missing name for chains 1 to 4 fails the 6
            // byte minimum.
            int byteCount = Encoding.Default.GetByteCount(value ?? "");
            if (byteCount < 6 || byteCount > 16)
            {
                return ValidCommon.GetValidCommon(errorCode, column.Name);
            }
            return null;
        }

        /// <summary>
        /// A link fails with the empty code when it is missing or only whitespace, otherwise with
        /// the domain code when ValidCommon.DomainValid rejects it for the account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 链接地址
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="value">字符串</param>
        /// <param name="emptyErrorCode">错误码:验证为空</param>
        /// <param name="domainErrorCode">错误码:验证非合法域名</param>
        /// <param name="accountId">账户id</param>
        /// <param name="subChain5Name">名称:子链5</param>
        /// <returns></returns>
        private static ValidResult ValidSubChainUrl(Prilarix.Data.V3.Column column, string value, long emptyErrorCode, long domainErrorCode, long accountId, string subChain5Name = "")
        {
            // Same opt-out as for the name: an empty sub chain 5 with no name is skipped.
            if (column.Name == Prilarix.Data.V3.Sem.CrownStyleEditor.SubChain5Url.Name && string.IsNullOrEmpty(subChain5Name) && string.IsNullOrEmpty(value))
            {
                return null;
            }
            // Trimming first means a link of only spaces is treated as empty rather than sent to
            // the domain check.
            if (value == null || string.IsNullOrEmpty(value.ToString().Trim()))
            {
                return ValidCommon.GetValidCommon(emptyErrorCode, column.Name);
            }
            // The trimmed link is what DomainValid sees, so leading or trailing spaces cannot make
            // a valid domain fail.
            string url = value.ToString().Trim();
            if (!ValidCommon.DomainValid(accountId, url, false))
            {
                return ValidCommon.GetValidCommon(domainErrorCode, column.Name);
            }
            return null;
        }

        /// <summary>
        /// The upload link only has a presence check and no domain check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ValidResult ValidPicOnlineUrl(Prilarix.Data.V3.Column column, string value, long errorCode, string visitUrl = "")
        {
            // With both icon links empty the icon is treated as unused and passes.
            if (string.IsNullOrEmpty(visitUrl) && string.IsNullOrEmpty(value))
            {
                return null;
            }
            // Reached only when the visit link is set, so the upload link is required just in that
            // case.
            if (string.IsNullOrEmpty(value))
            {
                return ValidCommon.GetValidCommon(errorCode, column.Name);
            }
            return null;
        }

        /// <summary>
        /// Works like ValidSubChainUrl but the opt-out depends on the upload link, not on the
        /// column name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ValidResult ValidPicUrl(Prilarix.Data.V3.Column column, string value, long emptyErrorCode, long domainErrorCode, long accountId, string uploadUrl = "")
        {
            // Both icon links empty means no icon, so nothing is checked.
            if (string.IsNullOrEmpty(uploadUrl) && string.IsNullOrEmpty(value))
            {
                return null;
            }
            // Here the upload link is set, so an empty visit link fails with the empty code.
            if (value == null || string.IsNullOrEmpty(value.ToString().Trim()))
            {
                return ValidCommon.GetValidCommon(emptyErrorCode, column.Name);
            }
            string url = value.ToString().Trim();
            if (!ValidCommon.DomainValid(accountId, url, false))
            {
                return ValidCommon.GetValidCommon(domainErrorCode, column.Name);
            }
            return null;
        }

        /// <summary>
        /// NoInlining keeps GetCurrentMethod reporting this method, whose name is used as the
        /// column of the total error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 总字数限制
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private static ValidResult ValidNameSum(MCrownStyle model)
        {
            // i starts at 0 and is never changed, so it adds nothing to the total.
            int i = 0;
            // A null name adds 0, so unused chains do not count toward the total.
            int sub1 = (model.subChains[0].name == null) ? 0 : Encoding.Default.GetByteCount(model.subChains[0].name);
            int sub2 = (model.subChains[1].name == null) ? 0 : Encoding.Default.GetByteCount(model.subChains[1].name);
            int sub3 = (model.subChains[2].name == null) ? 0 : Encoding.Default.GetByteCount(model.subChains[2].name);
            int sub4 = (model.subChains[3].name == null) ? 0 : Encoding.Default.GetByteCount(model.subChains[3].name);
            int sub5 = (model.subChains[4].name == null) ? 0 : Encoding.Default.GetByteCount(model.subChains[4].name);
            int total = i + sub1 + sub2 + sub3 + sub4 + sub5;
            // The limit is on the sum, not each name; five names of 9 bytes each pass the 6 to 16
            // rule alone but total 45, which exceeds 42 and fails with code 201017.
            if (total > 42)
            {
                return ValidCommon.GetValidCommon(201017, MethodBase.GetCurrentMethod().Name);
            }
            return null;
        }


    }
}
