/*
 * Contract for entities exposing a settable Description string.
 */
namespace GALREVAN.Framework.Entities.Interfaces
{
    public interface IDescriptionEntity
    {
        string Description { get; set; }
    }
}
