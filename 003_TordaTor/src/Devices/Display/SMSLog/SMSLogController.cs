using TordaTor.Common;
using TordaTor.Devices;
using TordaTor.Devices.Functions;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Display.SMSLog
{
    /// <summary>
    /// Controller for the SMS Log view
    /// </summary> 
    public class SMSLogController : FunctionController
    {
        #region Public methods

        /// <summary>
        /// Constructor
        /// </summary>
        public SMSLogController(DeviceModuleController moduleController, BasePanel view, DMPMenuFunction function)
            : base(moduleController, view, function)
        {
        }

        #endregion
    }
}
