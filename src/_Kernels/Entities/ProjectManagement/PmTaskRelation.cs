/*
 * Link between two objects: the first is keyed by a Guid, the second by a string of up to 200
 * characters, and a display name is kept beside each key. The relation kind is stored twice, as a
 * byte and as the enum name, and only RelationTypeObj writes both together.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.ProjectManagement.Entities.Enums;

namespace GALREVAN.ProjectManagement.Entities
{
    /// <summary>
    /// Quan hệ giữa các Task
    /// </summary>
    [Table("PM_TaskRelations")]
    public class PmTaskRelation : BaseEntity, IMetadataContent
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        public virtual Guid Object1Key { get; set; }
        [StringLength(500)]
        public virtual string Object1Name { get; set; }
        [StringLength(200)]
        public virtual string Object2Key { get; set; }
        [StringLength(500)]
        public virtual string Object2Name { get; set; }
        public virtual byte? RelationTypeValue { get; set; }
        [StringLength(50)]
        public virtual string RelationType { get; set; }
        [NotMapped]
        public virtual RelationTypeEnums RelationTypeObj
        {
            get
            {
                try
                {
                    // A null RelationTypeValue makes .Value throw, which the catch turns into
                    // Undefined. Setting the RelationType text alone never changes what this
                    // getter returns.
                    return (RelationTypeEnums)RelationTypeValue.Value;
                }
                catch
                {
                    return RelationTypeEnums.Undefined;
                }
            }
            set
            {
                // Every RelationTypeEnums value is at most 49, so the byte cast keeps it whole;
                // for example, BlockBy stores 42 and "BlockBy".
                RelationTypeValue = (byte)value;
                RelationType = value.ToString();
            }
        }
        public string MetadataContent { get; set; }
        public string MetaContentType { get; set; }
    }
}
