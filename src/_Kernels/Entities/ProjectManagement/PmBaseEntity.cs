/*
 * Shared base for project-management records such as PmProject, PmTask and ProjectTemplate, giving
 * them identity, hierarchy, priority, status, role lists, labels, time tracking and metadata. Each
 * structured value lives in a [NotMapped] object property, and a paired mapped property converts
 * it on every access: integer casts for priority and status, Json.NET text for labels, role lists
 * and metadata. Nothing is cached, so each read of a text property serializes the current object,
 * and each write replaces the object outright. Most converters turn bad input into null or
 * Undefined, but MetadataContent lets parse errors escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.ProjectManagement.Entities.Enums;
using GALREVAN.ProjectManagement.Entities.Interfaces;
using System.Linq;

namespace GALREVAN.ProjectManagement.Entities
{
    public class PmBaseEntity : BaseACLEntity, ICodeEntity, INameEntity, IPmTimeTracking, IPmIdEntity, IPmStatusEntity, IPmPriorityEntity, IPmUsersEntity, IMetadataContent, IDescriptionEntity, IParentChildEntity, ILabelObjectsEntity
    {
        /// <summary>
        /// The database generates this identity key; it has a setter even though IPmIdEntity only
        /// requires a getter.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        [Required]
        [StringLength(100)]
        public virtual string Code { get; set; }
        [Required]
        [StringLength(1024)]
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// ParentId and ParentType (at most 20 characters) name the parent record, and either may
        /// be null.
        /// </summary>
        public virtual Guid? ParentId { get; set; }
        [StringLength(20)]
        public virtual string ParentType { get; set; }
        /// <summary>
        /// Holds the real priority; Priority is only an integer view of this value.
        /// </summary>
        [NotMapped]
        public virtual PriorityEnums PriorityObj { get; set; }
        /// <summary>
        /// value of priority
        /// </summary>
        public virtual int? Priority
        {
            // Never returns null: an unset priority reads as 0, the value of Undefined.
            get { return (int)PriorityObj; }
            set
            {
                // A null value makes .Value throw, and the catch turns that into Undefined. An
                // int-to-enum cast does no range check, so 20 is kept and reads back as 20.
                try
                {
                    PriorityObj = (PriorityEnums)value.Value;
                }
                catch
                {
                    PriorityObj = PriorityEnums.Undefined;
                }
            }
        }

        public virtual int? Weight { get; set; }

        public virtual int? Rank { get; set; }

        /// <summary>
        /// list of labelObject
        /// </summary>
        [NotMapped]
        public List<LabelsObj> LabelsObjs { get; set; }
        /// <summary>
        /// string (json list of labelObj)
        /// </summary>
        public virtual string Labels
        {
            // Serializes the current list on every read, so the next read shows any edit made to
            // LabelsObjs.
            get
            {
                if (LabelsObjs == null)
                {
                    return null;
                }

                // Null entries are dropped only in the output, so a list [a, null] is written as a
                // one-element array and the list itself is not changed.
                return JsonConvert.SerializeObject(LabelsObjs.Where(x => x != null).ToList());
            }
            set
            {
                // Empty or whitespace-only text clears the labels to null without attempting a
                // parse.
                if (string.IsNullOrWhiteSpace(value))
                {
                    LabelsObjs = null;
                    return;
                }

                try
                {
                    LabelsObjs = JsonConvert.DeserializeObject<List<LabelsObj>>(value);
                }
                catch (Exception)
                {
                    // Tried only when the LabelsObj parse throws; it accepts a plain JSON array of
                    // strings.
                    try
                    {
                        List<string> list = JsonConvert.DeserializeObject<List<string>>(value);
                        // Each string fills all three constructor arguments, so ["urgent"] becomes
                        // LabelsObj("urgent", "urgent", "urgent").
                        LabelsObjs = list.Select(x => new LabelsObj(x, x, x)).ToList();
                    }
                    catch (Exception)
                    {
                        // Text that fits neither shape leaves the labels null with no error, so
                        // the next read of Labels returns null rather than the original text.
                        LabelsObjs = null;
                    }
                }
            }
        }

        /// <summary>
        /// This list holds the state, and Management holds its JSON array text, for example
        /// ["u1","u2"]; the other five role lists follow the same pattern.
        /// </summary>
        [NotMapped]
        public virtual List<string> ManagementObj { get; set; }
        /// <summary>
        /// string (json list of ids)
        /// </summary>
        public virtual string Management
        {
            get
            {
                // A null list reads as null text and an empty list reads as "[]", so the two stay
                // distinct after a round trip.
                if (ManagementObj == null)
                {
                    return null;
                }

                return JsonConvert.SerializeObject(this.ManagementObj);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    ManagementObj = null;
                    return;
                }

                try
                {
                    ManagementObj = JsonConvert.DeserializeObject<List<string>>(value);
                }
                catch
                {
                    // Malformed JSON yields null silently instead of throwing.
                    ManagementObj = null;
                }
            }
        }

        /// <summary>
        /// Owner, Supervisor, Coordinator, Assignee and Viewer repeat the Management conversion
        /// line for line, with no shared helper, so each copy has to be kept in step by hand.
        /// </summary>
        [NotMapped]
        public virtual List<string> OwnerObj { get; set; }
        /// <summary>
        /// string (json list of ids)
        /// </summary>
        public virtual string Owner
        {
            get
            {
                if (OwnerObj == null)
                {
                    return null;
                }

                return JsonConvert.SerializeObject(this.OwnerObj);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    OwnerObj = null;
                    return;
                }

                try
                {
                    OwnerObj = JsonConvert.DeserializeObject<List<string>>(value);
                }
                catch
                {
                    OwnerObj = null;
                }
            }
        }

        [NotMapped]
        public virtual List<string> SupervisorObj { get; set; }
        /// <summary>
        /// string (json list of ids)
        /// </summary>
        public virtual string Supervisor
        {
            get
            {
                if (SupervisorObj == null)
                {
                    return null;
                }

                return JsonConvert.SerializeObject(this.SupervisorObj);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    SupervisorObj = null;
                    return;
                }

                try
                {
                    SupervisorObj = JsonConvert.DeserializeObject<List<string>>(value);
                }
                catch
                {
                    SupervisorObj = null;
                }
            }
        }

        [NotMapped]
        public virtual List<string> CoordinatorObj { get; set; }
        /// <summary>
        /// string (json list of ids)
        /// </summary>
        public virtual string Coordinator
        {
            get
            {
                if (CoordinatorObj == null)
                {
                    return null;
                }

                return JsonConvert.SerializeObject(this.CoordinatorObj);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    CoordinatorObj = null;
                    return;
                }

                try
                {
                    CoordinatorObj = JsonConvert.DeserializeObject<List<string>>(value);
                }
                catch
                {
                    CoordinatorObj = null;
                }
            }
        }

        [NotMapped]
        public virtual List<string> AssigneeObj { get; set; }
        /// <summary>
        /// string (json list of ids)
        /// </summary>
        public virtual string Assignee
        {
            get
            {
                if (AssigneeObj == null)
                {
                    return null;
                }

                return JsonConvert.SerializeObject(this.AssigneeObj);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    AssigneeObj = null;
                    return;
                }

                try
                {
                    AssigneeObj = JsonConvert.DeserializeObject<List<string>>(value);
                }
                catch
                {
                    AssigneeObj = null;
                }
            }
        }

        [NotMapped]
        public virtual List<string> ViewerObj { get; set; }
        /// <summary>
        ///  string (json list of ids)
        /// </summary>
        public virtual string Viewer
        {
            get
            {
                if (ViewerObj == null)
                {
                    return null;
                }

                return JsonConvert.SerializeObject(this.ViewerObj);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    ViewerObj = null;
                    return;
                }

                try
                {
                    ViewerObj = JsonConvert.DeserializeObject<List<string>>(value);
                }
                catch
                {
                    ViewerObj = null;
                }
            }
        }

        /// <summary>
        /// Holds the real status; Status is its integer view and, unlike Priority, is non-nullable.
        /// </summary>
        [NotMapped]
        public virtual PmStatusEnums StatusObj { get; set; }
        public virtual int Status
        {
            get { return (int)StatusObj; }
            set
            {
                try
                {
                    // The cast accepts any int, so a stored 12 reads back as 12 even though
                    // PmStatusEnums has no such member.
                    StatusObj = (PmStatusEnums)value;
                }
                catch
                {
                    StatusObj = PmStatusEnums.Undefined;
                }
            }
        }

        /// <summary>
        /// ObjectId, ObjectType and ObjectAction name a related object and an action on it; the
        /// setters do not check ObjectAction against Create, Update or Delete.
        /// </summary>
        public virtual Guid? ObjectId { get; set; }
        [StringLength(20)]
        public virtual string ObjectType { get; set; }
        /// <summary>
        /// Create, Update, Delete
        /// </summary>
        [StringLength(20)]
        public virtual string ObjectAction { get; set; }

        #region Time tracking
        /// <summary>
        /// EstimateFromDate goes beyond IPmTimeTracking, and the setters do not enforce any order
        /// among FromDate, ToDate and FinishDate.
        /// </summary>
        public virtual DateTime? EstimateFromDate { get; set; }
        public virtual DateTime? FromDate { get; set; }
        public virtual DateTime? ToDate { get; set; }
        public virtual DateTime? FinishDate { get; set; }
        public virtual double? EstimateTime { get; set; }
        public virtual double? ActualTime { get; set; }
        #endregion

        [NotMapped]
        public virtual List<MetaField> MetadataContentObjs { get; set; }
        public virtual string MetadataContent
        {
            get
            {
                // This getter has no null check, unlike the other converters: Json.NET writes a
                // null list as the text "null", which the setter reads back as null.
                return JsonConvert.SerializeObject(this.MetadataContentObjs);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    MetadataContentObjs = null;
                    return;
                }

                // There is no try/catch here, so malformed text throws a Json.NET exception out of
                // the setter.
                MetadataContentObjs = JsonConvert.DeserializeObject<List<MetaField>>(value);
            }
        }
        public virtual string MetaContentType { get; set; }
        public virtual int? Order { get; set; }
        public virtual int? c_left { get; set; }
        public virtual int? c_right { get; set; }
        public virtual int? c_level { get; set; }
    }
}
