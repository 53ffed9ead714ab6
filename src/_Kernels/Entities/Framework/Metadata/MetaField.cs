/*
 * One metadata entry as a Name and Value string pair.
 */
namespace GALREVAN.Framework.Entities.Metadata
{
    public class MetaField
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
