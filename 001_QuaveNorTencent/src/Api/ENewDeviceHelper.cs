using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class ENewDeviceHelper:IConvertEnumHelper
    {
    
        static readonly Dictionary<string,ENewDevice> type = new Dictionary<string, ENewDevice>
        {
                        {"IOS",ENewDevice.IOS},
                {"ANDROID",ENewDevice.ANDROID}        
                };
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static ENewDevice GetEnum(string aValue)
    	{
    		// Null or empty input returns IOS.
    		ENewDevice e = ENewDevice.IOS;
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// Only the two exact uppercase keys match. For example, "ios" gives
    			// default(ENewDevice), the zero value.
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
