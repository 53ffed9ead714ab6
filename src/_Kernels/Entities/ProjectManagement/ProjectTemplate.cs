/*
 * Reusable project blueprint whose task list lives in TasksObj and is stored as JSON text in
 * TemplateContent. It follows the same null, blank and malformed-text rules as the role lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace GALREVAN.ProjectManagement.Entities
{
    public class ProjectTemplate : PmBaseEntity
    {
        [StringLength(20)]
        public virtual string Type { get; set; }
        [NotMapped]
        public virtual List<PmTask> TasksObj { get; set; }
        public virtual string TemplateContent
        {
            get
            {
                if (this.TasksObj == null)
                {
                    return null;
                }

                // Json.NET ignores [NotMapped], so each serialized task carries both its list
                // properties, such as OwnerObj, and their text mirrors, such as Owner.
                return JsonConvert.SerializeObject(this.TasksObj);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.TasksObj = null;
                    return;
                }

                try
                {
                    this.TasksObj = JsonConvert.DeserializeObject<List<PmTask>>(value);
                }
                catch
                {
                    this.TasksObj = null;
                }
            }
        }
    }
}
