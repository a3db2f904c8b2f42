/*
 * Empty model with only a parameterless constructor; it holds no state and performs no work.
 */
using Pridero.Systems.Protocols.DNP.Profiles;
using TordaTor.Common;
using Pridero.Common;
using Pridero.Common.Log;
using Pridero.Common.Utils;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Display.FirmwareFile
{
    public class FirmwareFileLoaderModel
    {
        public FirmwareFileLoaderModel()
        {
        }
    }
}
