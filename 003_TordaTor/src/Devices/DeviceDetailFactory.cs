using System.Drawing.Imaging;
using System.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Devices.ControlUnit;
using TordaTor.Devices.Display;
using TordaTor.Devices.Radio;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices
{
    /// <summary>
    /// Definiszione interfaccia per creazione pannelli di dettaglio dei device
    /// </summary>
    public static class DeviceDetailFactory
    {
        /// <summary>
        /// Restituisce il pannello di dettaglio per il dispositivo identificato dal paramentro
        /// profile
        /// </summary>
        /// <param name="profile">Profile da utilizzare per la selezione del pannello di dettaglio da utilizzare</param>
        /// <returns>Pannello di dettaglio da utilizzare per prensentare i dati di configurazione</returns>
        public static IDeviceDetailPanel GetDeviceDetailPanel(ProfileTypeEnum profile)
        {
            IDeviceDetailPanel retValue = null;
            try
            {
                // Only control unit, radio and display profiles get a panel; every other profile
                // logs a warning and returns null, so callers must handle a null result.
                switch (profile)
                {
                    case ProfileTypeEnum.C2T4ControlUnit:
                        retValue = new ControlUnitPanel();
                        break;
                    case ProfileTypeEnum.C4T5Radio:
                        retValue = new RadioPanel();
                        break;
                    case ProfileTypeEnum.C1T4Display:
                        retValue = new DisplayPanel();
                        break;
                    default:
                        OldLogger.Warning(typeof (DeviceDetailFactory).FullName, "GetDeviceDetailPanel", "Factory per tipo disponitivo non implementato [" + profile + "]");
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // A failing panel constructor is logged and swallowed, so the caller again sees
                // null rather than an exception.
                OldLogger.Error(typeof (DeviceDetailFactory).FullName, "GetDeviceDetailPanel", "Errore nella creazione del pannello di dettaglio per il device", ex);
            }
            return retValue;
        }
    }
}
