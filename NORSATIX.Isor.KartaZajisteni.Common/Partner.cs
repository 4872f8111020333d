/*
 * Holds a partner found through SubjectDirectoryAdapter, which fills every property.
 * JeFyzickaOsoba is true only for subject type FO, and DisplayField and ToString both show only
 * NazevPrijmeni.
 */
using System;

namespace NORSATIX.Isor.KartaZajisteni.Common
{
    [Serializable]
    public class Partner
    {
        public Int64 Id { get; set; }
        public String NazevPrijmeni { get; set; }
        public String Jmeno { get; set; }
        public String IcoRc { get; set; }
        public bool JeFyzickaOsoba { get; set; }
        public bool HasPartnerSuccesor { get; set; }
        public bool IsPartnerObsolete { get; set; }

        public string DisplayField => JeFyzickaOsoba ? $"{NazevPrijmeni}" : $"{NazevPrijmeni}";

        public override string ToString() => $"{NazevPrijmeni}";
    }
}
