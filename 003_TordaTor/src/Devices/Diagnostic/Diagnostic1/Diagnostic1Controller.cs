/*
 * Reads diagnostic data from the control unit through the application's standard device proxy and
 * passes it to a Diagnostic1Model. Setting Function stores the menu function, turns its list
 * values into a byte array, fetches and labels the anomaly list, then passes the bytes to the
 * model's LoadInfo. ExecuteLoad later reuses the stored function to fetch the raw data for
 * LoadData, so Function must be set before any load.
 */
using System;

using TordaTor.Common;
using TordaTor.Devices.Diagnostic.Diagnostic1;

using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Devices.Diagnostic.Diagnostic1
{
	public class Diagnostic1Controller : BaseController
	{
        private Diagnostic1Model model;
        private DMPMenuFunction function;


        public Diagnostic1Controller(BasePanel view)
            : base(view)
		{
            this.model = new Diagnostic1Model();

            this.ShowWaitOnLoad = false;
		}

        public Diagnostic1Model D1Model
        {
            get
            {
                return this.model;
            }
        }

        public DMPMenuFunction Function
        {
            set
            {
                this.function = value;
                
                //Prende lo stato degli input
                Byte[] data = new Byte[((object[])value.Info.ListValues).Length];
                for (int i = 0; i < data.Length; i++)
                {
                    // Each list value is a boxed int that is unboxed and then narrowed to a byte,
                    // so every element must be an int or the cast throws.
                    data[i] = (byte)(int)((object[])value.Info.ListValues)[i];
                }

                // A failed anomaly fetch is only logged, so LoadInfo below still runs with the
                // input states.
                try
                {
                    this.LoadAnomaliesFromDevice();
                }
                catch (Exception ex)
                {
                    Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "Function", "Errore caricamento Anomalie da centrale:" + ex.Message);
                }
                
                this.model.LoadInfo(data);
            }
        }

        protected override bool ExecuteLoad()
        {
            try
            {
                // Uses the function stored by the Function setter; any failure is logged and
                // reported as false instead of being thrown.
                byte[] dataM = (byte[])((BaseProfileProxy)ApplicationData.GetInstance().StandardDeviceProxy).GetFunctionValue(this.function, null, false);
                this.model.LoadData(dataM);

                return true;
            }
            catch (Exception ex)
            {
                Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "ExecuteLoad", "Errore nel caricamento dei dati", ex);
                return false;
            }
        }

        public void LoadAnomaliesFromDevice()
        {
            DMPMenuFunction anomFun = new DMPMenuFunction();
            anomFun.Profile = ProfileTypeEnum.Diagnostic;
            anomFun.Id = (Byte)ControlUnitFunctionEnum.DIAG1_QUERY;
            
            this.model.Anomalies = ((BaseProfileProxy)ApplicationData.GetInstance().StandardDeviceProxy).GetFunctionValue(anomFun, null, false);

            // Labels are numbered from 1: anomaly codes [7, 3] give "1 - " plus the text for 7,
            // and "2 - " plus the text for 3.
            this.model.AnomaliesToString = new String[this.model.Anomalies.Length];
            for (int i = 0; i < this.model.Anomalies.Length; i++)
            {
                this.model.AnomaliesToString[i] = (i + 1).ToString() + " - " + DMPStringUtils.GetValueString(ProfileTypeEnum.Diagnostic, new DataFormat(0xFF), ((int)this.model.Anomalies[i]));
            }
        }
	}
}
