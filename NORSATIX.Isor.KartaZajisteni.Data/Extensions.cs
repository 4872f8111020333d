/*
 * Rounds a nullable decimal to a whole number, midpoints away from zero: 2.5→3, -2.5→-3, null
 * stays null.
 */
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public static class Extensions
    {
        public static decimal? RoundToInt(this decimal? value)
        {
            return value == null ? null : (decimal?)Math.Round((decimal)value, MidpointRounding.AwayFromZero);
        }
    }
}
