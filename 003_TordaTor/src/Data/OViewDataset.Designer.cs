namespace TordaTor.Data
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of the customer database (Data/data.mdb): the Customers table and the three
    /// family tables written by the XML export.
    /// </summary>
    public partial class OViewDataset : DataSet
    {
        private CustomersDataTable tableCustomers;

        public OViewDataset()
        {
            this.DataSetName = "OViewDataset";
            this.tableCustomers = new CustomersDataTable();
            this.Tables.Add(this.tableCustomers);

            DataTable table = new DataTable("ControlUnitsFamily");
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("TypeInfo", typeof(string));
            this.Tables.Add(table);

            table = new DataTable("RemotesFamily");
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("TypeInfo", typeof(string));
            this.Tables.Add(table);

            table = new DataTable("CodingType");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Description", typeof(string));
            this.Tables.Add(table);
        }

        public CustomersDataTable Customers
        {
            get { return this.tableCustomers; }
        }

        /// <summary>
        /// Customers table. A new row starts with Id -1 (not stored yet, see
        /// MDBDataAccessManager.UpdateCustomer), DeviceId "-1" and empty name and address fields,
        /// which the installations module reads with plain casts.
        /// </summary>
        public class CustomersDataTable : DataTable
        {
            private DataColumn columnRowVersion;

            public CustomersDataTable()
                : base("Customers")
            {
                this.AddColumn("DeviceId", typeof(string), "-1");
                this.AddColumn("Id", typeof(int), -1);
                this.AddColumn("Name", typeof(string), "");
                this.AddColumn("Address", typeof(string), "");
                this.AddColumn("City", typeof(string), "");
                this.AddColumn("Country", typeof(string), "");
                this.AddColumn("State", typeof(string), "");
                this.AddColumn("Postcode", typeof(string), "");
                this.AddColumn("Phone", typeof(string), null);
                this.AddColumn("EMail", typeof(string), null);
                this.AddColumn("Fax", typeof(string), null);
                this.AddColumn("CreateDate", typeof(DateTime), null);
                this.AddColumn("CreateUser", typeof(string), null);
                this.AddColumn("UpdateDate", typeof(DateTime), null);
                this.AddColumn("UpdateUser", typeof(string), null);
                this.columnRowVersion = this.AddColumn("RowVersion", typeof(int), null);
                this.AddColumn("SynchState", typeof(string), null);
            }

            internal DataColumn RowVersionColumn
            {
                get { return this.columnRowVersion; }
            }

            private DataColumn AddColumn(string name, Type type, object defaultValue)
            {
                DataColumn column = new DataColumn(name, type);
                if (defaultValue != null)
                    column.DefaultValue = defaultValue;
                this.Columns.Add(column);
                return column;
            }

            protected override Type GetRowType()
            {
                return typeof(CustomersRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomersRow(builder);
            }
        }

        public class CustomersRow : DataRow
        {
            private CustomersDataTable tableCustomers;

            internal CustomersRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCustomers = (CustomersDataTable)this.Table;
            }

            public int RowVersion
            {
                get { return (int)this[this.tableCustomers.RowVersionColumn]; }
                set { this[this.tableCustomers.RowVersionColumn] = value; }
            }
        }
    }
}

namespace TordaTor.Data.OViewDatasetTableAdapters
{
    using System;
    using System.Data;
    using Mono.Data.Sqlite;

    /// <summary>
    /// Reads and writes the Customers table through SQLite, on the connection string
    /// Settings.dataConnectionString. The connection is made on first use.
    /// </summary>
    public partial class CustomersTableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// Columns in table order; the statements below bind one parameter per column.
        /// </summary>
        private static readonly string[] COLUMNS = new string[] {
            "DeviceId", "Id", "Name", "Address", "City", "Country", "State", "Postcode", "Phone",
            "EMail", "Fax", "CreateDate", "CreateUser", "UpdateDate", "UpdateUser", "RowVersion", "SynchState" };

        private SqliteConnection connection;
        private SqliteDataAdapter adapter;

        public CustomersTableAdapter()
        {
        }

        private SqliteConnection Connection
        {
            get
            {
                if (this.connection == null)
                    this.connection = new SqliteConnection(TordaTor.Properties.Settings.Default.dataConnectionString);
                return this.connection;
            }
        }

        private SqliteDataAdapter Adapter
        {
            get
            {
                if (this.adapter == null)
                    this.InitAdapter();
                return this.adapter;
            }
        }

        private void InitAdapter()
        {
            this.adapter = new SqliteDataAdapter("SELECT DeviceId, Id, Name, Address, City, Country, State, Postcode, Phone, EMail, Fax, CreateDate, CreateUser, UpdateDate, UpdateUser, RowVersion, SynchState FROM Customers", this.Connection);

            this.adapter.InsertCommand = new SqliteCommand("INSERT INTO Customers (DeviceId, Id, Name, Address, City, Country, State, Postcode, Phone, EMail, Fax, CreateDate, CreateUser, UpdateDate, UpdateUser, RowVersion, SynchState) VALUES (@DeviceId, @Id, @Name, @Address, @City, @Country, @State, @Postcode, @Phone, @EMail, @Fax, @CreateDate, @CreateUser, @UpdateDate, @UpdateUser, @RowVersion, @SynchState)", this.Connection);
            AddColumnParameters(this.adapter.InsertCommand);

            // Rows are found by their original key, so a new DeviceId/Id is written too.
            this.adapter.UpdateCommand = new SqliteCommand("UPDATE Customers SET DeviceId = @DeviceId, Id = @Id, Name = @Name, Address = @Address, City = @City, Country = @Country, State = @State, Postcode = @Postcode, Phone = @Phone, EMail = @EMail, Fax = @Fax, CreateDate = @CreateDate, CreateUser = @CreateUser, UpdateDate = @UpdateDate, UpdateUser = @UpdateUser, RowVersion = @RowVersion, SynchState = @SynchState WHERE DeviceId = @Original_DeviceId AND Id = @Original_Id", this.Connection);
            AddColumnParameters(this.adapter.UpdateCommand);
            AddKeyParameters(this.adapter.UpdateCommand);

            this.adapter.DeleteCommand = new SqliteCommand("DELETE FROM Customers WHERE DeviceId = @Original_DeviceId AND Id = @Original_Id", this.Connection);
            AddKeyParameters(this.adapter.DeleteCommand);
        }

        private static void AddColumnParameters(SqliteCommand command)
        {
            foreach (string column in COLUMNS)
                command.Parameters.Add(new SqliteParameter("@" + column, GetDbType(column), column));
        }

        private static void AddKeyParameters(SqliteCommand command)
        {
            command.Parameters.Add(new SqliteParameter("@Original_DeviceId", DbType.String, "DeviceId", DataRowVersion.Original));
            command.Parameters.Add(new SqliteParameter("@Original_Id", DbType.Int32, "Id", DataRowVersion.Original));
        }

        private static DbType GetDbType(string column)
        {
            switch (column)
            {
                case "Id":
                case "RowVersion":
                    return DbType.Int32;
                case "CreateDate":
                case "UpdateDate":
                    return DbType.DateTime;
                default:
                    return DbType.String;
            }
        }

        public virtual int Fill(TordaTor.Data.OViewDataset.CustomersDataTable dataTable)
        {
            dataTable.Clear();
            return this.Adapter.Fill(dataTable);
        }

        public virtual TordaTor.Data.OViewDataset.CustomersDataTable GetData()
        {
            TordaTor.Data.OViewDataset.CustomersDataTable dataTable = new TordaTor.Data.OViewDataset.CustomersDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Inserts, updates or deletes the row by its state and accepts its changes.
        /// </summary>
        public virtual int Update(DataRow dataRow)
        {
            return this.Adapter.Update(new DataRow[] { dataRow });
        }

        /// <summary>
        /// Highest Id stored for <paramref name="DeviceId"/>; null when it has no rows.
        /// </summary>
        public virtual int? GetMaxId(string DeviceId)
        {
            SqliteCommand command = new SqliteCommand("SELECT MAX(Id) FROM Customers WHERE DeviceId = @DeviceId", this.Connection);
            command.Parameters.Add(new SqliteParameter("@DeviceId", DeviceId));
            bool wasClosed = (this.Connection.State == ConnectionState.Closed);
            if (wasClosed)
                this.Connection.Open();
            object result;
            try
            {
                result = command.ExecuteScalar();
            }
            finally
            {
                if (wasClosed)
                    this.Connection.Close();
            }
            if (result == null || result == DBNull.Value)
                return null;
            return Convert.ToInt32(result);
        }
    }

    public partial class ControlUnitsFamilyTableAdapter : System.ComponentModel.Component
    {
        public ControlUnitsFamilyTableAdapter()
        {
        }
    }

    public partial class RemotesFamilyTableAdapter : System.ComponentModel.Component
    {
        public RemotesFamilyTableAdapter()
        {
        }
    }

    public partial class CodingTypeTableAdapter : System.ComponentModel.Component
    {
        public CodingTypeTableAdapter()
        {
        }
    }
}
