/*
 * Priority levels whose values rise with importance; Undefined is zero.
 */
namespace GALREVAN.ProjectManagement.Entities.Enums
{
    public enum PriorityEnums
    {
        Undefined = 0,
        Lowest = 5,
        Low = 9,
        Normal = 17,
        High = 45,
        Highest = 49,
    }
}
