/*
 * Defines named integer status codes, with gaps between the values.
 */
namespace GALREVAN.ProjectManagement.Entities.Enums;

public enum StatusEnums
{
    /// <summary>
    /// Zero is the enum default, so unset fields read as Undefined.
    /// </summary>
    Undefined = 0,
    WaitForApprove = 11,
    Approved = 17,
    WaitForProgress = 32,
    InProgress = 47,
    InTrouble = 50,
    Resolve = 53,
    Done = 57,
    Reopen = 67,
    Pending = 73,
    DoneAndApproved = 80,
    PartialFailed = 93,
    Failed = 99
}
