/*
 * Backs a settings panel by supplying proxy type choices, serial port names, a Bluetooth
 * availability check, Bluetooth device selection and saving. The proxy list is built once in the
 * constructor and then read through ProxyTypeList. SearchBTDDevice shows a device dialog, opens
 * and closes a test connection to the chosen device, and only then returns its address, channel,
 * name and PIN. Saving writes the application settings before handing off to the base save.
 */
using System;
using System.Windows.Forms;
using Pridero.Common;
using Pridero.Common.Net.Proxy;
using TordaTor.Common;
using TordaTor.Properties;
using System.Collections.Generic;

namespace TordaTor
{

    public class SettingsController : BaseSettingsController
    {
        /// <summary>
        /// Holds exactly two entries, None then Http, and the getter returns this same list
        /// instance each time.
        /// </summary>
        private List<ItemModel<ProxySettings.ProxyTypeEnum>> proxyTypeList;


        public List<ItemModel<ProxySettings.ProxyTypeEnum>> ProxyTypeList
        {
            get { return proxyTypeList; }
        }

        public SettingsController(BasePanel view) :
            base(view)
        {
            // Runs after the base constructor, so ProxyTypeList is already filled when
            // construction finishes.
            LoadProxyData();
        }

        public void LoadSerialPorts(ComboBox.ObjectCollection items)
        {
            string[] ports = Pridero.Common.Utils.SerialUtils.GetPortNames();
            // Names are appended without clearing items, so calling this twice on the same
            // collection lists each port twice.
            foreach(string port in ports)
                items.Add(port);
        }

        public bool IsDirectModeEnabled()
        {
            bool isEnabled = false;
            try
            {
                isEnabled = GetApplicationData.CheckBluetoothManager();
            }
            catch (Exception)
            {
                // Any exception from the check counts as "not enabled" and is not passed on.
                isEnabled = false;
            }
            return isEnabled;
        }

        public bool SearchBTDDevice(out string address, out int channel, out string description, out string pin)
        {
            // Defaults are set first so the outputs are assigned on every return path, including
            // failures.
            address = "";
            channel = 0;
            description = "";
            pin = "";

            try
            {
                Bluetooth.SelectBTDeviceForm btDeviceForm = new Bluetooth.SelectBTDeviceForm(GetApplicationData.BluetoothManager, CurrentSettings.Connectors.Bluetooth);
                if (btDeviceForm.IsSupported)
                {
                    if (btDeviceForm.ShowDialog() == DialogResult.OK)
                    {
                        Common.ApplicationData.ShowWait();

                        Bluetooth.BluetoolsConnectorManager conn = new Bluetooth.BluetoolsConnectorManager(CurrentSettings.Connectors.Bluetooth.OpenDelay, GetApplicationData.BluetoothManager, btDeviceForm.SerialService.Address.HostAddress.ToString(), btDeviceForm.SerialService.Address.ServiceChannelNumber, btDeviceForm.SelectedDevice.Name, btDeviceForm.PIN, CurrentSettings.Connectors.Bluetooth.Timeout, CurrentSettings.Connectors.Bluetooth.Timeout);

                        // The connection is opened and closed to test the chosen device and PIN.
                        // If Open throws, the catch shows the error and returns false, and the
                        // outputs keep their empty defaults.
                        conn.Open();

                        address = btDeviceForm.SerialService.Address.HostAddress.ToString();
                        channel = btDeviceForm.SerialService.Address.ServiceChannelNumber;
                        description = btDeviceForm.SelectedDevice.Name;
                        pin = btDeviceForm.PIN;

                        conn.Close();

                        return true;
                    }
                }
                else
                {
                    GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.ERROR, "", Resources.ERROR_bt_direct_not_supported);
                    Pridero.Common.Log.OldLogger.Error(GetType().FullName, "SearchBTDDevice", "Librerie Bluetooth non supportano lo stack bluetooth del sistema");
                    return false;
                }
            }
            catch (Exception ex)
            {
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.ERROR, "", ex.Message);
                Pridero.Common.Log.OldLogger.Error(GetType().FullName, "SearchBTDDevice", "Problema creazione connector di tipo bluetools", ex);
                return false;
            }
            finally
            {
                // Runs on every exit from the try, whether it succeeds, fails or is cancelled.
                ApplicationData.HideWait();
            }
            // Reached when the dialog closes with a result other than OK.
            return false;
        }

        protected override bool ExecuteSave()
        {
            // Application settings are written before the base save logic runs.
            GetApplicationData.SaveSettings();

            return base.ExecuteSave();
        }

        private void LoadProxyData()
        {
            proxyTypeList = new List<ItemModel<ProxySettings.ProxyTypeEnum>>();
            proxyTypeList.Add(new ItemModel<ProxySettings.ProxyTypeEnum>(ProxySettings.ProxyTypeEnum.None, Resources.PROXYTYPE_None));
            proxyTypeList.Add(new ItemModel<ProxySettings.ProxyTypeEnum>(ProxySettings.ProxyTypeEnum.Http, Resources.PROXYTYPE_Http));
        }
    }
}
