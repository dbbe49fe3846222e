/*
 * Names the task dependency table and its parent and child task ID columns.
 */
namespace Valnovex.Spel.Tasks
{
    public static class DependencyTable
    {
        public const string TABLE_NAME = "TaskDependency";
        public const string COL_PARENT_TASK = "SP_ParentTaskID";
        public const string COL_CHILD_TASK = "SP_ChildTaskID";
    }
}
