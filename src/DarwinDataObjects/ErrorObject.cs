/*
 * Carries one validation finding: the project, tree node, object and property it concerns, a
 * description, whether it is an error rather than a warning, and an optional grid position.
 */
namespace DarwinDataObjects
{
    public class ErrorObject
    {
        /// <summary>
        /// Row and column stay at -1 until a caller assigns a position; the constructor sets
        /// neither.
        /// </summary>
        public int ColumnNumber { get; set; } = -1;

        /// <summary>
        /// isError is kept in IsError, so a caller can tell an error from a warning.
        /// </summary>
        public ErrorObject(MEDesignProject project, string treeNodeName, string description, string objectName, string propertyName, bool isError)
        {
            IsError = isError;
            Project = project;
            TreeNodeName = treeNodeName;
            ObjectName = objectName;
            PropertyName = propertyName;
            Description = description;
        }

        public int RowNumber { get; set; } = -1;

        public string Description
        {
            get; set;
        }
        public string ObjectName
        {
            get; set;
        }
        public MEDesignProject Project
        {
            get; set;
        }
        public string PropertyName
        {
            get; set;
        }
        public string TreeNodeName
        {
            get; set;
        }
        public bool IsError
        {
            get; set;
        }
    }
}
