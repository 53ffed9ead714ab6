/*
 * Contract for any entity exposing a readable and writable Code string.
 */
namespace GALREVAN.Framework.Entities.Interfaces
{
    public interface ICodeEntity
    {
        string Code { get; set; }
    }
}
