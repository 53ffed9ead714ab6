/*
 * Builds a project, two tasks, a template, a task relation and a worklog through their
 * object-typed properties, then prints the text and number columns those properties produce. It
 * then creates fresh entities from those columns alone and prints the values read back. The tasks
 * are read back through the template's TemplateContent rather than through a task of their own.
 * Last, it runs data-annotation validation on a task with an empty name and prints the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.ProjectManagement.Entities;
using GALREVAN.ProjectManagement.Entities.Constants;
using GALREVAN.ProjectManagement.Entities.Enums;

namespace GALREVAN.ProjectManagement.Example
{
    public static class Program
    {
        public static void Main()
        {
            var project = new PmProject
            {
                Id = Guid.NewGuid(),
                Code = "WEB",
                Name = "Website",
                OwnerObj = new List<string> { "alice" },
                MetadataObj = new List<MetaField> { new MetaField { Name = "client", Value = "ACME" } },
            };
            var design = new PmTask
            {
                Id = Guid.NewGuid(),
                ProjectId = project.Id,
                Code = "WEB-1",
                Name = "Design",
                Type = TaskType.Story,
                AssigneeObj = new List<string> { "bob" },
                LabelsObjs = new List<LabelsObj> { new LabelsObj("1", "ui", "UI"), null },
                PriorityObj = PriorityEnums.High,
                StatusObj = PmStatusEnums.InProgress,
                MetadataContentObjs = new List<MetaField> { new MetaField { Name = "size", Value = "M" } },
            };
            var build = new PmTask
            {
                Id = Guid.NewGuid(),
                ProjectId = project.Id,
                Code = "WEB-2",
                Name = "Build",
                Type = TaskType.Task,
                ViewerObj = new List<string> { "carol", "dave" },
                Priority = 17,
                Status = 11,
            };
            var template = new ProjectTemplate { Code = "TPL", Name = "Web template", TasksObj = new List<PmTask> { design, build } };
            var relation = new PmTaskRelation { Object1Key = design.Id, Object2Key = build.Id.ToString(), RelationTypeObj = RelationTypeEnums.Block };
            var worklog = new PmWorklog { RelatedObjectId = design.Id, RelatedObjectType = "PM_Tasks", Title = "Sketches", TimeSpent = 90 };

            Console.WriteLine("Stored columns:");
            Console.WriteLine($"  project Owner={project.Owner} MetadataJson={project.MetadataJson}");
            Console.WriteLine($"  task Assignee={design.Assignee} Labels={design.Labels} Priority={design.Priority} Status={design.Status} MetadataContent={design.MetadataContent}");
            // Only the length is printed, because this column holds both serialized tasks.
            Console.WriteLine($"  template TemplateContent: {template.TemplateContent.Length} characters");
            Console.WriteLine($"  relation RelationTypeValue={relation.RelationTypeValue} RelationType={relation.RelationType}");
            Console.WriteLine($"  worklog Title={worklog.Title} TimeSpent={worklog.TimeSpent}");

            var projectBack = new PmProject { Owner = project.Owner, MetadataJson = project.MetadataJson };
            var templateBack = new ProjectTemplate { TemplateContent = template.TemplateContent };
            // This task exists only inside templateBack, so its values show that a task's own
            // columns survive being nested in TemplateContent.
            var taskBack = templateBack.TasksObj[0];
            var relationBack = new PmTaskRelation { RelationTypeValue = relation.RelationTypeValue };
            // A list of plain strings, not label objects; each string is expected to become a
            // label whose Id, Code and Name all equal it.
            var plainLabels = new PmTask { Labels = "[\"urgent\",\"ui\"]" };

            Console.WriteLine("Read back:");
            Console.WriteLine($"  project owners={string.Join(",", projectBack.OwnerObj)} metadata={projectBack.MetadataObj[0].Name}={projectBack.MetadataObj[0].Value}");
            Console.WriteLine($"  template tasks={string.Join(",", templateBack.TasksObj.Select(t => t.Code + " " + t.Name))}");
            Console.WriteLine($"  task assignees={string.Join(",", taskBack.AssigneeObj)} labels={string.Join(",", taskBack.LabelsObjs.Select(l => l.Name))} priority={taskBack.PriorityObj} status={taskBack.StatusObj} metadata={taskBack.MetadataContentObjs[0].Name}={taskBack.MetadataContentObjs[0].Value}");
            Console.WriteLine($"  second task viewers={string.Join(",", templateBack.TasksObj[1].ViewerObj)} priority={templateBack.TasksObj[1].PriorityObj} status={templateBack.TasksObj[1].StatusObj}");
            Console.WriteLine($"  plain labels={string.Join(",", plainLabels.LabelsObjs.Select(l => l.Id + "/" + l.Code + "/" + l.Name))}");
            Console.WriteLine($"  relation type={relationBack.RelationTypeObj}");

            var invalid = new PmTask { Code = "WEB-3", Name = "" };
            var results = new List<ValidationResult>();
            // Passing true validates every attribute on every property, not only Required ones;
            // the empty Name is what makes this task fail.
            bool valid = Validator.TryValidateObject(invalid, new ValidationContext(invalid), results, true);
            Console.WriteLine($"Validation of a task without a name: valid={valid} {string.Join("; ", results.Select(r => r.ErrorMessage))}");
        }
    }
}
