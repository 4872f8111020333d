namespace NORSATIX.Isor.Common.Lists
{
    /// <summary>
    /// Validity filters of the admin lists; the values are AdminCommon's VALIDITY_* codes.
    /// </summary>
    public enum VALIDITYLIST : long
    {
        ACTUAL = AdminCommon.VALIDITY_ONLY_VALID,
        PLANNED = AdminCommon.VALIDITY_VALID_AND_FUTURE,
        ALL = AdminCommon.VALIDITY_ALL,
        DATE = AdminCommon.VALIDITY_BY_DATE
    }

    /// <summary>
    /// Rating filter of the admin lists: ALL adds no filter on the rating.
    /// </summary>
    public enum RATINGS : long
    {
        ALL = 0
    }
}
