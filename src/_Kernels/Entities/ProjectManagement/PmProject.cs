/*
 * Project record built on PmBaseEntity. It adds a template link, a WorkflowStatus kept apart from
 * the inherited Status, an external reference, a deletion flag and a default view name. It keeps
 * its own metadata list in MetadataJson, separate from the inherited MetadataContent, and the two
 * are never synchronized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.ProjectManagement.Entities.Enums;

namespace GALREVAN.ProjectManagement.Entities
{
    [Table("PM_Projects")]
    public class PmProject : PmBaseEntity, IOrderEntity
    {
        public virtual Guid? ProjectTemplateId { get; set; }
        public virtual int WorkflowStatus { get; set; }
        /// <summary>
        /// Ma ket noi giua he thong ngoai voi he thong noi bo
        /// </summary>
        public virtual string Ref { get; set; }
        public virtual bool IsDeleted { get; set; }
        /// <summary>
        /// Default View of project management module: Spreadsheet, Board
        /// </summary>
        public virtual string DefaultView { get; set; }
        [NotMapped]
        public virtual List<MetaField> MetadataObj { get; set; }
        /// <summary>
        /// Uses the tolerant rules of the role lists: a null list reads as null, and blank or
        /// malformed text yields null instead of throwing as MetadataContent does.
        /// </summary>
        public virtual string MetadataJson
        {
            get
            {
                if (MetadataObj == null)
                {
                    return null;
                }

                return JsonConvert.SerializeObject(this.MetadataObj);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    MetadataObj = null;
                    return;
                }

                try
                {
                    MetadataObj = JsonConvert.DeserializeObject<List<MetaField>>(value);
                }
                catch
                {
                    MetadataObj = null;
                }
            }
        }
    }
}
