/*
 * Loads and saves advanced-search filter templates through LocalUtil under the key string passed
 * in, and supplies the comparison operators each filter kind offers. On load, each stored config
 * is converted with ConvertTemplate into an MSearchTemplates collection. On save, each template
 * goes through MAdvSearchTemplateConfig.Init and the list is sorted by name before writing.
 */
using Prilarix.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using Prilarix.LanmeNia.Client.Controls;
using Prilarix.LanmeNia.Client.Controls.AdvSearch;
using Prilarix.HuiChuan.Client.Controls.AdvSearch;

namespace Prilarix.LanmeNia.Client.Controls.AdvSearch
{
    /// <summary>
    /// 高級搜索配置處理
    /// </summary>
    internal class ConfigHelper
    {
        /// <summary>
        /// Any exception during reading or conversion is logged. The collection built so far is
        /// then returned, so callers may get a partial collection but never null.
        /// </summary>
        internal static MSearchTemplates GetUserAllTempkates(string str)
        {
            MSearchTemplates config = new MSearchTemplates();
            try
            {
                var tempkates = LocalUtil.GetConfigTempkates(str, null);
                // A null result from the store yields an empty collection rather than an error.
                if (tempkates != null)
                {
                    foreach (var item in tempkates)
                    {
                        var model = item.ConvertTemplate();
                        config.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("乾坤配置文件獲取過濾模板失敗", ex);
            }
            return config;
        }

        /// <summary>
        /// Each call builds a new list, so callers can change it without affecting others.
        /// </summary>
        internal static List<MSearchWhereSign> GetWhereSignList(FilterEnum type)
        {
            switch (type)
            {
                // Enum filters offer only equality and inequality.
                case FilterEnum.EnumFilter:
                    return new List<MSearchWhereSign>()
                    {
                        new MSearchWhereSign(){ Value=EFilterSign.Eq,   Desc= EFilterSign.Eq.GetAttachBinderData() },
                        new MSearchWhereSign(){ Value=EFilterSign.NotEq,Desc= EFilterSign.NotEq.GetAttachBinderData() },
                    };
                case FilterEnum.DigitFilter:
                case FilterEnum.DateFilter:
                    // Digit and date filters share these eight operators. The Between label
                    // appends a note that the minimum is inclusive and the maximum exclusive; for
                    // example, min 1 and max 5 admit 1 up to but not including 5.
                    return new List<MSearchWhereSign>()
                    {
                        new MSearchWhereSign(){Value=EFilterSign.Eq,Desc=EFilterSign.Eq.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.NotEq,Desc=EFilterSign.NotEq.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.Lt,Desc=EFilterSign.Lt.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.Gt,Desc=EFilterSign.Gt.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.LtEq,Desc=EFilterSign.LtEq.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.GtEq,Desc=EFilterSign.GtEq.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.Between,Desc=EFilterSign.Between.GetAttachBinderData()+"(最小值≤值<最大值)"},
                        new MSearchWhereSign(){Value=EFilterSign.NotBetween,Desc=EFilterSign.NotBetween.GetAttachBinderData()},
                    };
                case FilterEnum.TextFilter:
                    // Text filters add the four string-matching operators to equality and
                    // inequality, and keep the same range pair with its note.
                    return new List<MSearchWhereSign>()
                    {
                        new MSearchWhereSign(){Value=EFilterSign.Eq,Desc=EFilterSign.Eq.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.NotEq,Desc=EFilterSign.NotEq.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.StartsWith,Desc=EFilterSign.StartsWith.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.Contains,Desc=EFilterSign.Contains.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.EndsWith,  Desc=EFilterSign.EndsWith.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.NotContains,Desc=EFilterSign.NotContains.GetAttachBinderData()},
                        new MSearchWhereSign(){Value=EFilterSign.Between,Desc=EFilterSign.Between.GetAttachBinderData()+"(最小值≤值<最大值)"},
                        new MSearchWhereSign(){Value=EFilterSign.NotBetween,Desc=EFilterSign.NotBetween.GetAttachBinderData()},
                    };
                // Any other filter kind throws, with the kind's name in the message.
                default: throw new Exception("暫時不存在該類型過濾條件" + type.ToString());
            }
        }

        /// <summary>
        /// Returns LocalUtil's result flag. Unlike loading, exceptions here are not caught, so they
        /// reach the caller.
        /// </summary>
        internal static bool SetUserTemplates(string str, MSearchTemplates list)
        {
            var config = new List<MAdvSearchTemplateConfig>();
            foreach (var item in list)
            {
                var templateConfig = new MAdvSearchTemplateConfig();
                templateConfig.Init(item);
                config.Add(templateConfig);
            }
            // string.CompareTo is a culture-sensitive comparison, so the saved order follows the
            // current culture's rules regardless of input order.
            config.Sort((x, y) => x.TemplateName.CompareTo(y.TemplateName));
            return LocalUtil.SetConfigTempkates(str, config);
        }
    }
}
