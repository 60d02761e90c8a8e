using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class ENetworkTypeHelper:IConvertEnumHelper
    {
    
        static readonly Dictionary<string,ENetworkType> type = new Dictionary<string, ENetworkType>
        {
                        {"WIFI",ENetworkType.WIFI},
                {"NET_2G",ENetworkType.NET_2G},
                {"NET_3G",ENetworkType.NET_3G},
                {"NET_4G",ENetworkType.NET_4G}        
                };
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static ENetworkType GetEnum(string aValue)
    	{
    		// WIFI is kept only when the input is null or empty.
    		ENetworkType e = ENetworkType.WIFI;
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// The lookup is case-sensitive. On a miss, TryGetValue stores
    			// default(ENetworkType), the zero member, in e.
    			type.TryGetValue(aValue,out e);
    		}
    		return e;
    	}
         
         /// <summary>
         /// Parsing and conversion run again on every call; nothing is cached.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         public string GetEnumString(string aEnum)
         {
           return GetEnum(aEnum).GetAttachBinderData();
         }

            
    }
}
