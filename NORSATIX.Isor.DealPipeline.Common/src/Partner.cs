namespace NORSATIX.Isor.DealPipeline.Common
{
	/// <summary>
	/// Partner položky fronty deal pipeline.
	/// </summary>
	public class Partner
	{
	}
}
