using System;
using System.Data;
using System.Text;
using TordaTor.Data.OViewDatasetTableAdapters;
using TordaTor.Common;

namespace TordaTor.Data
{
	/// <summary>
	/// Gestore di accesso ai dati su database locale.
	/// </summary>
	public class MDBDataAccessManager : BaseDataAccessManager
	{
		private OViewDataset		oviewDataset;
		private CustomersTableAdapter		customersAdapter;
		private string				deviceId;

		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="dataset"></param>
		public MDBDataAccessManager(OViewDataset dataset)
		{
			oviewDataset = dataset;

			deviceId = "1";

			// Customers
			customersAdapter = new CustomersTableAdapter();
		}

		#region CUSTOMER METHODS

		/// <summary>
		/// Restituisce la lista dei Customers filtrata per intervallo di nome, nome e città.
		/// </summary>
		/// <param name="fromName"></param>
		/// <param name="toName"></param>
		/// <param name="name"></param>
		/// <param name="city"></param>
		/// <returns></returns>
		public override DataTable GetCustomersList(string fromName, string toName, string name, string city)
		{
			// The whole table is loaded and the filter is applied only to DefaultView, so callers
			// must read rows through dt.DefaultView; the range bounds are always applied, even
			// when empty.
			DataTable dt = customersAdapter.GetData();
			dt.DefaultView.RowFilter = "name>='" + EscapeFilterValue(fromName) + "' AND name<='" + EscapeFilterValue(toName) + "'";
			if (name != null && name.Trim().Length > 0)
				dt.DefaultView.RowFilter += " AND name LIKE '%" + EscapeLikeValue(name) + "%'";
			if (city != null && city.Trim().Length > 0)
				dt.DefaultView.RowFilter += " AND city LIKE '%" + EscapeLikeValue(city) + "%'";

			// Ordinamento dei record in base al nome del customer
			dt.DefaultView.Sort = "Name";

			return dt;
		}

		/// <summary>
		/// Prepara un valore da inserire tra apici in un filtro.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string EscapeFilterValue(string value)
		{
			// A null value is returned as it is, so a null bound is concatenated as an empty
			// string inside the quotes.
			if (value == null)
				return value;
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Prepara un valore da inserire in una condizione LIKE di un filtro.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string EscapeLikeValue(string value)
		{
			// Quotes are doubled first, then '*', '%', '[' and ']' are wrapped in brackets so they
			// match literally inside LIKE; for example "50%" becomes "50[%]".
			StringBuilder sb = new StringBuilder();
			foreach (char c in EscapeFilterValue(value))
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
					sb.Append('[').Append(c).Append(']');
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Aggiorna il cliente
		/// </summary>
		/// <param name="customer"></param>
		/// <returns></returns>
		public override bool UpdateCustomer(DataRow customer)
		{
			// Inserimento customer
			if ((int)customer["Id"] == -1)
			{
				customer["DeviceId"] = deviceId;
				// A new Id is the highest Id for this device plus 10, or 1 when the device has no
				// rows; for example a maximum of 40 gives 50.
				customer["Id"] = customersAdapter.GetMaxId(deviceId) + 10 ?? 1;

				if (Mode == DataAccessModeEnum.Agent)
					customer["SynchState"] = BaseDataAccessManager.SYNCH_STATE_INSERTED;
				else
					customer["SynchState"] = BaseDataAccessManager.SYNCH_STATE_NONE;

				customer["RowVersion"] = 0;
			}
			else
			{
				// A row still marked as inserted keeps that state, so a row that has never been
				// synchronised is not reported as an update.
				if (Mode == DataAccessModeEnum.Agent && customer["SynchState"].ToString() != BaseDataAccessManager.SYNCH_STATE_INSERTED)
					customer["SynchState"] = BaseDataAccessManager.SYNCH_STATE_UPDATED;
			}

			// Only the server mode increments RowVersion, so a new row saved in that mode is
			// stored with version 1.
			if (Mode == DataAccessModeEnum.Server)
				((OViewDataset.CustomersRow)customer).RowVersion++;

			// Applica la modifica al customer (salva)
			customersAdapter.Update(customer);
			
			// Commit delle modifiche nella tabella
			oviewDataset.AcceptChanges();

			return true;
		}

		/// <summary>
		/// Cancella il cliente
		/// </summary>
		/// <param name="customer"></param>
		/// <returns></returns>
		public override bool DeleteCustomer(DataRow customer)
		{
			// Delete must come before Update so that the adapter sees a row in the Deleted state
			// and removes it from the database.
			customer.Delete();

			// Applica la modifica al customer (delete)
			customersAdapter.Update(customer);

			// Commit della delete
			oviewDataset.AcceptChanges();

			return true;
		}

		#endregion
		#region GENERAL METHODS

		/// <summary>
		/// Estrae i dati dal database in file XML e XSD
		/// </summary>
		/// <param name="outputPath"></param>
		/// <returns></returns>
		public override bool ExportXMLDataset(string outputPath)
		{
			// Pulisce il dataset
			oviewDataset.Clear();
			
			// Popola il dataset
			ControlUnitsFamilyTableAdapter controlUnitsFamilyAdapter = new ControlUnitsFamilyTableAdapter();
			RemotesFamilyTableAdapter remotesFamilyAdapter = new RemotesFamilyTableAdapter();
			CodingTypeTableAdapter codingTypeAdapter = new CodingTypeTableAdapter();

			// Customers
			customersAdapter.Fill(oviewDataset.Customers);
				
			// Salvataggio in formato XML e XSD
			oviewDataset.WriteXml(outputPath + "\\OViewDataSet.xml", XmlWriteMode.IgnoreSchema);
			// The data and the schema go to two fixed file names inside outputPath and overwrite
			// any earlier export.
			oviewDataset.WriteXmlSchema(outputPath + "\\OViewDataSet_schema.xml");
				
			return true;
		}
		#endregion
	}
}
