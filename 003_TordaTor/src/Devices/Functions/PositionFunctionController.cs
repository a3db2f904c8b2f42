using Pridero.Common.Log;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Devices.Functions
{
    /// <summary>
    /// Controller della funzione position comprende la gestione dei devices encoder
    /// </summary>
    public class PositionFunctionController : StandardFunctionController
    {
        #region".Ctor"
        /// <summary>
        /// Costruttore
        /// </summary>
        public PositionFunctionController(DeviceModuleController modulerController, PositionFunctionPanel view, DMPMenuFunction function)
            : base(modulerController, view, function)
        {
            // Encoder step values are loaded only when the function's data format is
            // ENCODER_VALUE_STEPS.
            this.LoadEncoderValues(function.Info.DataFormat.Value == (int)DataFormatEnum.ENCODER_VALUE_STEPS);
        }


        #endregion".Ctor"
    }
}
