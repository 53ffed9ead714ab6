/*
 * Checks how the project-management entities keep structured values in plain columns. Each test
 * sets an object-typed property, reads the text or number column it produces, and builds a fresh
 * entity from that column alone to compare what comes back. Lists and metadata are expected as
 * JSON text, priority, status and relation type as numbers, and malformed text as null rather than
 * an exception. The last test validates entities through Invalid, which reduces failures to member
 * names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.ProjectManagement.Entities;
using GALREVAN.ProjectManagement.Entities.Enums;
using Xunit;

namespace GALREVAN.ProjectManagement.Entities.Tests
{
    public class EntityJobsTests
    {
        [Fact]
        public void RoleListsAreKeptAsJsonText()
        {
            var project = new PmProject
            {
                OwnerObj = new List<string> { "o" },
                ManagementObj = new List<string> { "m1", "m2" },
                SupervisorObj = new List<string> { "s" },
                CoordinatorObj = new List<string> { "c" },
                AssigneeObj = new List<string> { "a" },
                ViewerObj = new List<string> { "v" },
            };
            // Pins the exact stored text: a compact JSON array with no spaces.
            Assert.Equal("[\"m1\",\"m2\"]", project.Management);

            // Feeding PmProject's columns straight into PmTask shows both read the same role
            // format.
            var task = new PmTask
            {
                Owner = project.Owner,
                Management = project.Management,
                Supervisor = project.Supervisor,
                Coordinator = project.Coordinator,
                Assignee = project.Assignee,
                Viewer = project.Viewer,
            };
            Assert.Equal(new[] { "o" }, task.OwnerObj);
            Assert.Equal(new[] { "m1", "m2" }, task.ManagementObj);
            Assert.Equal(new[] { "s" }, task.SupervisorObj);
            Assert.Equal(new[] { "c" }, task.CoordinatorObj);
            Assert.Equal(new[] { "a" }, task.AssigneeObj);
            Assert.Equal(new[] { "v" }, task.ViewerObj);

            // The columns get blank text, non-JSON, an object instead of an array, a truncated
            // array, an empty string and a bare word; each must read back as a null list.
            var template = new ProjectTemplate { Owner = " ", Management = "not json", Supervisor = "{\"a\":1}", Coordinator = "[", Assignee = "", Viewer = "x" };
            Assert.All(new[] { template.OwnerObj, template.ManagementObj, template.SupervisorObj, template.CoordinatorObj, template.AssigneeObj, template.ViewerObj }, Assert.Null);
            // Whitespace-only input is not kept either: the stored Owner itself reads as null.
            Assert.Null(template.Owner);
        }

        [Fact]
        public void LabelsAreKeptAsJsonAndReadFromPlainStrings()
        {
            // The null entry is dropped when written, so exactly one label survives.
            var task = new PmTask { LabelsObjs = new List<LabelsObj> { null, new LabelsObj("1", "ui", "User interface") } };
            var back = new PmTask { Labels = task.Labels };
            var label = Assert.Single(back.LabelsObjs);
            Assert.Equal(("1", "ui", "User interface"), (label.Id, label.Code, label.Name));

            // A JSON array of bare strings is also accepted; each string fills Id, Code and Name
            // alike.
            var plain = new PmTask { Labels = "[\"urgent\",\"ui\"]" };
            Assert.Equal(new[] { "urgent", "ui" }, plain.LabelsObjs.Select(x => x.Id));
            Assert.All(plain.LabelsObjs, x => Assert.True(x.Id == x.Code && x.Code == x.Name));

            // Objects, non-JSON and blank text all read as null, and an untouched task stores no
            // Labels text.
            Assert.Null(new PmTask { Labels = "{\"a\":1}" }.LabelsObjs);
            Assert.Null(new PmTask { Labels = "not json" }.LabelsObjs);
            Assert.Null(new PmTask { Labels = " " }.LabelsObjs);
            Assert.Null(new PmTask().Labels);
        }

        [Fact]
        public void PriorityAndStatusAreOneValue()
        {
            // The number and enum properties are expected to be one value seen two ways: 45 reads
            // as High and 57 as Done, and setting Low and Failed writes 9 and 99.
            var task = new PmTask { Priority = 45, Status = 57 };
            Assert.Equal(PriorityEnums.High, task.PriorityObj);
            Assert.Equal(PmStatusEnums.Done, task.StatusObj);

            task.PriorityObj = PriorityEnums.Low;
            task.StatusObj = PmStatusEnums.Failed;
            Assert.Equal(9, task.Priority);
            Assert.Equal(99, task.Status);

            // A null Priority reads as Undefined, and Priority itself then reads 0 rather than
            // null.
            task.Priority = null;
            Assert.Equal(PriorityEnums.Undefined, task.PriorityObj);
            Assert.Equal(0, task.Priority);
        }

        [Fact]
        public void MetadataFieldsAreKeptAsJson()
        {
            var task = new PmTask { MetadataContentObjs = new List<MetaField> { new MetaField { Name = "size", Value = "M" } } };
            var taskBack = new PmTask { MetadataContent = task.MetadataContent };
            Assert.Equal(("size", "M"), (taskBack.MetadataContentObjs[0].Name, taskBack.MetadataContentObjs[0].Value));
            // Empty metadata text gives a null list, not an empty one.
            Assert.Null(new PmTask { MetadataContent = "" }.MetadataContentObjs);

            var project = new PmProject { MetadataObj = new List<MetaField> { new MetaField { Name = "client", Value = "ACME" } } };
            var projectBack = new PmProject { MetadataJson = project.MetadataJson };
            Assert.Equal(("client", "ACME"), (projectBack.MetadataObj[0].Name, projectBack.MetadataObj[0].Value));
            // MetadataJson follows the same rules: bad text reads as null, and an unset list
            // stores null.
            Assert.Null(new PmProject { MetadataJson = "not json" }.MetadataObj);
            Assert.Null(new PmProject().MetadataJson);
        }

        [Fact]
        public void TemplateKeepsItsTasks()
        {
            var template = new ProjectTemplate
            {
                TasksObj = new List<PmTask>
                {
                    new PmTask { Code = "T1", Name = "Design", AssigneeObj = new List<string> { "bob" }, LabelsObjs = new List<LabelsObj> { new LabelsObj("1", "ui", "UI") } },
                    new PmTask { Code = "T2", Name = "Build", Priority = 17 },
                },
            };
            var back = new ProjectTemplate { TemplateContent = template.TemplateContent };

            Assert.Equal(new[] { "T1", "T2" }, back.TasksObj.Select(x => x.Code));
            Assert.Equal(new[] { "Design", "Build" }, back.TasksObj.Select(x => x.Name));
            Assert.Equal(new[] { "bob" }, back.TasksObj[0].AssigneeObj);
            Assert.Equal("UI", Assert.Single(back.TasksObj[0].LabelsObjs).Name);
            // Values never set stay null after the round trip, and a Priority of 17 reads back as
            // Normal.
            Assert.Null(back.TasksObj[1].AssigneeObj);
            Assert.Equal(PriorityEnums.Normal, back.TasksObj[1].PriorityObj);

            // Unparsable template text gives null tasks; an empty template stores no content.
            Assert.Null(new ProjectTemplate { TemplateContent = "not json" }.TasksObj);
            Assert.Null(new ProjectTemplate().TemplateContent);
        }

        [Fact]
        public void RelationTypeIsStoredAsNumberAndName()
        {
            // The relation type is expected in two columns: RelationTypeValue holds the number, 42
            // for BlockBy, and RelationType holds the enum's name.
            var relation = new PmTaskRelation { RelationTypeObj = RelationTypeEnums.BlockBy };
            Assert.Equal((byte?)42, relation.RelationTypeValue);
            Assert.Equal("BlockBy", relation.RelationType);

            // Reading works from the number alone, 41 giving Block, and a new relation defaults to
            // Undefined.
            Assert.Equal(RelationTypeEnums.Block, new PmTaskRelation { RelationTypeValue = 41 }.RelationTypeObj);
            Assert.Equal(RelationTypeEnums.Undefined, new PmTaskRelation().RelationTypeObj);
        }

        [Fact]
        public void ValidationRejectsMissingCodeNameAndTitle()
        {
            // An empty string counts as missing: each entity reports exactly the one member left
            // empty or unset.
            Assert.Equal(new[] { "Code" }, Invalid(new PmTask { Code = "", Name = "Design" }));
            Assert.Equal(new[] { "Name" }, Invalid(new PmProject { Code = "WEB", Name = "" }));
            Assert.Equal(new[] { "Title" }, Invalid(new PmWorklog { RelatedObjectId = Guid.NewGuid() }));

            Assert.Empty(Invalid(new PmTask { Code = "T1", Name = "Design", Priority = 45 }));
            Assert.Empty(Invalid(new PmProject { Code = "WEB", Name = "Website" }));
            Assert.Empty(Invalid(new PmWorklog { RelatedObjectId = Guid.NewGuid(), Title = "Sketches" }));
            Assert.Empty(Invalid(new PmTaskRelation { Object1Key = Guid.NewGuid(), Object2Key = "T2", RelationTypeObj = RelationTypeEnums.Block }));
        }

        /// <summary>
        /// Validates every attribute and returns the member names of all failures, flattened into
        /// one array; a failure naming no member adds nothing, and the bool result of the call is
        /// ignored.
        /// </summary>
        private static string[] Invalid(object entity)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(entity, new ValidationContext(entity), results, true);
            return results.SelectMany(x => x.MemberNames).ToArray();
        }
    }
}
