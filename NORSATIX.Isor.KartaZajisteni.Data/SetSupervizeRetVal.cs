using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Adds nothing to ReturnValueBase; a distinct type for the set-supervision result.
    /// </summary>
    public class SetSupervizeRetVal : ReturnValueBase
    {

    }
}
