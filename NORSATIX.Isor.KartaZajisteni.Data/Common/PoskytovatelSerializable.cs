/*
 * Copies one Poskytovatel's partner id and validity dates into public fields for XML output;
 * ZajisteniSerializable builds one for each entry of the collateral's Poskytovatele list.
 */
using System;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    [Serializable]
    public class PoskytovatelSerializable
    {
        public long IdPartner;
        public DateTime PlatnostOd;
        /// <summary>
        /// PlatnostOd always has a value, while PlatnostDo may be null.
        /// </summary>
        public DateTime? PlatnostDo;

        public PoskytovatelSerializable()
        {

        }

        public PoskytovatelSerializable(Poskytovatel it)
        {
            MapPo(it);
            
        }

        private void MapPo(Poskytovatel it)
        {
            this.IdPartner = it.IdPartner;
            this.PlatnostOd = it.PlatnostOd;
            this.PlatnostDo = it.PlatnostDo;
        }
    }
}
