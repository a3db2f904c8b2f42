/*
 * Shows a date-typed function value in a date picker and converts between the picker and a
 * four-byte value; picker changes are forwarded as value-change notifications.
 */
using System;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions
{
	public partial class DateValueControl : ValueControl
	{
		public DateValueControl( int valueIndex, DMPMenuFunction function ) : base( valueIndex, function )
		{
			InitializeComponent();
		}

		/// <summary>
		/// Valore in formato anno (da 2000), mese, giorno, giorno della settimana (1 = lunedi, 7 = domenica)
		/// </summary>
		public override byte[] Value
		{
			get
			{
				if( function.Info.FunctionType != FunctionTypeEnum.Date )
				{
					throw new NotSupportedException( "Tipo valore non supportato" );
				}

				DateTime selected = this.dtpDate.Value;
				byte[] result = new byte[4];
				// Stored as the year minus 2000; the designer's MinDate of 2000 keeps this from
				// going negative.
				result[0] = (byte)( selected.Year - 2000 );
				result[1] = (byte)selected.Month;
				result[2] = (byte)selected.Day;
				// DayOfWeek counts Sunday as 0, so Sunday becomes 7, while Monday to Saturday keep
				// 1 to 6.
				result[3] = selected.DayOfWeek == DayOfWeek.Sunday ? (byte)7 : (byte)selected.DayOfWeek;
				return result;
			}
			set
			{
				if( function.Info.FunctionType != FunctionTypeEnum.Date )
				{
					this.dtpDate.HasValue = false;
					throw new NotSupportedException( "Tipo valore non supportato" );
				}

				// A zero year, month and day mean no date and clear the picker; the weekday byte
				// is never read when setting.
				if( value[0] == 0 && value[1] == 0 && value[2] == 0 )
				{
					this.dtpDate.HasValue = false;
					return;
				}

				this.dtpDate.HasValue = true;
				this.dtpDate.Value = new DateTime( 2000 + value[0], value[1], value[2] );
			}
		}

		private void dtpDate_ValueChanged( object sender, EventArgs e )
		{
			OnValueChanged();
		}
	}
}
