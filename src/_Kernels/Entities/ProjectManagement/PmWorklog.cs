/*
 * Time-log entry against a project or task, found by RelatedObjectId plus a type string. It
 * carries an optional JSON snapshot of that object and copies of the acting user's id, username
 * and full name. The Column orders put the long identity key first, then the related object's id,
 * type and info.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.ProjectManagement.Entities
{
    [Table("PM_Worklogs")]
    public class PmWorklog : BaseEntity, ITitleEntity, IDescriptionEntity
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual long Id { get; set; }

        [Required]
        [Column(Order = 1)]
        public virtual Guid RelatedObjectId { get; set; }

        /// <summary>
        /// Is PM_Projects or PM_Tasks
        /// </summary>
        [Column(Order = 2)]
        [StringLength(50)]
        public virtual string RelatedObjectType { get; set; }

        /// <summary>
        /// Data that can Json data of related objects (Title, Code, Description ...)
        /// </summary>
        [Column(Order = 3)]
        public virtual string RelatedObjectInfo { get; set; }

        public virtual DateTime DateStart { get; set; }

        /// <summary>
        /// TimeSpent and TimeRemaining are plain longs with no unit or range check here, so
        /// negative values are accepted.
        /// </summary>
        public virtual long TimeSpent { get; set; }

        public virtual long TimeRemaining { get; set; }

        [Required]
        [StringLength(1024)]
        public virtual string Title { get; set; }

        public virtual string Description { get; set; }

        public virtual Guid ActorUserId { get; set; }

        [StringLength(50)]
        public virtual string ActorUsername { get; set; }

        [StringLength(100)]
        public virtual string ActorFullname { get; set; }
    }
}
