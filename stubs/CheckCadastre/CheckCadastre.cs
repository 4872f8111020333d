// Stand-in for the cadastre check service: counts matching parcels in the register table KN_PARCELA.
using System.Configuration;
using Npgsql;

namespace NORSATIX.Isor.Integration.Interfaces
{
    public static class CheckCadastre
    {
        /// <summary>
        /// Počet parcel v registru, které odpovídají zadání (0 = nenalezena, 1 = ověřena, více = nejednoznačná).
        /// </summary>
        public static int EntRegister_CheckCadastre(string ku, string typ, string parc, string domdil, string evid, string dil)
        {
            var cs = ConfigurationManager.ConnectionStrings["CheckCadastre"] ?? ConfigurationManager.ConnectionStrings["ISOR_KZ"];
            using (var con = new NpgsqlConnection(cs.ConnectionString))
            using (var cmd = new NpgsqlCommand(@"SELECT COUNT(*) FROM KN_PARCELA
                WHERE KOD_KU = @KU AND TYP_PARCELY = @TYP AND KMENOVE_CISLO = @PARC
                  AND COALESCE(PODDELENI, '') = @DOMDIL AND COALESCE(DIL, '') = @DIL
                  AND (@EVID = '' OR COALESCE(EVIDENCE, '') = @EVID)", con))
            {
                cmd.Parameters.AddWithValue("KU", ku ?? "");
                cmd.Parameters.AddWithValue("TYP", typ ?? "");
                cmd.Parameters.AddWithValue("PARC", parc ?? "");
                cmd.Parameters.AddWithValue("DOMDIL", domdil ?? "");
                cmd.Parameters.AddWithValue("DIL", dil ?? "");
                cmd.Parameters.AddWithValue("EVID", evid ?? "");
                con.Open();
                return System.Convert.ToInt32(cmd.ExecuteScalar());
            }
        }
    }
}
