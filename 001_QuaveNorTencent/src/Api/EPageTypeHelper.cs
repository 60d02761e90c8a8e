using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class EPageTypeHelper:IConvertEnumHelper
    {
    
        static readonly Dictionary<string,EPageType> type = new Dictionary<string, EPageType>
        {
                        {"PAGE_TYPE_DEFAULT",EPageType.PAGE_TYPE_DEFAULT},
                {"PAGE_TYPE_TSA_APP",EPageType.PAGE_TYPE_TSA_APP},
                {"PAGE_TYPE_TSA_WEB_NONE_ECOMMERCE",EPageType.PAGE_TYPE_TSA_WEB_NONE_ECOMMERCE}        
                };
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static EPageType GetEnum(string aValue)
    	{
    		// PAGE_TYPE_DEFAULT is returned for null or empty input.
    		EPageType e = EPageType.PAGE_TYPE_DEFAULT;
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// For example, "PAGE_TYPE_TSA_APP" gives PAGE_TYPE_TSA_APP. An unknown or
    			// lower-case string sets e to default(EPaidUser) — correction: to
    			// default(EPageType), the zero member.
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
