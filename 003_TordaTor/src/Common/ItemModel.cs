namespace TordaTor.Common
{
	/// <summary>
	/// Classe generica per il modello valore/descrizione
	/// </summary>
	public class ItemModel<T>
	{
		private T value;
		private string description;

		/// <summary>
		/// Property names as strings, usable wherever a value or description member must be named
		/// by text.
		/// </summary>
		public const string FIELD_VALUE			=	"Value";
		public const string FIELD_DESCRIPTION	=	"Description";

		/// <summary>
		/// COSTRUTTORE
		/// </summary>
		/// <param name="value"></param>
		/// <param name="description"></param>
		public ItemModel(T value, string description)
		{
			this.value			=	value;
			this.description	=	description;
		}

		/// <summary>
		/// Both properties are writable, so a model shared between lists changes in all of them.
		/// </summary>
		public T Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value	= value;
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				this.description = value;
			}
		}
	}
}
