/*
 * Contract for entities exposing a settable Name string.
 */
namespace GALREVAN.Framework.Entities.Interfaces
{
    public interface INameEntity
    {
        string Name { get; set; }
    }
}
