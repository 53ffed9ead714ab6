/*
 * Task relation kinds; most come in adjacent pairs, such as Block 41 and BlockBy 42.
 */
namespace GALREVAN.ProjectManagement.Entities.Enums
{
    public enum RelationTypeEnums
    {
        Undefined = 0,
        ParentChild = 17,
        ChildParent = 18,
        Cause = 34,
        CauseBy = 35,
        Block = 41,
        BlockBy = 42,
        Relate = 45,
        Link = 49,
    }
}
