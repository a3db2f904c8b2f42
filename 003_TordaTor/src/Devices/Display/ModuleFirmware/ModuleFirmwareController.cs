/*
 * Drives a display module's firmware update over the DNP boot protocol. SetupDeviceInfo first
 * reads the module's versions: it probes with a temporary boot manager when the model is flagged
 * as already in boot mode, and otherwise reads through the normal device proxy. It then shows or
 * closes the view. CheckUpdateCompatibility loads the new file's versions into the model.
 * UpdateFirmware brackets the write with ActivateBootManager and DeactivateBootManger, which pause
 * and resume the shared device manager around the bootManager field. Between them, DoStart and
 * DoData retry each bus operation up to defaultRetry times, sleeping waitTime after every failure.
 */
using System;
using System.Windows.Forms;
using Pridero.Common.Utils;
using Pridero.Common.Log;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Forms;
using TordaTor.Consolle;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Devices.Display.ModuleFirmware
{
    /// <summary>
    /// Classe di gestione del firmware 
    /// </summary>
    public class ModuleFirmwareController : BaseController
    {
        /// <summary>
        /// Passed as the source name to every CommonLogger.Error call in this class.
        /// </summary>
        private const string CLASS_NAME = "TordaTor.Devices.Display.ModuleFirmware.ModuleFirmwareController";

        /// <summary>
        /// Holds the file path, the current and new versions, the address to update and the
        /// IsBootMode flag that selects which setup path runs.
        /// </summary>
        private ModuleFirmwareModel model;

        /// <summary>
        /// Set to false at the start of UpdateFirmware and to true only when DoData completes;
        /// UpdateResultText and IsUpdateSuccessed read it.
        /// </summary>
        private bool updateSuccessed;

        /// <summary>
        /// Each retry or streaming loop resets this to false on entry and checks it before every
        /// iteration.
        /// </summary>
        private bool flagCancel = false;


        /// <summary>
        /// Used in normal mode to read hardware and firmware versions and to send the command that
        /// switches the module into boot mode.
        /// </summary>
        private DisplayDeviceProxy proxy;

        /// <summary>
        /// Shared by DoStart, DoData, DoCheckSum and TestChecksum, which all expect
        /// ActivateBootManager to have created and opened it first.
        /// </summary>
        private DNPBootManager bootManager = null;

        /// <summary>
        /// Attempts per bus operation; with waitTime at 1000 ms, ten failures cost about ten
        /// seconds of sleeping before giving up.
        /// </summary>
        private int defaultRetry = 10;

        /// <summary>
        /// Milliseconds passed to Thread.Sleep after each failed attempt; the calling thread is
        /// blocked during the wait.
        /// </summary>
        private int waitTime = 1000;

        /// <summary>
        /// Costruttore
        /// </summary>
        public ModuleFirmwareController(BasePanel view) : base(view)
        {
            model = new ModuleFirmwareModel();

            bootManager = null;

            // Built on the same application-wide DNPDeviceManager that the boot manager pauses and
            // resumes.
            proxy = new DisplayDeviceProxy(GetApplicationData.DeviceManager);
        }

        /// <summary>
        /// Modello del controller
        /// </summary>
        public ModuleFirmwareModel FirmwareModel
        {
            get
            {
                return model;
            }
        }

        /// <summary>
        /// Aggiornamento del firmware
        /// </summary>
        public void UpdateFirmware()
        {
            // Reset first so that any early failure leaves UpdateResultText reporting failure.
            updateSuccessed = false;
            try
            {
                // Activation errors are only logged, so a failed activation shows up as DoStart
                // exhausting its retries and returning false.
                ActivateBootManager();
                if (DoStart())
                {
                    updateSuccessed = DoData();

                    // After a successful write the module is treated as back in normal mode; after
                    // a failed write it stays flagged as boot mode, so the next SetupDeviceInfo
                    // probes it that way.
                    model.IsBootMode = !updateSuccessed;
                }
            }
            finally
            {
                // Runs even when DoData throws, so the device manager is resumed whatever the
                // outcome.
                DeactivateBootManger();
            }
        }

        /// <summary>
        /// Avvio del boot manager
        /// </summary>
        public bool DoStart()
        {
            bool ret = false;
            try
            {
                flagCancel = false;
                // Example: if Start fails every time, i goes from 10 to 0 with ten one-second
                // sleeps. The last failure is rethrown to the outer catch, which logs it and
                // returns false.
                int i = defaultRetry;
                while (!flagCancel && i > 0)
                {
                    try
                    {
                        bootManager.Start();
                        ret = true;
                        break;
                    }
                    catch (Exception e)
                    {
                        i--;
                        System.Threading.Thread.Sleep(waitTime);
                        // Rethrowing only on the last attempt is what lets the inner catch retry
                        // quietly up to that point.
                        if (i == 0)
                            throw e;
                    }
                }
            }
            catch (Exception e)
            {
                CommonLogger.Error(e, CLASS_NAME, "DoStart", "Errore nello start del boot manager");
                ret = false;
            }
            
            return ret;
        }

        /// <summary>
        /// Test checksum
        /// </summary>
        public void TestChecksum()
        {
            PrideroHexFile file = null;

            try
            {
                // Activating also sends the module into boot mode when the model says it is not
                // already there, so this diagnostic changes the device state.
                ActivateBootManager();
                file = new PrideroHexFile(model.FirmwareFileFullPath);
                uint crc = bootManager.CheckSum;
                // Shows the device checksum next to the file checksum without comparing them; the
                // user reads the result.
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.InfoType, MessageBoxButtons.OK, crc + "!=" + file.CheckSum);
            }
            catch (Exception e)
            {
                CommonLogger.Error(e, CLASS_NAME, "TestChecksum", "Errore checksum");
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ErrorType, MessageBoxButtons.OK, e.Message);
            }
            finally 
            {
                // Close errors are swallowed so that deactivation still runs in the same finally
                // block.
                if (file != null)
                {
                    try
                    {
                        file.Close();
                    }
                    catch { }
                }
                DeactivateBootManger();
            }
        }

        /// <summary>
        /// Ciclo di inserimento dati nel firmware
        /// </summary>
        public bool DoData()
        {
            bool ret = false;
            PrideroHexFile file = null;

            try
            {
                file = new PrideroHexFile(model.FirmwareFileFullPath);
                // The progress bar maximum is half the file size; for example, a 64000-byte file
                // gives a maximum of 32000.
                long scripts = file.FileSize / 2;
                (view as ModuleFirmwarePanel).SetupProgressBar(0, Convert.ToInt32(scripts));

                byte[] line = null;
                int i = 0;
                flagCancel = false;
                // Streams the file one record at a time until ReadLine returns null.
                while (!flagCancel && (line = file.ReadLine()) != null)
                {
                    i++;
                    // At the end-of-file record, the checksum of the data already sent is checked
                    // before that record goes out. On a mismatch the user sees an error and the
                    // throw makes DoData return false, so the record is never sent.
                    if (file.IsEOF(line))
                    {
                        // 1. Checksum
                        uint crc = DoCheckSum();
                        // DoCheckSum returns 0 when it cannot read the device, so a read failure
                        // also lands here as a mismatch unless the file checksum is 0.
                        if (crc != file.CheckSum)
                        {
                            GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ErrorType, MessageBoxButtons.OK, TordaTor.Properties.Resources.FIRMWARE_CrcError + " " + crc + "!=" + file.CheckSum);
                            throw new Exception(TordaTor.Properties.Resources.FIRMWARE_CrcError + " " + crc + "!=" + file.CheckSum);
                        }
                    }

                    // Each record gets its own budget of defaultRetry attempts; one record failing
                    // ten times aborts the whole write.
                    int j = defaultRetry;
                    while (!flagCancel && j > 0)
                    {
                        try
                        {
                            bootManager.Data(line);
                            break;
                        }
                        catch (Exception e)
                        {
                            j--;
                            System.Threading.Thread.Sleep(waitTime);
                            if (j == 0)
                                throw e;
                        }
                    }

                    // The bar is updated every 100 records, with line.Length * 100 as the step; a
                    // 21-byte record passes 2100.
                    if (i % 100 == 0)
                    {
                        (view as ModuleFirmwarePanel).UpdateProgressBar(line.Length * 100, DateTime.Now.ToShortTimeString());
                    }
                    // Pumps UI messages so the window stays responsive during the long write loop.
                    Application.DoEvents();
                }
                (view as ModuleFirmwarePanel).FillProgressBar();
                ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                CommonLogger.Error(ex, CLASS_NAME, "DoData", "Errore nella scrittura dei dati in hardarware");
            }
            finally
            {
                if (file != null)
                {
                    try
                    {
                        file.Close();
                    }
                    catch { }
                }
            }
            return ret;
        }

        /// <summary>
        /// Imposta le informazioni sull device corrente
        /// </summary>
        /// <param name="currentDevice">Device corrente</param>
        public void SetupDeviceInfo(T4Device currentDevice)
        {
            bool showPanel = false;
            // The IsBootMode flag left by the last UpdateFirmware decides whether to probe in boot
            // mode or query normally.
            if (model.IsBootMode)
                showPanel = SetupDeviceInfoInBootMode();
            else
                showPanel = SetupDeviceInfoInNormalMode(currentDevice);

            // A failed read closes the view instead of showing it with stale data.
            if (showPanel)
                view.ExecutePush();
            else
                view.Close();
        }

        /// <summary>
        /// Imposta le informazioni sull device corrente in modo boot
        /// </summary>
        /// <returns>Ritorna vero se sono riuscito a connttermi e nel caso il dispositivo fosse in modo boot</returns>
        public bool SetupDeviceInfoInBootMode()
        {
            bool ret = false;
            DNPDeviceManager deviceManager = GetApplicationData.DeviceManager;
            try
            {
                // Pausing keeps normal polling off the bus while the temporary boot manager talks
                // to the module; Resume follows on both the success and the error path.
                deviceManager.Pause();
                bootManager = new DNPBootManager(deviceManager.BusConnector, deviceManager.Address.GetClientAddress(),
                    GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().FirmwareUpdateDelayTimeout);
                
                flagCancel = false;
                int i = defaultRetry;
                // Opens on DNPAddress(255, 255) rather than a known address, then relies on
                // FindDevice to learn the real address.
                bootManager.Open(new DNPAddress(255, 255));
                // Set optimistically; it becomes false only when all ten FindDevice attempts
                // throw.
                ret = true;
                while (!flagCancel && i > 0)
                {
                    try
                    {
                        T4Device device = bootManager.FindDevice();
                        if (device != null)
                        {
                            model.AddressToUpdate = device.Address;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        i--;
                        System.Threading.Thread.Sleep(waitTime);
                        Application.DoEvents();
                        if (i == 0)
                            ret = false;
                    }
                }


                // Versions are read from the boot manager even when the search ended without a
                // device.
                model.CurrentFwVersion = bootManager.FirmwareVersion;
                model.CurrentHwVersion = bootManager.HardwareVersion;
                bootManager.Close();
                // Cleared so that ActivateBootManager later builds a fresh manager for the address
                // just found.
                bootManager = null;
                deviceManager.Resume();
            }
            catch (Exception ex)
            {
                model.AddressToUpdate = null;
                CommonLogger.Error(ex, CLASS_NAME, "SetupDeviceInfoInBootMode", "Nessun dispositivo presente in fase di boot");
            }
            finally
            {
                // Covers exceptions thrown before the normal Close and Resume calls above.
                if (bootManager != null && bootManager.Opened)
                    bootManager.Close();

                if (deviceManager.Opened && deviceManager.Paused)
                    deviceManager.Resume();

                // The same warning covers both "no device answered" and any exception during the
                // probe.
                if (!ret)
                    GetApplicationData.MainController.ShowMessage(MessageTypeEnum.WarningType, MessageBoxButtons.OK, TordaTor.Properties.Resources.FIRMWARE_NoDeviceInBootMode);
            }
            return ret;
        }

        /// <summary>
        /// Imposta le informazioni sull device corrente in modo normale
        /// </summary>
        /// <returns>Ritorna vero se sono riuscito a connttermi e nel caso ho recuperato le infomazioni</returns>
        public bool SetupDeviceInfoInNormalMode(T4Device currentDevice)
        {
            bool ret = false;
            try
            {
                // Any proxy failure is logged and shown to the user, and the method returns false
                // so SetupDeviceInfo closes the view.
                model.CurrentHwVersion = proxy.ModuleHardwareVersion;
                model.CurrentFwVersion = proxy.ModuleFirmwareVersion;
                model.DeviceName = currentDevice.Description;
                ret = true;
            }
            catch (Exception e)
            {
                CommonLogger.Error(e, CLASS_NAME, "SetupDeviceInfoInNormalMode", "Erroe caricamento informazioni device");
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ErrorType, MessageBoxButtons.OK, TordaTor.Properties.Resources.FIRMWARE_ErrorOnLoadDeviceData);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Attiva il boot manager
        /// </summary>
        private void ActivateBootManager()
        {
            DNPDeviceManager deviceManager = GetApplicationData.DeviceManager;
            try
            {
                // Drops any manager left open by a previous run; errors while closing it are
                // ignored.
                if (bootManager != null && bootManager.Opened)
                    bootManager.Close();
            }
            catch { }

            // Resumes first so that the normal-mode client open and the boot-mode command below
            // run with the device manager active.
            if (deviceManager.Paused)
                deviceManager.Resume();

            try
            {
                 // The temporary device carries only the address; it is used just to open the DMP
                 // client to the module.
                 T4Device device = new T4Device();
                 device.Address = model.AddressToUpdate;
                 
                if (!model.IsBootMode)
                {
                    ApplicationData.GetInstance().DeviceManager.DMPClient.Open(device);
                    proxy.ModuleBootMode();
                }

                // Paused again only after the module has been told to enter boot mode, then the
                // boot manager opens directly on the target address.
                deviceManager.Pause();

                bootManager = new DNPBootManager(deviceManager.BusConnector, deviceManager.Address.GetClientAddress(), GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().FirmwareUpdateDelayTimeout);
                bootManager.Open(model.AddressToUpdate);

            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown, so callers learn of failure only when later
                // bootManager calls fail.
                CommonLogger.Error(e, CLASS_NAME, "ActivateBootManager", "Errore nella disattivazione del deviceManager e/o creazione del boot manager");
            }
        }

        /// <summary>
        /// Spegne il boot manager
        /// </summary>
        private void DeactivateBootManger()
        {
            // Dispose the boot manager
            try
            {

                // Closed only when it was created and opened, so Resume still runs after a failed
                // activation.
                if (bootManager != null && bootManager.Opened)
                    bootManager.Close();

                // Called even when no boot manager was opened, so normal polling restarts after
                // every update attempt.
                GetApplicationData.DeviceManager.Resume();
                
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "DeactivateBootManger", "Errore nella diattivazione del device manager o nella riattivazione del device manager");
            }
        }

        /// <summary>
        /// Controlla se è possibile eseguire l'aggiornamento
        /// </summary>
        /// <returns></returns>
        public bool CheckUpdateCompatibility()
        {
            PrideroHexFile file = null;
            try
            {
                // Only the new file's firmware and hardware versions are read here; the model
                // compares them with the current ones.
                file = new PrideroHexFile(model.FirmwareFileFullPath);
                model.NewerFwVersion = file.FirmwareVersion;
                model.HardwareSupported = file.HardwareVersion;
                file.Close();
            }
            catch (Exception e)
            {
                CommonLogger.Error(e, CLASS_NAME, "CeckUpdateCompatibility", "File con nuovo firmware non compatibile");
                // Marks the hardware as unsupported and rethrows, so the caller must handle an
                // unreadable or incompatible file.
                model.IsCurrentHwSupported = false;
                throw e;
            }
            return model.CeckUpdateCompatibility();
        }

        /// <summary>
        /// Testo riassutivo dell'aggironamento firmware
        /// </summary>
        public string UpdateResultText
        {
            get
            {
                // Chooses the message from updateSuccessed, so it reflects the most recent
                // UpdateFirmware run or any value set through IsUpdateSuccessed.
                if (updateSuccessed)
                    return TordaTor.Properties.Resources.FIRMWARE_UpdateSucceded;
                else
                    return TordaTor.Properties.Resources.FIRMWARE_UpdateFailed;
            }
        }

        /// <summary>
        /// Aggiornamento eseguito con successo
        /// </summary>
        public bool IsUpdateSuccessed
        {
            get
            {
                return updateSuccessed;
            }
            set
            {
                updateSuccessed = value;
            }
        }

        /// <summary>
        ///  Esegue il checcksum del firmware
        /// </summary>
        public uint DoCheckSum()
        {
            uint ret = 0;

            try
            {
                // Uses the same retry pattern as DoStart: up to ten reads with a one-second sleep
                // after each failure.
                flagCancel = false;
                int i = defaultRetry;
                while (!flagCancel && i > 0)
                {
                    try
                    {
                        ret = bootManager.CheckSum;
                        break;
                    }
                    catch (Exception e)
                    {
                        i--;
                        System.Threading.Thread.Sleep(waitTime);
                        if (i == 0)
                            throw e;
                    }
                }
            }
            catch (Exception e)
            {
                CommonLogger.Error(e, CLASS_NAME, "DoCheckSum", "Errore nel recupero del checksum dal dispositivo");
                // Zero is the failure value, and DoData compares it directly with the file
                // checksum.
                ret = 0;
            }
            
            return ret;
        }

    }
}
