using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class ENetworkOperatorHelper:IConvertEnumHelper
    {
    
        static readonly Dictionary<string,ENetworkOperator> type = new Dictionary<string, ENetworkOperator>
        {
                        {"CMCC",ENetworkOperator.CMCC},
                {"CUC",ENetworkOperator.CUC},
                {"CTC",ENetworkOperator.CTC}        
                };
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static ENetworkOperator GetEnum(string aValue)
    	{
    		// Returned for null or empty input; any other string is decided by the lookup below.
    		ENetworkOperator e = ENetworkOperator.CMCC;
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// A miss sets e to the enum's zero value, which is CMCC only if that member is
    			// zero.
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
