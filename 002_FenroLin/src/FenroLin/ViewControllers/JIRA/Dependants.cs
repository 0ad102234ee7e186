/*
 * Holds one dependant's details as public, mutable fields.
 */
namespace FenroLin.ViewControllers.JIRA
{
    public class Dependants
    {
        public string Title;
        public int DependantId;
        public string DependantName;
        public string Relationships;
        /// <summary>
        /// Stored as text; nothing here parses or checks the date.
        /// </summary>
        public string DependantDoB;
    }
}
