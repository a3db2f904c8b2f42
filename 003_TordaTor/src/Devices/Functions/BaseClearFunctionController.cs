/*
 * Prepares and saves a single-byte value for a device menu function. ExecuteLoad sizes the value
 * buffer from the function's block size and gives its first row one byte. ExecuteSave fills that
 * byte from GetUserInput and then hands over to the base save. Load must run before save, because
 * save writes into the buffer that load creates. Both steps catch any exception, log it, show an
 * error message and return false instead of throwing.
 */
using System;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Common;
using Pridero.Common.Log;

namespace TordaTor.Devices.Functions
{
    public class BaseClearFunctionController : FunctionController
    {
        public BaseClearFunctionController(DeviceModuleController moduleController, BasePanel view, DMPMenuFunction function)
            : base(moduleController, view, function)
        {        
        }

        protected override bool ExecuteLoad()
        {
            try
            {
                // Only row 0 gets a buffer, and the remaining rows stay null; with a BlockSize of
                // 0, the write to row 0 throws and the catch makes the method return false.
                this.currentValues = new byte[(int)this.deviceFunction.Info.BlockSize][];
                this.currentValues[0] = new byte[1];
                return true;
            }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "ExecuteLoad", "Errore nell'inizializzazione di currentValues", ex);
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Exception, "", "error");
                return false;
            }
        }
                
        protected override bool ExecuteSave()
        {                        
            try
            {                
                currentValues[0][0] = this.GetUserInput();
                return base.ExecuteSave();
            }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "ExecuteSave", "Errore nel salvataggio di currentValues", ex);
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Exception, "", "error");
                return false;
            }
        }

        /// <summary>
        /// The default byte is 0x01; derived controllers can override this to turn panel choices
        /// into the saved byte.
        /// </summary>
        protected virtual byte GetUserInput()
        {
            return 0x01;
        }
    }
}
