/*
 * Exposes status as an enum; PmBaseEntity mirrors it in the integer Status property.
 */
using GALREVAN.ProjectManagement.Entities.Enums;

namespace GALREVAN.ProjectManagement.Entities.Interfaces
{
    public interface IPmStatusEntity
    {
        PmStatusEnums StatusObj { get; set; }
    }
}
