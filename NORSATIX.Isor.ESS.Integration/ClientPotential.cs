/*
 * Holds a client's credit volumes and two return figures; the total volume and RORWA may be null.
 */
namespace NORSATIX.Isor.ESS.Integration
{
    public class ClientPotential
    {
        public decimal? TotalCreditVolume { get; set; }
        public decimal TORTELIXCreditVolume { get; set; }
        public decimal ActualROSCC { get; set; }
        public decimal? ActualRORWA { get; set; }
    }
}
