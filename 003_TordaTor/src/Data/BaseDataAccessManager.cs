/*
 * Abstract base for data access. Subclasses implement customer queries, updates, deletes and XML
 * export, while this class holds the access mode and a primary-key helper. The synch-state codes
 * mark a row as untouched, updated or inserted; the migration code sets NONE on every copied row.
 */
using System.Data;

namespace TordaTor.Data
{
    public abstract class BaseDataAccessManager
    {
        #region SYNCH_STATE
        public static string SYNCH_STATE_NONE = "N";
        public static string SYNCH_STATE_UPDATED = "U";
        public static string SYNCH_STATE_INSERTED = "I";
        #endregion

        #region Abstract "Database STELE" methods

        #region Customers

        /// <summary>
        /// Retrieve all the customers records in the table.
        /// </summary>
        /// <returns>DataTable with all the records.</returns>
        public abstract DataTable GetCustomersList(string fromName, string toName, string name, string city);

        public abstract bool UpdateCustomer(DataRow customer);

        public abstract bool DeleteCustomer(DataRow customer);

        #endregion

        public abstract bool ExportXMLDataset(string outputPath);
        #endregion

        private DataAccessModeEnum mode;
        public DataAccessModeEnum Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        /// <summary>
        /// Returns the row's values in the order of the table's primary-key columns. For example, a
        /// key of DeviceId then Id gives {row[DeviceId], row[Id]}. A table without a key gives an
        /// empty array.
        /// </summary>
        public object[] GetPKValues(DataTable theTable, DataRow theRow)
        {
            DataColumn[] dataColumns = theTable.PrimaryKey;
            object[] pkValues = new object[dataColumns.Length];

            for (int i = 0; i < dataColumns.Length; i++)
                pkValues[i] = theRow[dataColumns[i].ColumnName];

            return pkValues;
        }

        /// <summary>
        /// The class constructor.
        /// </summary>
        protected BaseDataAccessManager()
        {
        }
    }
}
