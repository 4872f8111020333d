/*
 * Declares the rating segments, with Undefined as a separate member.
 */
namespace NORSATIX.Isor.Common.Lists
{
	public enum RatingSegment
	{
		CUSTOMER,
		COLLATERAL,
		OVERALL,
		CUSTOMER_OLD,
		Undefined
	}
}
