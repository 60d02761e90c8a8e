/*
 * Declares a read-only view of one billing plan: an integer device value, a long plan id, a name,
 * a cost, a timestamp and fifty-two numbered integer counters. The interface has no setters or
 * mutating methods.
 */
using System;
using QuaveNor.Model;
namespace Billing.Plans
{
	internal interface IPlanInfo
	{
		int Device { get; }
		long PlanId { get; }
		string PlanName { get; }
		/// <summary>
		/// The timestamp and counters are methods while the other values are properties. The
		/// interface fixes no DateTime kind or time zone.
		/// </summary>
		DateTime GetPlanTimestamp();
		/// <summary>
		/// Counter suffixes are zero-padded, running 01 through 52, so they sort in numeric order.
		/// </summary>
		int GetPlanCounter01();
		int GetPlanCounter02();
		double Cost { get; }
		int GetPlanCounter03();
		int GetPlanCounter04();
		int GetPlanCounter05();
		int GetPlanCounter06();
		int GetPlanCounter07();
		int GetPlanCounter08();
		int GetPlanCounter09();
		int GetPlanCounter10();
		int GetPlanCounter11();
		int GetPlanCounter12();
		int GetPlanCounter13();
		int GetPlanCounter14();
		int GetPlanCounter15();
		int GetPlanCounter16();
		int GetPlanCounter17();
		int GetPlanCounter18();
		int GetPlanCounter19();
		int GetPlanCounter20();
		int GetPlanCounter21();
		int GetPlanCounter22();
		int GetPlanCounter23();
		int GetPlanCounter24();
		int GetPlanCounter25();
		int GetPlanCounter26();
		int GetPlanCounter27();
		int GetPlanCounter28();
		int GetPlanCounter29();
		int GetPlanCounter30();
		int GetPlanCounter31();
		int GetPlanCounter32();
		int GetPlanCounter33();
		int GetPlanCounter34();
		int GetPlanCounter35();
		int GetPlanCounter36();
		int GetPlanCounter37();
		int GetPlanCounter38();
		int GetPlanCounter39();
		int GetPlanCounter40();
		int GetPlanCounter41();
		int GetPlanCounter42();
		int GetPlanCounter43();
		int GetPlanCounter44();
		int GetPlanCounter45();
		int GetPlanCounter46();
		int GetPlanCounter47();
		int GetPlanCounter48();
		int GetPlanCounter49();
		int GetPlanCounter50();
		int GetPlanCounter51();
		int GetPlanCounter52();
	}
}
