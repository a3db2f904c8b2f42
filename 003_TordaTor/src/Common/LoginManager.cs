/*
 * Fetches a device's user and installer passwords through the shared standard profile proxy, loads
 * them into the device, and then runs a login check with an empty password. Each password read is
 * tried up to PASSWORD_LOADRETRY times, and every failure is logged. When the attempts run out,
 * the read gives up with an ApplicationException.
 */
using System;
using Pridero.Common.Log;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Common
{
    public class LoginManager
    {
        /// <summary>
        /// Attempt count for each password read. With 2, the do-while runs at most twice: retry
        /// goes from 2 to 1, then from 1 to 0, and after that the loop ends and the method throws.
        /// </summary>
        private int PASSWORD_LOADRETRY = 2;

        public void LoadPassword(T4Device device)
        {
            try
            {
                // Set before the proxy reads, so both reads happen with the device in console menu
                // mode.
                device.MenuMode = MenuModeEnum.Consolle;
                StandardProfileProxy proxy = ApplicationData.GetInstance().StandardDeviceProxy;

                string userPassword = GetUserPassword(proxy, device);
                string installerPassword = GetInstallerPassword(proxy, device);
                
                device.LoadPassword(userPassword, installerPassword);
                // The boolean result of this empty-password check is discarded.
                CheckLogin(device, "");
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "LoadPassword",
                    string.Format("Errore caricamento delle password per il dispositivo [{0},{1}]", device.Address.Address.ToString(), device.Address.Endpoint.ToString()), ex);
                // Any failure, including exhausted retries in the helpers below, is logged with
                // the device address and endpoint. Callers get only this fixed message, and the
                // original exception stays in the log.
                throw new ApplicationException("Error on loading device's password");
            }
        }

        private string GetUserPassword(StandardProfileProxy proxy, T4Device device)
        {
            int retry = PASSWORD_LOADRETRY;
            string userPassword;
            do
            {
                retry--;
                try
                {
                    userPassword = proxy.GetUserPassword(device);
                    return userPassword;
                }
                catch(Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "GetUserPassword", "Errore nel recupero della password utente", ex);
                    continue;
                }
            }
            while (retry > 0);
            throw new ApplicationException("Error on loading user password");            
        }

        private string GetInstallerPassword(StandardProfileProxy proxy, T4Device device)
        {
            int retry = PASSWORD_LOADRETRY;
            string installerPassword;
            do
            {
                retry--;
                try
                {
                    installerPassword = proxy.GetInstallerPassword(device);
                    return installerPassword;
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "GetInstallerPassword", "Errore nel recupero della password instalatore", ex);
                    continue;
                }
            }
            while (retry > 0);
            throw new ApplicationException("Error on loading installer password");
        }

        public bool CheckLogin(T4Device device, string password)
        { 
            return device.CheckLogin(password);
        }
    }
}
