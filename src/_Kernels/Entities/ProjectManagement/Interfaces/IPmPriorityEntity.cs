/*
 * Exposes priority as an enum; PmBaseEntity mirrors it in the integer Priority property.
 */
using GALREVAN.ProjectManagement.Entities.Enums;

namespace GALREVAN.ProjectManagement.Entities.Interfaces
{
    public interface IPmPriorityEntity
    {
        PriorityEnums PriorityObj { get; set; }
    }
}
