/*
 * Enumerates kinds of user action, such as register, add to cart, purchase and share; UNKNOWN is
 * 0, so an unset field reads as UNKNOWN.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum EAction_Type
	{
		UNKNOWN,
		CUSTOM,
		REGISTER,
		VIEW_CONTENT,
		CONSULT,
		ADD_TO_CART,
		PURCHASE,
		ACTIVATE_APP,
		SEARCH,
		ADD_TO_WISHLIST,
		INITIATE_CHECKOUT,
		COMPLETE_ORDER,
		START_APP,
		RATE,
		PAGE_VIEW,
		RESERVATION,
		SHARE,
		APPLY
	}
}
