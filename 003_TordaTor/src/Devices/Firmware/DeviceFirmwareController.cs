/*
 * Drives a firmware update of one device over the DNP bus by setting the application's device
 * manager aside and talking to the device through a DNPBootManager. SetupDeviceInfo fills the
 * shared model with the device versions and the address to update, using either boot mode or
 * normal mode. CeckUpdateCompatibility then checks the hex file against that model. UpdateFirmware
 * activates a boot session, sends Start, streams every hex record with Data, compares the board
 * checksum at the end-of-file record and finally restores the device manager. The bootManager
 * field, the model and the cancel flag are shared by these steps, and most failures are logged and
 * turned into false or zero results instead of being thrown.
 */
namespace TordaTor.Devices.Firmware
{
    using System;
    using System.Windows.Forms;
    using Pridero.Common.Log;
    using Pridero.Common.Utils;
    using TordaTor.Common;
    using TordaTor.Properties;
    using Pridero.Systems.Protocols.DNP;
    using Pridero.Systems.Protocols.DNP.Profiles;
    using Pridero.Windows.Forms;

    /// <summary>
    /// Classe che permette la gestione del update del firmware di un dispositivo
    /// </summary>
    public class DeviceFirmwareController : BaseController
    {
        /// <summary>
        /// Memorizza il dispositivo da aggiornare
        /// </summary>
        private DeviceFirmwareModel model;

        /// <summary>
        /// Determina se l'aggiornamento ha avuto sucesso
        /// </summary>
        private bool updateSuccessed;

        /// <summary>
        /// Stabilisce se il boot è stato abortito
        /// </summary>
        private bool flagCancel;

        /// <summary>
        /// Number of attempts each retry loop makes. Together with waitTime, ten failures with a
        /// 1000 ms sleep after each one mean a command can block for about ten seconds before its
        /// last exception is rethrown.
        /// </summary>
        private int defaultRetry = 10;

        /// <summary>
        /// Pause in milliseconds after each failed attempt. It runs on the calling thread, so
        /// nothing else is processed during it except where DoEvents follows.
        /// </summary>
        private int waitTime = 1000;

        /// <summary>
        /// Created and opened by ActivateBootManager or SetupDeviceInfoInBootMode, and closed by
        /// DeactivateBootManger. DoStart, DoData, DoCheckSum and TestChecksum use it as they find
        /// it, with no check for null.
        /// </summary>
        private DNPBootManager bootManager;

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="DeviceFirmwareController"/>.
        /// </summary>
        /// <param name="view">The firmware view.</param>
        public DeviceFirmwareController(BasePanel view)
            : base(view)
        {
            this.model = new DeviceFirmwareModel();
            this.bootManager = null;
        }

        /// <summary>
        /// Recupara il modello dati che memorizza il device da aggiornare
        /// </summary>
        /// <value>The firmware device.</value>
        public DeviceFirmwareModel FirmwareModel
        {
            get
            {
                return this.model;
            }
        }

        /// <summary>
        /// Effettua l'aggiornamento del firmware per il dispositivo memorizzato nel modello.
        /// </summary>
        public void UpdateFirmware()
        {
            // Reset first so that UpdateResultText reports failure if DoStart fails or any later
            // step throws.
            this.updateSuccessed = false;
            try
            {
                // Must run before DoStart. It puts a normal-mode device into boot, pauses the
                // device manager and opens the boot manager on model.AddressToUpdate.
                this.ActivateBootManager();
                if (this.DoStart())
                {
                    this.updateSuccessed = this.DoData();
                    // A failed data transfer leaves the flag set to boot mode, so the next
                    // SetupDeviceInfo takes the boot-mode path. When DoStart fails, this line is
                    // skipped and the flag keeps its previous value.
                    this.model.IsBootMode = !this.updateSuccessed;
                }
            }
            finally
            {
                // Runs even when a step throws, so the boot manager is closed and the device
                // manager is resumed in every case.
                this.DeactivateBootManger();
            }
        }

        /// <summary>
        /// effettua il commando start 
        /// </summary>
        public bool DoStart()
        {
            bool startcompleted = false;
            try
            {
                this.flagCancel = false;
                int currentRetry = this.defaultRetry;
                // The loop ends on the first successful Start, on cancel, or when retries run out.
                // Example: if Start fails three times and then succeeds, there are three 1000 ms
                // sleeps, currentRetry ends at 7 and the method returns true.
                while (!this. flagCancel && currentRetry > 0)
                {
                    try
                    {
                        this.bootManager.Start();
                        startcompleted = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        currentRetry--;
                        System.Threading.Thread.Sleep(this.waitTime);                        
                        if (currentRetry == 0)
                        {
                            // The tenth failure leaves the retry loop and reaches the outer catch,
                            // which logs it and makes DoStart return false.
                            throw ex;
                        }
                    }
                }                
            }
            catch (Exception ex)
            {                
                OldLogger.Error(this.GetType().FullName, "DoStart", "Errore nello start del boot manager", ex);
                startcompleted = false;
            }

            return startcompleted;            
        }        

        /// <summary>
        /// Opens a boot session and shows the checksum read from the device next to the hex file's
        /// checksum in an information message, whether or not they match. Errors are shown as an
        /// error message, and the session is always deactivated.
        /// </summary>
        public void TestChecksum()
        {
            PrideroHexFile hexFile = null;
            try
            {
                this.ActivateBootManager();                
                hexFile = new PrideroHexFile(this.model.FirmwareFileFullPath);
                uint checksum =  this.bootManager.CheckSum;
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Information, MessageBoxButtons.OK, checksum + "!=" + hexFile.CheckSum);
            }
            catch (Exception ex)
            {                
                OldLogger.Error(this.GetType().FullName, "TestChecksum", "Errore checksum", ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);                                
            }
            finally
            {
                // The file is closed in finally, inside its own silent catch, so a failure to
                // close cannot hide the first error or skip deactivation.
                if (hexFile != null)
                {
                    try
                    {
                        hexFile.Close();
                    }
                    catch
                    {
                    }
                }               
                this.DeactivateBootManger();
            }
        }

        /// <summary>
        /// effettua il comando data
        /// </summary>
        public bool DoData()
        {
            bool datacompleted = false;

            PrideroHexFile hexFile = null;

            try
            {
                hexFile = new PrideroHexFile(this.model.FirmwareFileFullPath);
                // The progress bar maximum is half the file size. For example, a 40,000-byte file
                // gives a maximum of 20,000.
                long linesToBeReaded = hexFile.FileSize / 2;

                ((DeviceFirmwarePanel)this.view).SetupProgressBar(0, System.Convert.ToInt32(linesToBeReaded));                

                byte[] currentLine = null;
                int lines = 0;
                this.flagCancel = false;
                // Reads the hex file one record at a time until ReadLine returns null or the
                // cancel flag is set. Each record is sent through its own retry loop.
                while (!this.flagCancel && ((currentLine = hexFile.ReadLine()) != null))
                {
                    lines++;
                    // At the end-of-file record, before that record is sent, the checksum reported
                    // by the board is compared with the file's. A mismatch shows an error, and the
                    // thrown exception ends the transfer with false.
                    if (hexFile.IsEOF(currentLine))
                    {                        
                        uint boardChecksum = this.DoCheckSum();                        
                        if (boardChecksum != hexFile.CheckSum)
                        {
                            GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, Resources.FIRMWARE_CrcError + " " + boardChecksum + "!=" + hexFile.CheckSum);
                            throw new Exception(Resources.FIRMWARE_CrcError + " " + boardChecksum + "!=" + hexFile.CheckSum);
                        }
                    }
                    // Uses the same retry scheme as DoStart: up to ten attempts per record, with
                    // one second between them.
                    int currentRetry = this.defaultRetry;
                    while (!this.flagCancel && currentRetry > 0)
                    {
                        try
                        {
                            this.bootManager.Data(currentLine);
                            break;
                        }
                        catch (Exception ex)
                        {
                            currentRetry--;
                            System.Threading.Thread.Sleep(this.waitTime);

                            if (currentRetry == 0)
                            {
                                // Rethrown after the tenth failure of a record, so the outer catch
                                // aborts the whole transfer instead of skipping that record.
                                throw ex;
                            }
                        }
                    }
                    
                    // The panel is updated only every 100 records, passing the current record
                    // length times 100 and the current time. For example, at record 200 with a
                    // 21-byte record the value passed is 2100.
                    if ((lines % 100) == 0)
                    {
                        ((DeviceFirmwarePanel)this.view).UpdateProgressBar(currentLine.Length * 100, DateTime.Now.ToShortTimeString());
                    }                    
                    // Processes pending window messages between records so the panel can repaint
                    // during the long loop.
                    Application.DoEvents();                    
                }
                
                ((DeviceFirmwarePanel)this.view).FillProgressBar();
                // Reached when the loop ends without an exception.
                datacompleted = true;
            }
            catch (Exception ex)
            {
                datacompleted = false;                
                OldLogger.Error(this.GetType().FullName, "DoData", "Errore nella scrittura dei dati in hardarware", ex);
            }
            finally
            {
                if (hexFile != null)
                {
                    try
                    {
                        hexFile.Close();
                    }
                    catch
                    {
                    }
                }
            }
            return datacompleted;
        }

        /// <summary>
        /// Carica le informazioni sul dispositivo da aggiornare
        /// </summary>
        public void SetupDeviceInfo()
        {
            // IsBootMode chooses how the device data is read. On success the view moves on with
            // ExecutePush; otherwise the view is closed.
            bool result = false;
            if (this.model.IsBootMode)
            {
                result = this.SetupDeviceInfoInBootMode();                                
            }
            else
            {
                result = this.SetupDeviceInfoInNormalMode();
            }
            
            if (result)
            {
                this.view.ExecutePush();           
            }
            else
            {
                this.view.Close();
            }
        }

        /// <summary>
        /// Used when the device is already in boot mode. Pauses the device manager, opens a
        /// temporary boot manager on the address built from 0xFF, 0xFF, and polls FindDevice until
        /// a device answers, storing that device's address as the one to update.
        /// </summary>
        public bool SetupDeviceInfoInBootMode()
        {
            bool result = false;
            DNPDeviceManager deviceManager = GetApplicationData.DeviceManager;
            try
            {                
                deviceManager.Pause();                
                this.bootManager = new DNPBootManager(deviceManager.BusConnector, deviceManager.Address.GetClientAddress(), GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().FirmwareUpdateDelayTimeout);
                this.flagCancel = false;                
                int currentRetry = this.defaultRetry;
                this.bootManager.Open(new DNPAddress(0xFF, 0xFF));
                // result becomes true once Open succeeds. Later it turns false only when the tenth
                // FindDevice attempt throws.
                result = true;
                
                while (!this.flagCancel && currentRetry > 0)
                {
                    try
                    {                           
                        T4Device t4deviceToUpdate = this.bootManager.FindDevice();
                        // A null answer does not use up an attempt; only an exception decrements
                        // currentRetry.
                        if (t4deviceToUpdate != null)
                        {
                            this.model.AddressToUpdate = t4deviceToUpdate.Address;
                            break;
                        }
                    }
                    catch (Exception)
                    {                        
                        currentRetry--;
                        System.Threading.Thread.Sleep(this.waitTime);
                        // Keeps the window responsive between failed attempts, since the search
                        // can last about ten seconds.
                        Application.DoEvents();
                        if (currentRetry == 0)
                        {                            
                            result = false;
                        }
                    }                    
                }

                // The versions are read before the boot manager is closed and set to null, so
                // ActivateBootManager later starts from an empty field.
                this.model.CurrentFwVersion = this.bootManager.FirmwareVersion;
                this.model.CurrentHwVersion = this.bootManager.HardwareVersion;
                this.bootManager.Close();
                this.bootManager = null;
                deviceManager.Resume();
            }
            catch (Exception ex)
            {
                // Any exception clears the address to update, so a later boot session has no
                // target address.
                this.model.AddressToUpdate = null;
                OldLogger.Error(this.GetType().FullName, "SetupDeviceInfoInBootMode", "Nessun dispositivo presente in fase di boot", ex);
            }
            finally
            {
                // The cleanup repeats the earlier steps behind state checks. It does nothing after
                // a normal run and still closes the boot manager and resumes the device manager
                // when an exception skipped those steps.
                if (this.bootManager != null && this.bootManager.Opened)
                {
                    this.bootManager.Close();
                }

                if (deviceManager.Opened && deviceManager.Paused)
                {
                    deviceManager.Resume();
                }

                // The warning appears whenever result is false, including after an exception that
                // occurred before result was set.
                if (!result)
                {
                    GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, Resources.FIRMWARE_NoDeviceInBootMode);
                }
            }
            return result;
        }

        /// <summary>
        /// Used when the device runs normal firmware. Reads the hardware and firmware versions and
        /// the product name through the standard profile of the current device manager. A failure
        /// is logged, reported with a message and returns false.
        /// </summary>
        public bool SetupDeviceInfoInNormalMode()
        {
            bool result = false;
            try
            {
                StandardProfileProxy standardProfile = new StandardProfileProxy(GetApplicationData.DeviceManager);
                this.model.CurrentHwVersion = standardProfile.HardwareVersion;
                this.model.CurrentFwVersion = standardProfile.FirmwareVersion;
                this.model.DeviceName = standardProfile.ProductInfo;
                standardProfile = null;
                result = true;
            }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "SetupDeviceInfoInNormalMode", "Erroe caricamento informazioni device", ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, Resources.FIRMWARE_ErrorOnLoadDeviceData);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Mette in pausa il device manager e apre il boot manager per il dispositivo da aggiornare
        /// </summary>
        private void ActivateBootManager()
        {
            DNPDeviceManager deviceManager = GetApplicationData.DeviceManager;
            
            try
            {
                // Any earlier boot session is closed first, with errors ignored, so a new one can
                // be opened on the same connector.
                if (this.bootManager != null && this.bootManager.Opened)
                {
                    this.bootManager.Close();
                }
            }
            catch
            {
            }

            // The device manager is resumed so the normal-profile boot command below goes through
            // a device manager that is not paused.
            if (deviceManager.Paused)
            {
                deviceManager.Resume();
            }

            try
            {
                T4Device currentDevice = new T4Device();
                currentDevice.Address = this.model.AddressToUpdate;

                // A device in normal mode is told to reboot into boot mode through the DMP client
                // opened on its address. A device already in boot mode skips this step.
                if (!this.model.IsBootMode)
                {
                    ApplicationData.GetInstance().DeviceManager.DMPClient.Open(currentDevice);
                    StandardProfileProxy stdProfile = new StandardProfileProxy(deviceManager);
                    stdProfile.BootDevice();
                }
                
                // The device manager is paused before the boot manager is opened on the same bus
                // connector, so only the boot session uses the connector while it is open.
                deviceManager.Pause();                
                this.bootManager = new DNPBootManager(deviceManager.BusConnector, deviceManager.Address.GetClientAddress(), GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().FirmwareUpdateDelayTimeout);
                this.bootManager.Open(this.model.AddressToUpdate);
            }
            catch (Exception ex)
            {
                // Errors are only logged. Callers find out when the following boot commands fail.
                OldLogger.Error(this.GetType().FullName, "ActivateBootManager", "Errore nella disattivazione del deviceManager e/o creazione del boot manager", ex);
            }
        }

        /// <summary>
        /// Chiude il boot manager e riattiva il device manager
        /// </summary>
        private void DeactivateBootManger()
        {
            try
            {
                // The boot manager is closed only if it exists and is open, then the device manager is resumed.
                if (this.bootManager != null && this.bootManager.Opened)
                {
                    this.bootManager.Close();
                }

                // Resume is called even when no boot manager was opened. Errors are logged and not
                // rethrown, so this call from UpdateFirmware's finally does not let them
                // propagate.
                GetApplicationData.DeviceManager.Resume();
            }
            catch (Exception ex)
            {                
                OldLogger.Error(this.GetType().FullName, "DeactivateBootManger", "Errore nella diattivazione del device manager o nella riattivazione del device manager", ex);
            }
        }

        /// <summary>
        /// Copies the new firmware version and the supported hardware from the hex file into the
        /// model, then lets the model decide compatibility. If the file cannot be read, the
        /// hardware is marked unsupported and the exception is rethrown to the caller.
        /// </summary>
        public bool CeckUpdateCompatibility()
        {
            PrideroHexFile hexFile = null;
            try
            {
                hexFile = new PrideroHexFile(this.model.FirmwareFileFullPath);
                this.model.NewerFwVersion = hexFile.FirmwareVersion;
                this.model.HardwareSupported = hexFile.HardwareVersion;
                hexFile.Close();
            }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "CeckUpdateCompatibility", "File con nuovo firmware non compatibile", ex);
                this.model.IsCurrentHwSupported = false;
                throw ex;
            }

            return this.model.CeckUpdateCompatibility();
        }

        /// <summary>
        /// Recupara il testo con l'esito dell'aggiornamento del firmware
        /// </summary>
        /// <value>The update result text.</value>
        public string UpdateResultText
        {
            get 
            {
                if (this.updateSuccessed)
                {
                    return Resources.FIRMWARE_UpdateSucceded;
                }
                else
                {
                    return Resources.FIRMWARE_UpdateFailed;
                }
            }
        }

        /// <summary>
        /// The setter lets the caller set or reset the outcome that UpdateResultText reports.
        /// </summary>
        public bool IsUpdateSuccessed
        {
            get
            {
                return updateSuccessed;
            }

            set
            {
                this.updateSuccessed = value;                
            }
        }

        /// <summary>
        /// Reads the board checksum with the same retry scheme as DoStart. After the tenth failure
        /// it logs the error and returns 0.
        /// </summary>
        public uint DoCheckSum()
        {
            uint checksum = 0;            
            try
            {
                this.flagCancel = false;
                int currentRetry = this.defaultRetry;
                while (!this.flagCancel && currentRetry > 0)
                {
                    try
                    {
                        checksum = this.bootManager.CheckSum;
                        break;
                    }
                    catch (Exception ex)
                    {
                        currentRetry--;
                        System.Threading.Thread.Sleep(this.waitTime);
                        if (currentRetry == 0)
                        {
                            throw ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "DoCheckSum", "Errore nel recupero del checksum dal dispositivo", ex);
                checksum = 0;
            }
            return checksum;
        }
    }
}
