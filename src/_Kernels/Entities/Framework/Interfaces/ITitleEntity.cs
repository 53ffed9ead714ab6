/*
 * Contract for entities exposing a settable Title string.
 */
namespace GALREVAN.Framework.Entities.Interfaces
{
    public interface ITitleEntity
    {
        string Title { get; set; }
    }
}
