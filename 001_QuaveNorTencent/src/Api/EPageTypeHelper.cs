using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Maps landing page type codes to EPageType and back.
    /// </summary>
    public class EPageTypeHelper:IConvertEnumHelper
    {
    
        /// <summary>
        /// Keys are exact, case-sensitive codes.
        /// </summary>
        static readonly Dictionary<string,EPageType> type = new Dictionary<string, EPageType>
        {
                        {"PAGE_TYPE_DEFAULT",EPageType.PAGE_TYPE_DEFAULT},
                {"PAGE_TYPE_TSA_APP",EPageType.PAGE_TYPE_TSA_APP},
                {"PAGE_TYPE_TSA_WEB_NONE_ECOMMERCE",EPageType.PAGE_TYPE_TSA_WEB_NONE_ECOMMERCE},
                // The canvas member's name is misspelt, so its code cannot be parsed by name.
                {"PAGE_TYPE_CANVAS",EPageType.PAGE_TYPxE_CANVAS}        
                };
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static EPageType GetEnum(string aValue)
    	{
    		// PAGE_TYPE_DEFAULT is returned only for null or empty input.
    		EPageType e = EPageType.PAGE_TYPE_DEFAULT;
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// A code missing from the table is parsed by enum name; if that fails too,
    			// e is default(EPageType), the value-0 member.
    			if (!type.TryGetValue(aValue,out e))
    			{
    				System.Enum.TryParse(aValue, out e);
    			}
    		}
    		return e;
    	}
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         public string GetEnumString(string aEnum)
         {
           // Converts via GetEnum, so unknown codes return the fallback's string.
           return GetEnum(aEnum).GetAttachBinderData();
         }

            
    }
}
