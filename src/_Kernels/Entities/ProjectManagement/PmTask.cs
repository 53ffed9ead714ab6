using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.ProjectManagement.Entities
{
    [Table("PM_Tasks")]
    public class PmTask : PmBaseEntity, IOrderEntity
    {
        public virtual Guid? ProjectId { get; set; }
        /// <summary>
        /// At most 20 characters. All TaskType constants fit.
        /// </summary>
        [StringLength(20)]
        public virtual string Type { get; set; }
        public virtual string Attachment { get; set; }
        /// <summary>
        /// Plain int, separate from the inherited Status/StatusObj pair. No enum mapping applies.
        /// </summary>
        public virtual int WorkflowStatus { get; set; }
        /// <summary>
        /// Ma ket noi giua he thong ngoai voi he thong noi bo
        /// </summary>
        public virtual string Ref { get; set; }
        /// <summary>
        /// (ISSUE-BUG) : Nguyen nhan goc re
        /// </summary>
        public virtual string RootCause { get; set; }
        /// <summary>
        /// (ISSUE-BUG) : Giai phap giai quyet
        /// </summary>
        public virtual string Solution { get; set; }
    }
}
