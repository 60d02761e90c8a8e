using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class EMobileUnionHelper:IConvertEnumHelper
    {
    
        static readonly Dictionary<string,EMobileUnion> type = new Dictionary<string, EMobileUnion>
        {
                        {"MOBILE_UNION_IN_WECHAT",EMobileUnion.MOBILE_UNION_IN_WECHAT},
                {"MOBILE_UNION_GAME_ADVERTISER_PECULIAR",EMobileUnion.MOBILE_UNION_GAME_ADVERTISER_PECULIAR},
                {"MOBILE_UNION_READ_ADVERTISER",EMobileUnion.MOBILE_UNION_READ_ADVERTISER},
                {"MOBILE_UNION_REWARDED_MEDIA",EMobileUnion.MOBILE_UNION_REWARDED_MEDIA},
                {"MOBILE_UNION_SMB_CUSTOMIZATION",EMobileUnion.MOBILE_UNION_SMB_CUSTOMIZATION}        
                };
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static EMobileUnion GetEnum(string aValue)
    	{
    		// This preset value is kept only for null or empty input, because any lookup
    		// overwrites it.
    		EMobileUnion e = EMobileUnion.MOBILE_UNION_IN_WECHAT;
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// Matching is exact and case-sensitive. An unknown string such as
    			// "mobile_union_in_wechat" leaves e as default(EMobileUnion), the zero value.
    			type.TryGetValue(aValue,out e);
    		}
    		return e;
    	}
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         public string GetEnumString(string aEnum)
         {
           return GetEnum(aEnum).GetAttachBinderData();
         }

            
    }
}
