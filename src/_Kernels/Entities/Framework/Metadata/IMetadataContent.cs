/*
 * Contract for entities carrying metadata text in MetadataContent alongside a MetaContentType
 * string.
 */
namespace GALREVAN.Framework.Entities.Metadata
{
    public interface IMetadataContent
    {
        string MetadataContent { get; set; }
        string MetaContentType { get; set; }
    }
}
