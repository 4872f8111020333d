/*
 * Carries a status reply's numeric status code plus its status, result and error texts as
 * received.
 */
namespace NORSATIX.Isor.ESS.Integration
{
    public class TIF_GetStatus_ReturnType
    {
        public long StatusCode { get; set; }
        public string StatusDesc { get; set; }
        public string ResultCode { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorDesc { get; set; }
    }
}
