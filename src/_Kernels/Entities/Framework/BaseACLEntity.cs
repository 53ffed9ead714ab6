/*
 * Empty abstract entity layer derived from BaseEntity, adding no members.
 */
namespace GALREVAN.Framework.Entities
{
    public abstract class BaseACLEntity : BaseEntity
    {
    }
}
