using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class EPaidUserHelper:IConvertEnumHelper
    {
    
        /// <summary>
        /// Built once at type initialization and never changed afterwards.
        /// </summary>
        static readonly Dictionary<string,EPaidUser> type = new Dictionary<string, EPaidUser>
        {
                        {"APP_PAID",EPaidUser.APP_PAID},
                {"ECOMMERCE_PAID",EPaidUser.ECOMMERCE_PAID},
                {"LATENT_VIR_PAY",EPaidUser.LATENT_VIR_PAY}        
                };
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static EPaidUser GetEnum(string aValue)
    	{
    		// APP_PAID stands only for null or empty input.
    		EPaidUser e = EPaidUser.APP_PAID;
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// The lookup is exact-case. On a miss, TryGetValue overwrites e with
    			// default(EPaidUser), the zero value.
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
