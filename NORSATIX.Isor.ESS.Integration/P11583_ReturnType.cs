/*
 * Holds both lists from one account plan detail reply. The combined mapper fills both together,
 * but the properties start null when the class is constructed directly.
 */
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00012;
using System.Collections.Generic;

namespace NORSATIX.Isor.ESS.Integration
{
    public class P11583_ReturnType
    {
        public List<accountPlanGetDetailedListResponseResponseCustomerRBAPClientPotencial> ClientPotential { get; set; }
        public List<accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage> ProductUsage { get; set; }
    }
}
