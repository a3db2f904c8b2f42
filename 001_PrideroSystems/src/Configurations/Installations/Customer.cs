/*
 * Holds one customer's identity and contact details as plain settable fields. No property
 * validates, trims or converts its value, so a null or empty string is stored and returned
 * unchanged.
 */
namespace Pridero.Systems.Configurations.Installations
{
	public class Customer
	{
		/// <summary>
		/// DeviceId is text and Id an int; nothing here ties one to the other or enforces
		/// uniqueness.
		/// </summary>
		private string deviceId;
		private int id;
		private string name;
		private string address;
		private string city;
		private string country;
		private string state;
		private string zipCode;
		private string phone;
		private string fax;
		private string email;

		public string DeviceId
		{
			get
			{
				return deviceId;
			}
			set
			{
				deviceId = value;
			}
		}

		/// <summary>
		/// Id is 0 until assigned, since nothing sets it at construction; every string field
		/// likewise starts null.
		/// </summary>
		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string Address
		{
			get
			{
				return address;
			}
			set
			{
				address = value;
			}
		}

		public string City
		{
			get
			{
				return city;
			}
			set
			{
				city = value;
			}
		}

		public string Country
		{
			get
			{
				return country;
			}
			set
			{
				country = value;
			}
		}

		public string State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}

		public string ZipCode
		{
			get
			{
				return zipCode;
			}
			set
			{
				zipCode = value;
			}
		}


		public string Phone
		{
			get
			{
				return phone;
			}
			set
			{
				phone = value;
			}
		}

		public string Fax
		{
			get
			{
				return fax;
			}
			set
			{
				fax = value;
			}
		}

		public string Email
		{
			get
			{
				return email;
			}
			set
			{
				email = value;
			}
		}
	}
}
