namespace NORSATIX.Isor.Integration.Interfaces
{
    /// <summary>
    /// Codes of the services in the TIF services configuration (the "code" attribute of a service).
    /// </summary>
    public static class ApplicationServiceMethodCodes
    {
        public const string PELNOTEC_00009_GetOpportunityListSearch = "PELNOTEC_00009_GetOpportunityListSearch";
        public const string PELNOTEC_00011_UploadApplication = "PELNOTEC_00011_UploadApplication";
        public const string PELNOTEC_00012_AccountPlanGetDetailedList = "PELNOTEC_00012_AccountPlanGetDetailedList";
        public const string TIF_00001_GetStatus = "TIF_00001_GetStatus";
    }
}
