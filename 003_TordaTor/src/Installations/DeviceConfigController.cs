/*
 * Bridges the device configuration panel and the installations module. Before a selected DNP menu
 * function is shown, it fills that function's values from the held T4DeviceConfig. When storing,
 * it collects the applicable leaf functions from the menu tree and passes them with the device and
 * config to the module controller. ModuleController, Device and DeviceConfig are plain setters and
 * must be assigned before these methods run.
 */
using System;
using System.Collections.Generic;
using Pridero.Common;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor.Properties;

namespace TordaTor.Installations
{
  public class DeviceConfigController : BaseController
  {
    private InstallationsModuleController moduleController;
    private T4Device device;
    private DeviceConfigPanel configPanel;
    private T4DeviceConfig deviceConfig;
    private Pridero.Systems.Protocols.DNP.Profiles.StandardProfileProxy stdProxy;

    public DeviceConfigController(DeviceConfigPanel view) : base(view) {
      this.configPanel = view;
    }

    public InstallationsModuleController ModuleController {
      get { return this.moduleController; }
      set { this.moduleController = value; }
    }
    public Pridero.Systems.Protocols.DNP.T4Device Device {
      get { return this.device; }
      set { this.device = value; }
    }
    public T4DeviceConfig DeviceConfig {
      get {return this.deviceConfig;}
      set {this.deviceConfig = value;}
    }

    /// <summary>
    /// Only Standard profile functions get fresh Info and values, and any other function is shown
    /// as it is. Info is loaded first because the Id 3 branch needs Info.Size. Ids 1 and 2 become a
    /// single byte each and Id 12 is converted from the description. Id 3 gives one byte array per
    /// multicast address, so three addresses yield three entries. Other ids keep their existing
    /// Values.
    /// </summary>
    public void ShowParameterValue(DMPMenuFunction parameter) {
      if (parameter.Profile == ProfileTypeEnum.Standard) {
        parameter.Info = this.GetApplicationData.StandardDeviceProxy.GetFunctionInfo(parameter);

        if (parameter.Id == 1) {
          parameter.Values = new byte[][] { new byte[] { deviceConfig.Address } };
        }
        else if (parameter.Id == 2) {
          parameter.Values = new byte[][] { new byte[] { deviceConfig.Endpoint } };
        }
        else if (parameter.Id == 12) {
          parameter.Values = new byte[][] { DMPValuesConvert.ToByteArray(parameter, deviceConfig.Description) };
        }
        else if (parameter.Id == 3) {
          byte[][] values = new byte[deviceConfig.MulticastAddress.Length][];
          for (int i = 0; i < values.Length; i++) {
            values[i] = DMPValuesConvert.ToByteArray(parameter.Info.Size, deviceConfig.MulticastAddress[i]);
          }
          parameter.Values = values;
        }
      }
      this.configPanel.functionDetail.LoadData(parameter, deviceConfig);
    }

    /// <summary>
    /// Passing nulls empties the detail view.
    /// </summary>
    public void HideParameterValue() {
      this.configPanel.functionDetail.LoadData(null, null);
    }

    public DeviceConfigPanel GetPanel {
      get {return this.configPanel;}
    }

    /// <summary>
    /// Returns false when the user answers No or when saving fails, and true only after
    /// SaveDeviceConfig returns. DoEvents lets the screen repaint after the dialog closes and
    /// before the wait indicator appears. HideWait runs in finally, so the indicator closes on both
    /// success and failure.
    /// </summary>
    public bool OnStoreConfiguration(PrideroMenuItem[] items) {
      if (this.GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Question, System.Windows.Forms.MessageBoxButtons.YesNo, Properties.Resources.INFO_Apply_Device_Config) == System.Windows.Forms.DialogResult.Yes) {
        System.Windows.Forms.Application.DoEvents();
        ApplicationData.ShowWait();
        try {
          List<DMPMenuFunction> lst = new List<DMPMenuFunction>();
          try {
            this.GetSelectedFunctions(items, lst);
          }
          catch (Exception err) {
            // The failure is logged here with its own context, then rethrown so the outer handler
            // also shows the error message and returns false.
            Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "GetSelectedFunctions", "Errore nel recupero della lista delle funzioni selezionate per il ripristino", err);
            throw err;
          }
          this.moduleController.SaveDeviceConfig(this.device, this.deviceConfig, lst);
          return true;
        }
        catch (Exception err) {
          Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "OnStoreConfiguration", "Errore nel salvataggio della configurazione", err);
          this.GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, System.Windows.Forms.MessageBoxButtons.OK, Properties.Resources.ERROR_apply_device_config);
          return false;
        }
        finally {
          ApplicationData.HideWait();
        }
      }
      return false;
    }

    /// <summary>
    /// Depth-first traversal that keeps the menu order. An item with children is only descended
    /// into and never added itself, while a leaf is added when IsAppliable is true. Every item's
    /// Tag is cast before the check, so a Tag of another type throws, and OnStoreConfiguration
    /// catches that.
    /// </summary>
    private void GetSelectedFunctions(PrideroMenuItem[] menuItems, List<DMPMenuFunction> functions) {
      foreach (PrideroMenuItem menuItem in menuItems) {
        AppliableDMPMenuFunction appliable = (AppliableDMPMenuFunction)menuItem.Tag;
        if (menuItem.Items != null && menuItem.Items.Length > 0) {
          this.GetSelectedFunctions(menuItem.Items, functions);
        }
        else if (appliable.IsAppliable) {
          functions.Add(appliable.MenuFunction);
        }
      }
    }
  }
}
