/*
 * Loads one menu function for the detail panel's controller and hands out copies of its byte-array
 * values by index.
 */
using System.Windows.Forms;
using Pridero.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Devices.Functions;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Properties;

namespace TordaTor.Installations
{
	public class FunctionDetailController : BaseController
	{
		private DMPMenuFunction parameter;
        private T4DeviceConfig deviceConfig;

        private byte[][] currentValues;


		public FunctionDetailController(FunctionDetailPanel view)
            : base(view)
		{
		}

        public DMPMenuFunction Parameter
        {
            get
            {
                return parameter;
            }
        }

        public void LoadData(DMPMenuFunction parameter, T4DeviceConfig deviceConfig)
        {
            this.parameter = parameter;
            this.deviceConfig = deviceConfig;
            

            // With no function, ExecutePush is called instead of Load, and currentValues keeps
            // whatever an earlier load stored.
            if (parameter == null)
            {
                ExecutePush();
                return;
            }
            Load();
        }

        protected override bool ExecuteLoad()
        {
            // Stores the function's value arrays as they are; copies are made only in GetValue.
            currentValues = parameter.Values;
            return true;
        }

        // un valore dello stesso funzione
        public byte[] GetValue(int valueIndex)
        {
            if (currentValues == null)
            {
                return null;
            }
            // Returns a copy so callers that edit it do not change the stored value. It returns
            // null before any load, and an index outside the array throws.
            return (byte[])currentValues[valueIndex].Clone();
        }
    }
}
