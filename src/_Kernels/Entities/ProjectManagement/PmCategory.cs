using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.ProjectManagement.Entities
{
    /// <summary>
    /// Dùng chung cho tất cả các object PM
    /// Object có sử dụng entity này:
    /// 1. Tasks: Task (ISSUE): Kiểu báo lỗi = ActionType BUG trong PM_Categories, Task (thuộc KANBAN): 
    /// </summary>
    [Table("PM_Categories")]
    public class PmCategory : BaseEntity, ICodeEntity, INameEntity, IDescriptionEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        [Required]
        [StringLength(100)]
        public virtual string Code { get; set; }
        [Required]
        [StringLength(1024)]
        public virtual string Name { get; set; }
        /// <summary>
        /// Dùng xác định là kiểu hoặc cấp bậc(ACTION: 9): SYSTEM, ENTITY, TABLE (Tính chung), (IF13): High, (IF3): Normal, (IF1): Low
        /// </summary>
        [StringLength(50)]
        public virtual string ActionType { get; set; }
        public virtual string Description { get; set; }
        public bool IsActive { get; set; } = true;
    }
}
