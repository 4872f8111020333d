using System.Runtime.CompilerServices;

// The Bll of the collateral card sets the internal lock and filter members of this library.
[assembly: InternalsVisibleTo("NORSATIX.Isor.KartaZajisteni.Bll")]
