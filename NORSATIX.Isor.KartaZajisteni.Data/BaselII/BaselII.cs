/*
 * Odpoved is a three-state answer where Missing (-1) stays distinct from Ne (0). Skupina holds
 * combinable bit flags whose RCB_* names alias the first four bits.
 */
using System;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    public enum Odpoved
    {
        Missing = -1,
        Ne = 0,
        Yes = 1
    }

    [Flags]
    public enum Skupina
    {
        None    = 0,

        CCT     = 0x1,
        CM      = 0x2,
        CCRM    = 0x4,
        Obchod  = 0x8,

        RCB_COL_CC      = CCT,
        RCB_COL_COL_MAN = CM,
        RCB_COL_RISK    = CCRM,
        RCB_COL_SALES   = Obchod
    }
}
