/*
 * Edits a time-of-day function value, held as three bytes for hour, minute and second, through a
 * time picker, and reports each picker change as a value change.
 */
using System;
using Pridero.Common.Utils;
using Pridero.Common.Log;
using Pridero.Common.Net;
using System.Windows.Forms;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions
{
	public partial class TimeValueControl : ValueControl
	{
		public TimeValueControl(int valueIndex, DMPMenuFunction function) : base(valueIndex, function)
		{
			InitializeComponent();
		}

		public override byte[] Value
		{
			get
			{
                byte[] value;
					
				// Only Time functions are supported; a picker showing 14:30:05 yields {14, 30, 5}.
				switch (function.Info.FunctionType)
				{
					case FunctionTypeEnum.Time:
                        value = new byte[3];
                        value[0] = (byte)tmpTime.Value.Hour;
                        value[1] = (byte)tmpTime.Value.Minute;
                        value[2] = (byte)tmpTime.Value.Second;
                        return value;
					default :
						throw new NotSupportedException("Tipo valore non supportato");
                }
			}
			set
			{
                switch (function.Info.FunctionType)
                {
                    case FunctionTypeEnum.Time:
                        // An all-zero triple clears the picker, so midnight is read in as no
                        // value. The array must hold at least three bytes.
                        if (value[0] == 0 && value[1] == 0 && value[2] == 0)
                        {
                            tmpTime.HasValue = false;
                            return;
                        }

                        tmpTime.HasValue = true;
                        // The date is fixed to 1 January 2000; only the time part carries meaning.
                        tmpTime.Value = new DateTime(2000, 1, 1, value[0], value[1], value[2]);
                        break;
                    default:
                        tmpTime.HasValue = false;
                        throw new NotSupportedException("Tipo valore non supportato");
                }
			}
		}

		private void tmpTime_ValueChanged(object sender, EventArgs e)
		{
			OnValueChanged();
		}	
	}
}
