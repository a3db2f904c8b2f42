/*
 * Upgrades the local Access database once, when a new database file appears beside it. Start
 * checks for a visible data_new.mdb, backs up data.mdb to data.bak, and calls MigrateData to copy
 * every customer row from the old file into the new one. On success the new file replaces
 * data.mdb; on failure the backup is restored. Afterwards the new file is marked hidden, and that
 * flag stops later runs from repeating the work. Errors are shown to the user in a message box and
 * reported as false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Pridero.Common.Utils;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Data
{
    public class DataMigration
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public DataMigration()
        {
        }

        /// <summary>
        /// Returns true both when a migration ran and when there was nothing to do; it returns
        /// false only after showing an error dialog.
        /// </summary>
        public bool Start()
        {
            try
            {
                string dataNewDbPath = FileUtils.getFilePath("data/data_new.mdb");
                string dataDbPath = FileUtils.getFilePath("data/data.mdb");
                string dataBakDbPath = FileUtils.getFilePath("data/data.bak");
                // A hidden data_new.mdb means it was already applied, so only a visible one
                // triggers any work.
                if (File.Exists(dataNewDbPath) && (File.GetAttributes(dataNewDbPath) & FileAttributes.Hidden) == 0)
                {
                    if (File.Exists(dataDbPath))
                    {
                        // File.Delete does not throw when data.bak is absent, so the first run
                        // proceeds; the overwriting copy then refreshes the backup.
                        File.Delete(dataBakDbPath);
                        File.Copy(dataDbPath, dataBakDbPath, true);
                        if (MigrateData())
                        {
                            // MigrateData has written the old rows into data_new.mdb, so that
                            // file, now holding the existing customers, becomes the live database.
                            File.Delete(dataDbPath);
                            File.Copy(dataNewDbPath, dataDbPath);
                        }
                        else
                        {
                            // The restore overwrites data.mdb from the backup, then the throw
                            // sends control to the error dialog. data_new.mdb stays visible, so
                            // the next Start runs the migration again.
                            File.Copy(dataBakDbPath, dataDbPath, true);
                            throw new Exception("Error on data migration...");
                        }
                    }
                    else
                        File.Copy(dataNewDbPath, dataDbPath, true);

                    // SetAttributes replaces all attributes with Hidden alone, and this line is
                    // reached only when nothing above threw.
                    File.SetAttributes(dataNewDbPath, FileAttributes.Hidden);
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private bool MigrateData()
        {
            // Both connections come from one configured string. The new one is derived by
            // replacing the file name, so the string must contain data.mdb for the two connections
            // to differ.
            string dbConnectionString = Properties.Settings.Default.dataConnectionString;
            string newDbConnectionString = dbConnectionString.Replace("data.mdb", "data_new.mdb");

            OleDbConnection dbConnection = null;
            OleDbConnection newDbConnection = null;

            try
            {
                #region Customers Table
                dbConnection = new OleDbConnection();
                dbConnection.ConnectionString = dbConnectionString;
                // Both connections stay open until the finally block.
                dbConnection.Open();

                newDbConnection = new OleDbConnection();
                newDbConnection.ConnectionString = newDbConnectionString;
                newDbConnection.Open();

                OleDbDataAdapter oldDataAdapter = new OleDbDataAdapter("SELECT * FROM CUSTOMERS", dbConnection);
                DataSet oldDataset = new DataSet();
                // Loads every old customer row into memory at once.
                oldDataAdapter.Fill(oldDataset, "Customers");

                OleDbDataAdapter newDataAdapter = new OleDbDataAdapter();
                OleDbCommand dbCommand = new OleDbCommand("SELECT * FROM CUSTOMERS", newDbConnection);
                newDataAdapter.SelectCommand = dbCommand;

                dbCommand = new OleDbCommand();
                dbCommand.Connection = newDbConnection;
                // OleDb binds the ? placeholders by position, so the order of Parameters.Add below
                // must match this column list. Each parameter's source column pulls the same-named
                // value from the DataRow being inserted.
                dbCommand.CommandText = "INSERT INTO `Customers` (`DeviceId`, `Id`, `Name`, `Address`, `City`, `Country`, `State`, `Postcode`, `Phone`, `EMail`, `Fax`, `CreateDate`, `CreateUser`, `UpdateDate`, `UpdateUser`, `RowVersion`, `SynchState`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                dbCommand.CommandType = CommandType.Text;

                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("DeviceId", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "DeviceId", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "Id", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Name", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Address", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Address", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("City", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "City", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Country", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Country", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("State", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "State", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Postcode", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Postcode", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Phone", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Phone", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("EMail", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EMail", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Fax", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Fax", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, 0, 0, "CreateDate", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CreateUser", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("UpdateDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, 0, 0, "UpdateDate", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("UpdateUser", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "UpdateUser", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("RowVersion", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "RowVersion", System.Data.DataRowVersion.Current, false, null));
                dbCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("SynchState", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, 0, 0, "SynchState", System.Data.DataRowVersion.Current, false, null));
                newDataAdapter.InsertCommand = dbCommand;

                DataSet newCustomersDataset = new DataSet();
                // Filling from the new file gives the target table its schema, so NewRow below
                // builds rows with the new columns; any rows already in that table are loaded too.
                newDataAdapter.Fill(newCustomersDataset, "Customers");

                foreach (DataRow oldRow in oldDataset.Tables["Customers"].Rows)
                {
                    DataRow newRow = newCustomersDataset.Tables["Customers"].NewRow();
                    // Copies by column name, so every old column must also exist in the new table;
                    // otherwise the indexer throws and the migration fails.
                    foreach (DataColumn column in oldDataset.Tables["Customers"].Columns)
                        newRow[column.ColumnName] = oldRow[column.ColumnName];
                    // Overwrites any copied value so that each migrated customer starts as not
                    // pending synchronisation.
                    newRow["SynchState"] = BaseDataAccessManager.SYNCH_STATE_NONE;
                    newCustomersDataset.Tables["Customers"].Rows.Add(newRow);
                    // Inserts one row at a time. Update returns the affected-row count, and a
                    // count of zero aborts with the customer's name in the message.
                    if (newDataAdapter.Update(new DataRow[] { newRow }) <= 0)
                        throw new Exception("Error Updating Customer:" + oldRow["Name"]);
                }
                // Marks the in-memory rows unchanged; the inserts have already been sent row by
                // row.
                newCustomersDataset.AcceptChanges();

                return true;
                #endregion
            }
            catch (Exception e)
            {
                // A connection that is still null here makes Close throw, and the empty catch
                // discards that. Returning false tells Start to restore the backup.
                try { dbConnection.Close(); }
                catch { }
                try { newDbConnection.Close(); }
                catch { }
                return false;
            }
            finally
            {
                // Runs on success too, so both connections are closed before Start copies or
                // deletes the files.
                if (dbConnection != null)
                    dbConnection.Close();
                if (newDbConnection != null)
                    newDbConnection.Close();
            }
        }
    }
}
