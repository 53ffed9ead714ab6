/*
 * Empty abstract root type; BaseACLEntity derives from it.
 */
namespace GALREVAN.Framework.Entities
{
    public abstract class BaseEntity
    {
    }
}
