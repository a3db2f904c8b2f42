/*
 * Clears a radio device's memory in a scope chosen by three flags. Loading selects a full clear.
 * Saving maps the flags to a format type, with FormatAll checked first, then FormatCodes, then
 * FormatCodesKeys, and sends it through a RadioDeviceProxy built from the application's device
 * manager. Any failure is logged, shown as an error message, and reported by returning false.
 */
using System;
using Pridero.Common;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Devices.Functions;
using Pridero.Systems;
using Pridero.Systems.ControlUnits;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows;
using Pridero.Windows.Forms;

namespace TordaTor.Devices.Functions.Radio {

    public class MemoryClearController : BaseClearFunctionController {

        private bool formatCodes;
        private bool formatCodesKeys;
        private bool formatAll;

        public bool FormatCodes
        {
            get { return formatCodes; }
            set { formatCodes = value; }
        }

        public bool FormatCodesKeys
        {
            get { return formatCodesKeys; }
            set { formatCodesKeys = value; }
        }

        public bool FormatAll
        {
            get { return formatAll; }
            set { formatAll = value; }
        }
        
        public MemoryClearController(DeviceModuleController moduleController,
            TordaTor.Common.BasePanel view, DMPMenuFunction function)
            : base(moduleController, view, function)
		{
		}

        protected override bool ExecuteLoad()
        {
            base.ExecuteLoad();

            // Only formatAll is set here; the other flags keep their values but are ignored while
            // it stays true.
            formatAll = true;

            return true;
        }

        protected override bool ExecuteSave()
        {
            try
            {

                RadioDeviceProxy ctrl = new RadioDeviceProxy(GetApplicationData.DeviceManager);

                // Send format
                FormatTypeEnum formatType = FormatTypeEnum.All;
                
                // The first true flag wins: with formatAll false and both others true, Codes is
                // sent; with all three false, the initial All is kept.
                if(formatAll)
                {
                    formatType = FormatTypeEnum.All;
                }
                else if (FormatCodes)
                {
                    formatType = FormatTypeEnum.Codes;
                }
                else if (FormatCodesKeys)
                {
                    formatType = FormatTypeEnum.Keys;
                }

                ctrl.FormatMemory(formatType);

                return true;
            }
            catch (Exception e)
            {
                // This catches exceptions from creating the proxy or sending the format.
                OldLogger.Error(this.GetType().FullName, "ExecuteSave", "Errore nel salvataggio di currentValues", e);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "", "error");
                return false;
            }
        }
         

	}

}
