/*
 * Maps one row of the Actions table, keyed by ActId, with its name, image file, description,
 * display order and an active flag.
 */
using MimeRo.Utils;
using FenroLin.Exceptions;
using SQLite;

namespace FenroLin.SQLiteTables
{
    public class Actions : AbstractConnection
    {

        public Actions()
        {
        }
        /// <summary>
        /// InsertOrReplace from the base class matches rows on this key, so saving an action with
        /// an existing ActId overwrites that row.
        /// </summary>
        [PrimaryKey]
        public int ActId
        {
            get; set;
        }
        public string ActName
        {
            get; set;
        }
        public string ActImgFile
        {
            get; set;
        }
        public string ActDescription
        {
            get; set;
        }
        public int ActOrderId
        {
            get; set;
        }
        public int IsActive
        {
            get; set;
        }
    }
}
