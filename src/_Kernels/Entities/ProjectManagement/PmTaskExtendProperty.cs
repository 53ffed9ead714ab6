/*
 * Per-task counters keyed by TaskId: child tasks done and total, comments, worklog records and
 * time spent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GALREVAN.Framework.Entities;

namespace GALREVAN.ProjectManagement.Entities
{
    public class PmTaskExtendProperty : BaseEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        /// <summary>
        /// TaskId is a plain Guid with no foreign-key attribute, and the setters do not keep
        /// ChildrenTaskDone within ChildrenTaskCount.
        /// </summary>
        public virtual Guid TaskId { get; set; }
        public int ChildrenTaskDone { get; set; }
        public int ChildrenTaskCount { get; set; }
        public int CommentCount { get; set; }
        public int WorklogRecordCount { get; set; }
        public int WorklogTimeSpent { get; set; }
    }
}
