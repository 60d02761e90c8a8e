/*
 * Turns form-field column descriptions into a JSON string and provides small helpers that build
 * property dictionaries and strip name prefixes. GetCidData serializes a list of two lists: the
 * caller's models first, then extra meta fields that depend on which columns were passed. The URL
 * and text-length helpers each return a new dictionary keyed by shared key constants, so callers
 * can change their result without affecting other callers.
 */
using System;
using System.Collections.Generic;

using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        private static string GetCidData(List<JwCModel> aModels, SqlColumn aJianLiao = null, SqlColumn aFuJianLiao = null, SqlColumn aFaBuTuiGuang = null, SqlColumn aZiDingYi = null)
        {
            // The result is always a two-element outer list, so index 0 holds the caller's models
            // and index 1 the meta list, even when the meta list is empty.
            List<List<JwCModel>> jwcssss = new List<List<JwCModel>>();
            jwcssss.Insert(0, aModels);

            List<JwCModel> metas = new List<JwCModel>();
            // The three meta fields are added as a group, only when both the first and third
            // columns are given; each Cid is the column Name prefixed with "meta".
            if (aJianLiao != null && aFaBuTuiGuang != null)
            {
                metas.Add(new JwCModel()
                {
                    ContentType = EContentType.DropDownList,
                    Title = aJianLiao.Title,
                    Cid = "meta" + aJianLiao.Name,
                    ContentPropertys = new Dictionary<string, string>()
                    {
                        { "ItemSource", MyJson.SerializeObject(CommonDataSource.GetPauseDataSource()) }
                    }
                });
                metas.Add(new JwCModel()
                {
                    ContentType = EContentType.DropDownList,
                    Title = aFuJianLiao.Title,
                    Cid = "meta" + aFuJianLiao.Name,
                    ContentPropertys = new Dictionary<string, string>()
                    {
                        { "ItemSource", MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource()) }
                    }
                });
                metas.Add(new JwCModel()
                {
                    ContentType = EContentType.NumberRange,
                    Title = aFaBuTuiGuang.Title,
                    Cid = "meta" + aFaBuTuiGuang.Name,
                });
            }
            if (aZiDingYi != null)
            {
                // This field is added on its own, so it can appear with or without the three
                // fields above.
                metas.Add(BuildJwCModel(EContentType.FuJianModel, aZiDingYi.Column, new Dictionary<string, string>() { { "FuJianModelType", "QiYeFuJian" } }, "文件"));
            }
            jwcssss.Add(metas);
            var chuanny = MyJson.SerializeObject(jwcssss);
            return chuanny;
        }
        /// <summary>
        /// Drops everything up to and including the first underscore, e.g. "ab_cd_ef" gives
        /// "cd_ef", while a name without an underscore comes back unchanged.
        /// </summary>
        public static string GetName(String aName)
        {
            string[] splits = aName.Split(new char[] { '_' });
            if (splits == null || splits.Length == 0)
            {
                return null;
            }
            if (splits.Length == 1)
            {
                return aName;
            }
            // The index skips the first segment and its underscore; for "ab_" it is 3, which
            // equals the length, so the name is returned whole.
            int index = splits[0].Length + 1;
            if (aName.Length <= index)
            {
                return aName;
            }
            return aName.Substring(index);
        }
        public static Dictionary<string, string> DefaultTargetUrlDic()
        {
            var diccc = new Dictionary<string, string>()
            {
                 { TargetKey, TargetKeyTargetvalue },
                { PostfixKey, TargetTargetPostfix },
                { PrefixKey, TargetTargetPrefix }
            };
            return diccc;
        }
        public static Dictionary<string, string> DefaultShowUrlDic()
        {
            return new Dictionary<string, string>()
            {
                { TargetKey, ShowKeyTargetvalue },
                { PostfixKey, TargetTargetPostfix },
                { PrefixKey, TargetTargetPrefix },
                { SubProtocalKey, TargetTargetPostfix }
            };
        }

        /// <summary>
        /// The postfix entry is always present; the limits are added only when given, e.g. aMin = 2
        /// adds MinKey with "2" and leaves MaxKey out.
        /// </summary>
        public static Dictionary<string, string> TextLengthDic( int? aMin = null, int?aMax = null)
        {
            var result = new Dictionary<string, string>() { { PostfixKey, TargetTargetPostfix } };

            if (aMin != null)
            {
                result.Add(MinKey, aMin.ToString());
            }
            if (aMax != null)
            {
                result.Add(MaxKey, aMax.ToString());
            }
            return result;
        }
    }
}
