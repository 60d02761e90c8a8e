/*
 * Converts marital-status text such as "MARRIED" to an EMaritalStatus member, then to a string.
 * GetEnum reads the static table below. GetEnumString, the instance method for IConvertEnumHelper,
 * passes GetEnum's result to the GetAttachBinderData extension.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class EMaritalStatusHelper:IConvertEnumHelper
    {
    
        /// <summary>
        /// Keys are the exact, case-sensitive member names. A repeated key would throw when the
        /// class is first initialized.
        /// </summary>
        static readonly Dictionary<string,EMaritalStatus> type = new Dictionary<string, EMaritalStatus>
        {
                        {"SINGLE",EMaritalStatus.SINGLE},
                {"PARENTING",EMaritalStatus.PARENTING},
                {"NEWLY_MARRIED",EMaritalStatus.NEWLY_MARRIED},
                {"MARRIED",EMaritalStatus.MARRIED},
                {"PARENTING_0",EMaritalStatus.PARENTING_0},
                {"PARENTING_0_6",EMaritalStatus.PARENTING_0_6},
                {"PARENTING_6_12",EMaritalStatus.PARENTING_6_12},
                {"PARENTING_12_24",EMaritalStatus.PARENTING_12_24},
                {"PARENTING_24_36",EMaritalStatus.PARENTING_24_36}        
                };
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static EMaritalStatus GetEnum(string aValue)
    	{
    		// Null or empty input returns SINGLE unchanged.
    		EMaritalStatus e = EMaritalStatus.SINGLE;
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// On a miss, TryGetValue writes the enum's zero value into e. So "married" gives
    			// default(EMaritalStatus), which is not necessarily SINGLE.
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
