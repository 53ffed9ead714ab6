/*
 * Contract for dates and time figures; FromDate is read-only here, but PmBaseEntity gives it a
 * setter.
 */
using System;

namespace GALREVAN.ProjectManagement.Entities.Interfaces
{
    public interface IPmTimeTracking
    {
        DateTime? FromDate { get; }
        DateTime? ToDate { get; set; }
        DateTime? FinishDate { get; set; }
        double? EstimateTime { get; set; }
        double? ActualTime { get; set; }
    }
}
