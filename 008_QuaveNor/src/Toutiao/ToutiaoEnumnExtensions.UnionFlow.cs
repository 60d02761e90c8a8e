/*
 * Extension methods that turn three enum types into fixed Chinese display labels, each through a
 * plain switch with one literal string per listed member. The three ToDesc overloads share no
 * state, need no call order and can be used independently; the compiler picks the overload from
 * the enum type of the receiver. Any value without a matching case, such as an integer cast to the
 * enum, returns an empty string rather than throwing or returning null.
 */
using System.Runtime.CompilerServices;
namespace QuaveNor.Toutiao
{
    public static partial class ToutiaoEnumnExtensions
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers, so it always runs
        /// as its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ESource data)
        {
            // Labels are matched by enum member, not by numeric value, so reordering or
            // renumbering the enum leaves the mapping intact.
            switch (data)
            {
               case ESource.CUSTOM_AUDIENCE_TYPE_UPLOAD:
               return "上传文件";
             case ESource.CUSTOM_AUDIENCE_TYPE_EXTEND:
             
               return "定向扩展";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_OPERATE:
             
               return "自然用户";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_RULE:
             
               return "规则筛选";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_DATA_SOURCE:
             
               return "数据源接入(代码包)";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_THIRD_PARTY:
             
               return "第三方人群";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_BRAND:
             
               return "品牌弹窗人群";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_FRIEND:
             
               return "抖音好友";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_THEME:
             
               return "专项定向";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_FINANCE:
             
               return "金融风控";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_PACK_RULE:
             
               return "规则包";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_ONE_KEY:
             
               return "一键起量";
             
             
               case ESource.CUSTOM_AUDIENCE_TYPE_DOU_PLUS:
             
               return "DOU+数据源";

                // An empty result means the value has no label; callers that show it get a blank
                // field, not an exception.
                default: return string.Empty;
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EUnionStatus data)
        {
            // Only the two flow-package states have labels; any other value takes the default
            // branch.
            switch (data)
            {
                case EUnionStatus.FLOW_PACKAGE_ENABLE:
                    return "走流量包";
                case EUnionStatus.FLOW_PACKAGE_DISABLE:
                    return "不走流量包";
                default: return string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EFlowPackageType data)
        {
            // Each of the three package types has its own label, and any unlisted value returns an
            // empty string.
            switch (data)
            {
                case EFlowPackageType.CUSTOMIZE:
                    return "用户自定义";
                case EFlowPackageType.FEATURED:
                    return "平台推荐";
                case EFlowPackageType.SYSTEM:
                    return "系统";
                default: return string.Empty;
            }
        }
    }
}
