using System;

namespace TordaTor.Common
{
	/// <summary>
	/// Eccezione che contiene un messaggio facilmente mostrabile all'utente.
	/// </summary>
	public class MessageException : Exception
	{
		#region CTORS
		
		/// <summary>
		/// Costruisce un'eccezione con un messaggio.
		/// </summary>
		/// <param name="message">Il messaggio.</param>
		public MessageException(string message)
			: base (message)
		{
			
		}
		#endregion
	}
}
