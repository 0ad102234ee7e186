/*
 * Caches categories in one table, where a row with a null ParentCategory is top-level and any
 * other row is a sub-category of the CategoryId it names. Rows are appended with InsertAll and
 * cleared with Truncate, and reads filter by ProjectId.
 */
using Newtonsoft.Json;
using SQLite;
using System.Collections.Generic;

namespace FenroLin.SQLiteTables
{
    public class JIraCategory : AbstractConnection
    {
        public JIraCategory()
        {

        }

        /// <summary>
        /// The auto-incremented ID is the only key, so inserting the same category twice stores two
        /// rows. Truncate clears the table before a fresh load.
        /// </summary>
        [PrimaryKey, AutoIncrement, JsonIgnore]
        public int ID { get; set; }

        public string CategoryId { get; set; }
        public string Name { get; set; }
        public int ProjectId { get; set; }
        public string ParentCategory { get; set; }

        /// <summary>
        /// Deletes every category of every project, not only the rows of one project.
        /// </summary>
        public void Truncate()
        {
            lock (GetConnection)
            {
                var x = GetConnection.DeleteAll<JIraCategory>();
            }
        }
        public void SaveCategories(List<JIraCategory> list)
        {
            lock (GetConnection)
            {
                GetConnection.InsertAll(list);
            }
        }

        /// <summary>
        /// This does the same thing as SaveCategories. Whether a row is a sub-category depends only
        /// on its ParentCategory value.
        /// </summary>
        public void SaveSubCategories(List<JIraCategory> list)
        {
            lock (GetConnection)
            {
                GetConnection.InsertAll(list);
            }
        }

        public List<JIraCategory> GetCategories(int projectId)
        {
            lock (GetConnection)
            {
                // IS NULL is used because "= NULL" matches no row in SQL.
                return GetConnection.Query<JIraCategory>("Select * From [JIraCategory] where ProjectId = ? and ParentCategory IS NULL", projectId);
            }
        }

        public List<JIraCategory> GetSubCategories(int projectId, string categoryID)
        {
            lock (GetConnection)
            {
                return GetConnection.Query<JIraCategory>("Select * From [JIraCategory] where ProjectId = ? and ParentCategory = ?", projectId, categoryID);
            }
        }
    }
}
