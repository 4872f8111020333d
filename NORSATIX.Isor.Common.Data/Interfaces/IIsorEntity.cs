/*
 * Contract for an entity that keeps its last exception and reports error and validation
 * information.
 */
using System;

namespace NORSATIX.Isor.Common.Data.Interfaces
{
    public interface IIsorEntity
    {
        Exception LastError { get; set; }
        string ErrorInfo { get; }
        string ValidationInfo { get; }
        bool IsValid { get; }
        bool Validate();
    }
}
