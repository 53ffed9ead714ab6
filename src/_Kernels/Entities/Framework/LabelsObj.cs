/*
 * Holds one label as Id, Code and Name strings, set through its only constructor and writable
 * afterwards.
 */
namespace GALREVAN.Framework.Entities
{
    public class LabelsObj
    {
        public LabelsObj(string id, string code, string name)
        {
            Id = id;
            Code = code;
            Name = name;
        }

        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
