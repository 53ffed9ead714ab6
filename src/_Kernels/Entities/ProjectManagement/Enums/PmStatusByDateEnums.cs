/*
 * Date-based status codes spaced in steps of eight, with Undefined as zero.
 */
namespace GALREVAN.ProjectManagement.Entities.Enums
{
    public enum PmStatusByDateEnums
    {
        Undefined = 0,
        IsSoonOutOfDate = 8,
        IsOutOfDate = 16,
        IsSuccessOutOfDate = 24,
        IsSuccess = 32,
    }
}
