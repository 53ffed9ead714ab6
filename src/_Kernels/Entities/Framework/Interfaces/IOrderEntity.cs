/*
 * Contract for entities exposing a nullable integer Order that may be unset.
 */
namespace GALREVAN.Framework.Entities.Interfaces
{
    public interface IOrderEntity
    {
        int? Order { get; set; }
    }
}
