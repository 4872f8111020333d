/*
 * Pairs a client's potential figures with the product usage rows from an account plan detail
 * reply, and the constructor starts both properties empty rather than null.
 */
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00012;
using System.Collections.Generic;

namespace NORSATIX.Isor.ESS.Integration
{
    public class DetailedList
    {
        public ClientPotential CurrentClientPotential { get; set; }
        public List<accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage> ProductUsageList { get; set; }

        /// <summary>
        /// A new instance can be filled straight away, because ProductUsageList is already a list
        /// and CurrentClientPotential already an object.
        /// </summary>
        public DetailedList()
        {
            CurrentClientPotential = new ClientPotential();
            ProductUsageList = new List<accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage>();
        }
    }
}
