using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public class EOptimizationGoalHelper:IConvertEnumHelper
    {
    
        /// <summary>
        /// Each key is the exact name of the member it maps to. Adding a goal therefore means
        /// adding a member to EOptimizationGoal and a matching line here. The collection
        /// initializer calls Add, so a duplicated key throws while the type initializes, and every
        /// later use of the class then fails with a TypeInitializationException. Lookups use the
        /// default comparer, so they are ordinal and case-sensitive.
        /// </summary>
        static readonly Dictionary<string,EOptimizationGoal> type = new Dictionary<string, EOptimizationGoal>
        {
                        {"OPTIMIZATIONGOAL_NONE",EOptimizationGoal.OPTIMIZATIONGOAL_NONE},
                {"OPTIMIZATIONGOAL_CLICK",EOptimizationGoal.OPTIMIZATIONGOAL_CLICK},
                {"OPTIMIZATIONGOAL_IMPRESSION",EOptimizationGoal.OPTIMIZATIONGOAL_IMPRESSION},
                {"OPTIMIZATIONGOAL_APP_ACTIVATE",EOptimizationGoal.OPTIMIZATIONGOAL_APP_ACTIVATE},
                {"OPTIMIZATIONGOAL_APP_REGISTER",EOptimizationGoal.OPTIMIZATIONGOAL_APP_REGISTER},
                {"OPTIMIZATIONGOAL_APP_PURCHASE",EOptimizationGoal.OPTIMIZATIONGOAL_APP_PURCHASE},
                {"OPTIMIZATIONGOAL_ECOMMERCE_ORDER",EOptimizationGoal.OPTIMIZATIONGOAL_ECOMMERCE_ORDER},
                {"OPTIMIZATIONGOAL_ECOMMERCE_CHECKOUT",EOptimizationGoal.OPTIMIZATIONGOAL_ECOMMERCE_CHECKOUT},
                {"OPTIMIZATIONGOAL_PROMOTION_CLICK_KEY_PAGE",EOptimizationGoal.OPTIMIZATIONGOAL_PROMOTION_CLICK_KEY_PAGE},
                {"OPTIMIZATIONGOAL_PAGE_RESERVATION",EOptimizationGoal.OPTIMIZATIONGOAL_PAGE_RESERVATION},
                {"OPTIMIZATIONGOAL_ONE_DAY_RETENTION",EOptimizationGoal.OPTIMIZATIONGOAL_ONE_DAY_RETENTION},
                {"OPTIMIZATIONGOAL_DELIVERY",EOptimizationGoal.OPTIMIZATIONGOAL_DELIVERY},
                {"OPTIMIZATIONGOAL_TELEPHONE_CONSULTATION",EOptimizationGoal.OPTIMIZATIONGOAL_TELEPHONE_CONSULTATION},
                {"OPTIMIZATIONGOAL_ONLINE_CONSULTATION",EOptimizationGoal.OPTIMIZATIONGOAL_ONLINE_CONSULTATION},
                {"OPTIMIZATIONGOAL_VIEW_COMMODITY_PAGE",EOptimizationGoal.OPTIMIZATIONGOAL_VIEW_COMMODITY_PAGE},
                {"OPTIMIZATIONGOAL_ADD_DESKTOP",EOptimizationGoal.OPTIMIZATIONGOAL_ADD_DESKTOP},
                {"OPTIMIZATIONGOAL_APPLY",EOptimizationGoal.OPTIMIZATIONGOAL_APPLY},
                {"OPTIMIZATIONGOAL_APP_DOWNLOAD",EOptimizationGoal.OPTIMIZATIONGOAL_APP_DOWNLOAD},
                {"OPTIMIZATIONGOAL_BRAND_CONVERSION",EOptimizationGoal.OPTIMIZATIONGOAL_BRAND_CONVERSION},
                {"OPTIMIZATIONGOAL_CANVAS_CLICK",EOptimizationGoal.OPTIMIZATIONGOAL_CANVAS_CLICK},
                {"OPTIMIZATIONGOAL_CLICK_MENU_AFTER_FOLLOW",EOptimizationGoal.OPTIMIZATIONGOAL_CLICK_MENU_AFTER_FOLLOW},
                {"OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_CONSULT",EOptimizationGoal.OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_CONSULT},
                {"OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_PHONE",EOptimizationGoal.OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_PHONE},
                {"OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_RESERVATION",EOptimizationGoal.OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_RESERVATION},
                {"OPTIMIZATIONGOAL_CONFIRM_POTENTIAL_CUSTOMER_PHONE",EOptimizationGoal.OPTIMIZATIONGOAL_CONFIRM_POTENTIAL_CUSTOMER_PHONE},
                {"OPTIMIZATIONGOAL_CREDIT",EOptimizationGoal.OPTIMIZATIONGOAL_CREDIT},
                {"OPTIMIZATIONGOAL_ECOMMERCE_ADD_TO_WISHLIST",EOptimizationGoal.OPTIMIZATIONGOAL_ECOMMERCE_ADD_TO_WISHLIST},
                {"OPTIMIZATIONGOAL_ECOMMERCE_CART",EOptimizationGoal.OPTIMIZATIONGOAL_ECOMMERCE_CART},
                {"OPTIMIZATIONGOAL_FIRST_ECOMMERCE_ORDER",EOptimizationGoal.OPTIMIZATIONGOAL_FIRST_ECOMMERCE_ORDER},
                {"OPTIMIZATIONGOAL_FOLLOW",EOptimizationGoal.OPTIMIZATIONGOAL_FOLLOW},
                {"OPTIMIZATIONGOAL_FIRST_PURCHASE",EOptimizationGoal.OPTIMIZATIONGOAL_FIRST_PURCHASE},
                {"OPTIMIZATIONGOAL_LEADS",EOptimizationGoal.OPTIMIZATIONGOAL_LEADS},
                {"OPTIMIZATIONGOAL_LIKE",EOptimizationGoal.OPTIMIZATIONGOAL_LIKE},
                {"OPTIMIZATIONGOAL_LEADS_COLLECT",EOptimizationGoal.OPTIMIZATIONGOAL_LEADS_COLLECT},
                {"OPTIMIZATIONGOAL_MESSAGE_AFTER_FOLLOW",EOptimizationGoal.OPTIMIZATIONGOAL_MESSAGE_AFTER_FOLLOW},
                {"OPTIMIZATIONGOAL_MOBILE_APP_ACCREDIT",EOptimizationGoal.OPTIMIZATIONGOAL_MOBILE_APP_ACCREDIT},
                {"OPTIMIZATIONGOAL_MOBILE_APP_AD_INCOME",EOptimizationGoal.OPTIMIZATIONGOAL_MOBILE_APP_AD_INCOME},
                {"OPTIMIZATIONGOAL_MOBILE_APP_CREATE_ROLE",EOptimizationGoal.OPTIMIZATIONGOAL_MOBILE_APP_CREATE_ROLE},
                {"OPTIMIZATIONGOAL_PAGE_CONFIRM_EFFECTIVE_LEADS",EOptimizationGoal.OPTIMIZATIONGOAL_PAGE_CONFIRM_EFFECTIVE_LEADS},
                {"OPTIMIZATIONGOAL_PAGE_EFFECTIVE_ONLINE_CONSULT",EOptimizationGoal.OPTIMIZATIONGOAL_PAGE_EFFECTIVE_ONLINE_CONSULT},
                {"OPTIMIZATIONGOAL_PAGE_EFFECTIVE_PHONE_CALL",EOptimizationGoal.OPTIMIZATIONGOAL_PAGE_EFFECTIVE_PHONE_CALL},
                {"OPTIMIZATIONGOAL_PAGE_RECEIPT",EOptimizationGoal.OPTIMIZATIONGOAL_PAGE_RECEIPT},
                {"OPTIMIZATIONGOAL_PAGE_SCAN_CODE",EOptimizationGoal.OPTIMIZATIONGOAL_PAGE_SCAN_CODE},
                {"OPTIMIZATIONGOAL_PRE_CREDIT",EOptimizationGoal.OPTIMIZATIONGOAL_PRE_CREDIT},
                {"OPTIMIZATIONGOAL_PROMOTION_CLAIM_OFFER",EOptimizationGoal.OPTIMIZATIONGOAL_PROMOTION_CLAIM_OFFER},
                {"OPTIMIZATIONGOAL_PROMOTION_VIEW_KEY_PAGE",EOptimizationGoal.OPTIMIZATIONGOAL_PROMOTION_VIEW_KEY_PAGE},
                {"OPTIMIZATIONGOAL_PURCHASE_MEMBER_CARD",EOptimizationGoal.OPTIMIZATIONGOAL_PURCHASE_MEMBER_CARD},
                {"OPTIMIZATIONGOAL_RESERVATION",EOptimizationGoal.OPTIMIZATIONGOAL_RESERVATION},
                {"OPTIMIZATIONGOAL_SELECT_COURSE",EOptimizationGoal.OPTIMIZATIONGOAL_SELECT_COURSE},
                {"OPTIMIZATIONGOAL_WITHDRAW_DEPOSITS",EOptimizationGoal.OPTIMIZATIONGOAL_WITHDRAW_DEPOSITS}        
                };
         /// <summary>
         /// Returns the member whose name equals aValue. Blank input gets a fixed result, and any
         /// other unmatched text gets the enum's zero value.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
    	public static EOptimizationGoal GetEnum(string aValue)
    	{
    		// OPTIMIZATIONGOAL_NONE is the answer only when the check below is skipped, that is,
    		// for null or empty input.
    		EOptimizationGoal e = EOptimizationGoal.OPTIMIZATIONGOAL_NONE;
    		// Whitespace does not count as blank here: " " reaches the lookup and misses.
    		if (!string.IsNullOrEmpty(aValue))
    		{
    			// TryGetValue assigns e on both outcomes, storing default(EOptimizationGoal) on a
    			// miss. For example, "OPTIMIZATIONGOAL_CLICK" returns OPTIMIZATIONGOAL_CLICK. By
    			// contrast, "optimizationgoal_click" or "CLICK" misses and returns the zero-valued
    			// member, which equals OPTIMIZATIONGOAL_NONE only if that member is zero.
    			type.TryGetValue(aValue,out e);
    		}
    		return e;
    	}
         
         /// <summary>
         /// Uses no instance state; an object is needed only so the class can be used through
         /// IConvertEnumHelper. Blank or unknown text is not rejected: it is converted through the
         /// same fallback member as GetEnum, so any argument yields a string.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         public string GetEnumString(string aEnum)
         {
           // The table is looked up again on every call; no converted string is cached.
           return GetEnum(aEnum).GetAttachBinderData();
         }

            
    }
}
