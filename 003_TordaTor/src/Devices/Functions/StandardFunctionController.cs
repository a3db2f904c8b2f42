/*
 * Checks, before a Standard-profile save, that a changed device address or endpoint is not already
 * used by another device, and otherwise saves through the base controller.
 */
using System;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions
{
  public class StandardFunctionController : FunctionController
  {
    public StandardFunctionController(DeviceModuleController moduleController, StandardFunctionPanel view, DMPMenuFunction function)
      : base(moduleController, view, function)
    {
    }

    protected override bool ExecuteSave()
    {
      if ( deviceFunction.Profile == ProfileTypeEnum.Standard )
      {
        // The candidate is built from the current device's address and endpoint so that only the
        // part being edited changes; for example, device 5/1 with new value 7 under function 1 is
        // tested as 7/1.
        DNPAddress checkAddress = new DNPAddress(moduleController.CurrentDevice.Address.Address, moduleController.CurrentDevice.Address.Endpoint);
        switch (this.deviceFunction.Id)
        {
          case 1:
            Byte con = currentValues[0][0];
            // An unchanged value skips the lookup and goes straight to the save.
            if ( checkAddress.Address != con)
            {
              checkAddress.Address = con;
              if (proxy.ExistsDevice(checkAddress))
              {
                string err = string.Format(global::TordaTor.Properties.Resources.ERROR_address_used, checkAddress.Address, checkAddress.Endpoint);
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, MessageBoxButtons.OK, err);
                // Returning false after the error message aborts the save, and base.ExecuteSave is
                // not called.
                return false;
              }
            }
            break;
          case 2:
            con = currentValues[0][0];
            if (checkAddress.Endpoint != con)
            {
              checkAddress.Endpoint = con;
              if (proxy.ExistsDevice(checkAddress))
              {
                string err = string.Format(global::TordaTor.Properties.Resources.ERROR_address_used, checkAddress.Address, checkAddress.Endpoint);
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, MessageBoxButtons.OK, err);
                return false;
              }
            }
            break;
        }
      }
      // Other function Ids and non-Standard profiles reach the base save without any check.
      return base.ExecuteSave();
    }
  }
}
