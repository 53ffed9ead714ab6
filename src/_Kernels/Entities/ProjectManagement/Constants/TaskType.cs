/*
 * Fixed string names for task kinds; note Subtask's value is "SubTask", with a capital T.
 */
namespace GALREVAN.ProjectManagement.Entities.Constants
{
    public static class TaskType
    {
        public static readonly string Story = "Story";
        public static readonly string Task = "Task";
        public static readonly string Subtask = "SubTask";
        public static readonly string Bug = "Bug";
    }
}
