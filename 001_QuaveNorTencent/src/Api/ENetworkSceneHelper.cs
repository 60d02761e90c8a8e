using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class ENetworkSceneHelper:IConvertEnumHelper
    {
    
        /// <summary>
        /// The table is only read after type initialization. Adding a duplicate key would throw
        /// during that initialization.
        /// </summary>
        static readonly Dictionary<string,ENetworkScene> type = new Dictionary<string, ENetworkScene>
        {
                        {"PUBLIC_PLACE",ENetworkScene.PUBLIC_PLACE},
                {"HOME",ENetworkScene.HOME},
                {"COMPANY",ENetworkScene.COMPANY},
                {"SCHOOL",ENetworkScene.SCHOOL}        
                };
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static ENetworkScene GetEnum(string aValue)
    	{
    		ENetworkScene e = ENetworkScene.PUBLIC_PLACE;
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// Example: "HOME" gives HOME, "" gives PUBLIC_PLACE, and "Home" misses and gives
    			// default(ENetworkScene).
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
