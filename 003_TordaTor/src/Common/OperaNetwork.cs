using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using TordaTor.Devices;
using TordaTor.Devices.Log;

namespace TordaTor.Common
{
  public class OperaNetwork : IDisposable
  {
    private class NetworkNode : Dictionary<string, T4Device>
    {
      internal static string GetKey(DNPAddress address)
      {
        // Both parts are zero-padded to three digits, so address 5 endpoint 12 gives "005012".
        // Without the padding, address 1 endpoint 12 and address 11 endpoint 2 would both give
        // "112".
        return address.Address.ToString().PadLeft(3, '0') + address.Endpoint.ToString().PadLeft(3, '0');
      }

      /// <summary>
      /// Missing keys read as null instead of throwing. The setter overwrites any device already
      /// stored under the key.
      /// </summary>
      public T4Device this[DNPAddress address]
      {
        get
        {
          string key = GetKey(address);
          if (ContainsKey(key))
            return base[key];
          return null;
        }
        set
        {
          string key = GetKey(address);
          base[key] = value;
        }
      }

      /// <summary>
      /// A duplicate key is ignored, so the first device added under an address is the one kept.
      /// </summary>
      public void AddDevice(T4Device device)
      {
        string key = GetKey(device.Address);
        if (!ContainsKey(key))
          base.Add(key, device);
      }

      public void RemoveDevice(DNPAddress address)
      {
        string key = GetKey(address);
        base.Remove(key);
      }

      /// <summary>
      /// Returns a new array each time, in dictionary enumeration order, not sorted.
      /// </summary>
      public T4Device[] ToArray
      {
        get
        {
          T4Device[] result = new T4Device[this.Count];
          this.Values.CopyTo(result, 0);
          return result;
        }
      }
    }

    public enum SearchTypeEnum
    {
      FullBroadcast,
      NodeBroadcast,
    }

    public delegate void DeviceAddressConflictsHandler(DeviceAddressConflictsEventArgs e);
    public class DeviceAddressConflictsEventArgs : EventArgs
    {
      public DeviceAddressConflictsEventArgs(StandardProfileProxy.ConflictDNPAddress[] conflits)
      {
        this.conflits = conflits;
      }
      private StandardProfileProxy.ConflictDNPAddress[] conflits;
      public StandardProfileProxy.ConflictDNPAddress[] Conflits { get { return conflits; } }
    }

    /// <summary>
    /// Combined handler list. Add and remove lock on the instance through
    /// MethodImplOptions.Synchronized.
    /// </summary>
    private DeviceAddressConflictsHandler t;
    public event DeviceAddressConflictsHandler DeviceAddressConflictsEvent
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        t = (DeviceAddressConflictsHandler)Delegate.Combine(t, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        t = (DeviceAddressConflictsHandler)Delegate.Remove(t, value);
      }
    }
    // variabili membro
    private Dictionary<string, T4Device> devicesList;
    private Dictionary<byte, NetworkNode> devicesNetwork;
    private DeviceLogger eventLogger;
    private DeviceChangedEventHandler deviceChangedHandler;

    /// <summary>
    /// Stop the node search after this many consecutive empty nodes. The constructor overwrites
    /// this value from the current profile.
    /// </summary>
    private int emptyNodeCount = 3;

    /// <summary>
    /// Costruttore classe
    /// </summary>
    /// <param name="mainController"></param>
    /// <param name="settings"></param>
    public OperaNetwork(MainController mainController, ApplicationSettings settings)
    {
      devicesList = new Dictionary<string, T4Device>();
      devicesNetwork = new Dictionary<byte, NetworkNode>();
      eventLogger = new DeviceLogger(settings);
      // definisce l'handler per gli eventi di modifica device
      deviceChangedHandler = new DeviceChangedEventHandler(OnDeviceChanged);
      // si aggancia all'evento di modifica dispositivo
      mainController.OnDeviceChanged += deviceChangedHandler;
      // tronco il ciclo dopo un tot di nodi vuoti consecutivi
      emptyNodeCount = settings.GetCurrentProfile().SearchEmptyNodeCount;
    }


    /// <summary>
    /// Log della rete
    /// </summary>
    public DeviceLogger DeviceLogger { get { return eventLogger; } }

    /// <summary>
    /// Lista di tutti i dispositivi connessi in rete
    /// </summary>
    public T4Device[] Devices
    {
      get
      {
        // Builds a fresh copy sorted with T4DeviceComparer, so callers can change the array
        // without touching the internal lists.
        T4Device[] result = new T4Device[devicesList.Count];
        devicesList.Values.CopyTo(result, 0);
        // Ordino i dispositivi per indirizzo
        Array.Sort(result, new T4DeviceComparer());
        return result;
      }
    }

    /// <summary>
    /// Registers the logger as an observer so that events from this dispatcher get logged.
    /// </summary>
    public void AddDeviceLogger(DEPEventDispatcher dispatcher)
    {
      dispatcher.Attach(eventLogger);
    }

    /// <summary>
    /// Elimina l'observer per il log
    /// </summary>
    /// <param name="dispatcher"></param>
    public void RemoveDeviceLogger(DEPEventDispatcher dispatcher)
    {
      if (dispatcher != null)
        dispatcher.Detach(eventLogger);
    }

    /// <summary>
    /// Effettua la ricerca dei dispositivi presenti nella rete, e popola le
    /// strutture per la gestione.
    /// </summary>
    public void RefreshNetwork(bool completeSearch)
    {
      ApplicationData data = ApplicationData.GetInstance();
      // When not connected, only a warning is logged and the current lists stay as they are.
      if (data.IsConnected == true)
      {
        try
        {
          DNPDeviceManager deviceManager = data.DeviceManager;
          StandardProfileProxy proxy = data.StandardDeviceProxy;
          // The results go into new dictionaries that replace the old ones only at the end. An
          // exception part way through therefore leaves the previous lists in place.
          Dictionary<string, T4Device> newDevicesList = new Dictionary<string, T4Device>();
          Dictionary<byte, NetworkNode> newDevicesNetwork = new Dictionary<byte, NetworkNode>();

          T4Device[] foundDevices;

          // viene tentata la ricerca dei device sul bus (ci prova SearhRetry volte in caso non individui dispositivi)
          int for_retryCounter = ApplicationData.GetInstance().Settings.GetCurrentProfile().SearchRetry;
          // Ensures at least one attempt. With SearchRetry = 3 the search runs up to three times
          // and stops early once it finds any device.
          if (for_retryCounter <= 0)
            for_retryCounter = 1;
          do
          {
            for_retryCounter--;

            try
            {
              switch (ApplicationData.GetInstance().Settings.GetCurrentProfile().SearchType)
              {
                case SearchTypeEnum.FullBroadcast:
                  foundDevices = proxy.FindDevice(deviceManager.DMPClient.ReadTimeout);
                  break;
                case SearchTypeEnum.NodeBroadcast:
                  // A complete search passes 0 in place of the configured count of consecutive
                  // empty nodes.
                  foundDevices = proxy.FindDevicesByNode(deviceManager.DMPClient.ReadTimeout, completeSearch ? 0 : emptyNodeCount);
                  break;
                default:
                  throw new NotSupportedException(string.Format("Modalità ricerca dispositivi non supporetata [{0}]", ApplicationData.GetInstance().Settings.GetCurrentProfile().SearchType.ToString()));
              }
            }
            catch (Pridero.Systems.Protocols.DNP.Profiles.StandardProfileProxy.DeviceAddressConflictsException ex)
            {
              if (Pridero.Common.Log.OldLogger.IsWarningEnabled)
              {
                string addresses = "";
                for (int i = 0; i < ex.Conflicts.Length; i++)
                  addresses += string.Format(" [{0}-{1}]", ex.Conflicts[i].Address.Address.ToString(), ex.Conflicts[i].Address.Endpoint.ToString());
                Pridero.Common.Log.OldLogger.Warning(this.GetType().FullName, "RefreshNetwork", string.Format("Presenti nel bus dispositivi con lo stesso indirizzo {0}", addresses));
              }
              // On an address conflict, the devices that were found are still used, and the
              // conflicts go to the event subscribers. If nothing was found, the next attempt can
              // raise the event again.
              foundDevices = ex.Devices;
              // devo segnalare i conflitti
              if (t != null)
                t(new DeviceAddressConflictsEventArgs(ex.Conflicts));
            }
            if (foundDevices != null && foundDevices.Length > 0)
              break;
          }
          while (for_retryCounter > 0);

          T4Device dev;
          // verifico se ho trovato dispositivi
          if (foundDevices != null && foundDevices.Length > 0)
          {
            long t0 = Environment.TickCount;
            // ricavo informazioni per ogni dispositivo e lo inserisco nelle liste
            for (int i = 0; i < foundDevices.Length; i++)
            {
              // The proxy reads below take no device argument and act on the device opened here,
              // so Open must come first.
              deviceManager.DMPClient.Open(foundDevices[i]);
              dev = foundDevices[i];
              try
              {
                dev.Product = proxy.ProductInfo;
                dev.FWVersion = proxy.FirmwareVersion;
                dev.HWVersion = proxy.HardwareVersion;
                dev.Description = proxy.Description;
                // Description fallback order: the device's own description, then the product info,
                // then the type name, then "[address - endpoint]", for example "[5 - 1]".
                if (string.IsNullOrEmpty(dev.Description))
                {
                  if (string.IsNullOrEmpty(dev.Product))
                  {
                    dev.Description = proxy.DeviceTypeName(dev);
                    if (string.IsNullOrEmpty(dev.Description))
                      foundDevices[i].Description = string.Format("[{0} - {1}]", foundDevices[i].Address.Address.ToString(), foundDevices[i].Address.Endpoint.ToString());
                  }
                  else
                    dev.Description = dev.Product;
                }
              }
              catch (Exception ex)
              {
                Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "RefreshNetwork", "Errore nel recupero delle info del device [" + dev.Address.Address.ToString() + "," + dev.Address.Endpoint.ToString() + "]", ex);
                // A device whose info could not be read still goes into the lists, labelled with
                // its address.
                dev.Description = string.Format("[{0} - {1}]", dev.Address.Address.ToString(), dev.Address.Endpoint.ToString());
              }
              // Only the first device found at a given address and endpoint is kept.
              AddDevice(dev, newDevicesList, newDevicesNetwork);
            }
            long t1 = Environment.TickCount;

            if (Pridero.Common.Log.OldLogger.IsDebugEnabled)
              Pridero.Common.Log.OldLogger.Debug(this.GetType().FullName, "RefreshNetwork", string.Format("********** Recupero dettaglio dispositivi: {0} in {1} ms", foundDevices.Length, (t1 - t0)), null);
          }

          // aggiorna le liste dei devices
          devicesList = newDevicesList;
          devicesNetwork = newDevicesNetwork;
          // aggiorna la lista dei dispositivi mostrata nella finestra Log Eventi
          eventLogger.UpdateDevicesList(foundDevices);
        }
        catch (Exception ex)
        {
          Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "RefreshNetwork", "Errore nella ricerca dei dispositivi presenti sul bus", ex);
          throw ex;
        }
      }
      else
        Pridero.Common.Log.OldLogger.Warning(this.GetType().FullName, "RefreshNetwork", "Mancanza connessione al bus");
    }

    /// <summary>
    /// Elimina la lista dei device precedenti
    /// </summary>
    public void Clear()
    {
      // New dictionaries replace the old ones. The event log is cleared too.
      devicesList = new Dictionary<string, T4Device>();
      devicesNetwork = new Dictionary<byte, NetworkNode>();
      eventLogger.Clear();
    }

    /// <summary>
    /// Restituisce il device associato all'indirizzo indicato
    /// </summary>
    /// <param name="address"></param>
    /// <returns></returns>
    public T4Device GetDevice(DNPAddress address)
    {
      // Returns null when no device has that address and endpoint.
      string key = NetworkNode.GetKey(address);
      if (devicesList.ContainsKey(key))
        return devicesList[key];
      else
        return null;
    }

    /// <summary>
    /// Aggiunge un device all'elenco dei device (network) presenti in rete
    /// </summary>
    /// <param name="device"></param>
    /// <param name="list"></param>
    /// <param name="network"></param>
    private void AddDevice(T4Device device, Dictionary<string, T4Device> list, Dictionary<byte, NetworkNode> network)
    {
      // The flat list and the per-node grouping must stay in step, so both are updated here.
      string key = NetworkNode.GetKey(device.Address);
      if (!list.ContainsKey(key))
        list.Add(key, device);
      NetworkNode node;
      if (network.ContainsKey(device.Address.Address))
        node = network[device.Address.Address];
      else
      {
        node = new NetworkNode();
        network.Add(device.Address.Address, node);
      }
      node.AddDevice(device);
    }

    /// <summary>
    /// Cancella un device dall'elenco dei device in rete
    /// </summary>
    /// <param name="address"></param>
    private void RemoveDevice(DNPAddress address)
    {
      // A node left empty stays in devicesNetwork. GetNodes still lists its address and GetNode
      // returns an empty array for it.
      string key = NetworkNode.GetKey(address);
      if (devicesList.ContainsKey(key))
        devicesList.Remove(key);
      if (devicesNetwork.ContainsKey(address.Address))
      {
        NetworkNode node = devicesNetwork[address.Address];
        node.RemoveDevice(address);
      }
    }


    /// <summary>
    /// Restituisce un nodo (indirizzo dnp) passato con i suoi device, se nodo non trovato restituisce una
    /// lista vuota.
    /// </summary>
    /// <param name="address"></param>
    /// <returns></returns>
    public T4Device[] GetNode(byte address)
    {
      if (devicesNetwork.ContainsKey(address))
        return devicesNetwork[address].ToArray;
      return new T4Device[0];
    }

    /// <summary>
    /// Restituisce l'elenco degli indirizzi dei nodi su cui ci sono dei dispositivi.
    /// </summary>
    /// <returns></returns>
    public byte[] GetNodes()
    {
      // Node addresses come back in ascending order.
      ArrayList list = new ArrayList(devicesNetwork.Count);
      foreach (byte address in devicesNetwork.Keys)
        list.Add(address);
      list.Sort();
      return (byte[])list.ToArray(typeof(byte));
    }

    /// <summary>
    /// Questo metodo viene chiamato quando un apparato è stato modificato, e aggiorna il device.
    /// </summary>
    /// <param name="evt"></param>
    private void OnDeviceChanged(DeviceChangedEventArgs evt)
    {
      try
      {
        // Other event types are ignored. A DeviceChanged event that does not carry
        // DeviceConfigChangedEventArgs fails the cast, and that error is logged and rethrown.
        if (evt.EventType == DeviceChangedEventArgs.EventTypeEnum.ConfigChanged)
        {
          DeviceConfigChangedEventArgs e = (DeviceConfigChangedEventArgs)evt;
      
          // cancella il dispositivo
          RemoveDevice(e.OriginAddress);
          // crea il nuovo device
          AddDevice(e.Device, devicesList, devicesNetwork);
          // aggiorna il device log;
          eventLogger.MoveDeviceLogQueue(e.OriginAddress, e.Device.Address);

          // se dispositivo aveva già un indirizzo assegnato e vuole cambiarlo,
          // allora cambio anche l'indirizzo di tutti i suoi endpoint
          if (e.ChangeNodeAddress == true)
          {
            // voglio cambiare indirizzo a tutti i devices al posto del master
            StringBuilder str = new StringBuilder();
            str.Append(Properties.Resources.CHANGED_NODE_ADDRESS + "\n");
            // The device that triggered the change already moved off the origin node above. It is
            // reported here and is not readdressed again in the loop.
            str.Append("\n" + string.Format(Properties.Resources.CHANGED_DEVICE_ADDRESS, e.Device.Description, e.Device.Address.Address.ToString(), e.Device.Address.Endpoint.ToString(), Properties.Resources.RESULT_OK));
            DNPDeviceManager devMng = ApplicationData.GetInstance().DeviceManager;
            StandardProfileProxy proxy = ApplicationData.GetInstance().StandardDeviceProxy;
            // memorizzo il device corrente e lo riporto a valle ad aggiornamento
            T4Device nowDevice = devMng.DMPClient.Device;
            // leggo l'elenco dei device prima del cambio di indirizzo e non ricalcolo ogni ciclo
            T4Device[] devices = (T4Device[])GetNode(e.OriginAddress.Address).Clone();
            for (int i = 0; i < devices.Length; i++)
            {
              // passo a comunicare con il device
              devMng.DMPClient.Open(devices[i]);
              
              // cambio l'indirizzo al device
              if (ChangeDeviceAddress(devices[i], e.Device.Address.Address, proxy))
                str.Append("\n" + string.Format(Properties.Resources.CHANGED_DEVICE_ADDRESS, devices[i].Description, devices[i].Address.Address.ToString(), devices[i].Address.Endpoint.ToString(), Properties.Resources.RESULT_OK));
              else
                str.Append("\n" + string.Format(Properties.Resources.CHANGED_DEVICE_ADDRESS, devices[i].Description, devices[i].Address.Address.ToString(), devices[i].Address.Endpoint.ToString(), Properties.Resources.RESULT_ERROR));
            }
            // ripristino il device
            devMng.DMPClient.Open(nowDevice);

            // The report goes back to the caller through the event args.
            e.ShowMessage = str.ToString();
          }
        }
      }
      catch (Exception ex)
      {
        Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "OnDeviceChanged", "Errore nell'aggiornamento informazioni dispositivo", ex);
        throw ex;
      }
    }

    /// <summary>
    /// Cambia l'indirizzo di nodo del dispositivo e aggiorna le liste dei device
    /// </summary>
    /// <param name="device"></param>
    /// <param name="newAddress"></param>
    /// <param name="proxy"></param>
    /// <returns></returns>
    private bool ChangeDeviceAddress(T4Device device, byte newAddress, StandardProfileProxy proxy)
    {
      bool result;
      try
      {
        // device.Address is changed in place below, so the old address is copied first. It is
        // needed to remove the old entry and to move the log.
        DNPAddress old = new DNPAddress(device.Address.Address, device.Address.Endpoint);
        DMPMenuFunction prf1 = new DMPMenuFunction();
        prf1.Profile = ProfileTypeEnum.Standard;
        prf1.Id = 1;
        // Writes the new node address as one byte to standard-profile function 1 on the device
        // currently open. The local lists change only after this write succeeds.
        proxy.SetFunctionValue(prf1, new byte[] { newAddress });
        device.Address.Address = newAddress;
        RemoveDevice(old);
        AddDevice(device, devicesList, devicesNetwork);
        // aggiorna il device log;
        eventLogger.MoveDeviceLogQueue(old, device.Address);
        result = true;
      }
      catch (Exception ex)
      {
        Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "ChangeDeviceAddress", string.Format("Errore nel cambio indirizzo del dispositivo [{0},{1}]", device.Address.Address.ToString(), device.Address.Endpoint.ToString()), ex);
        result = false;
      }
      return result;
    }



    /// <summary>
    /// OnDispose runs at most once, whether Dispose is called directly or by the finalizer.
    /// </summary>
    public void Dispose()
    {
      if (disposed == false)
        this.OnDispose();
      disposed = true;
    }

    protected virtual void OnDispose()
    {
      if (this.deviceChangedHandler != null)
      {
        ApplicationData.GetInstance().MainController.OnDeviceChanged -= this.deviceChangedHandler;
        // Clearing the handler keeps a second OnDispose from unsubscribing again.
        this.deviceChangedHandler = null;
      }
    }

    /// <summary>
    /// Detaches from the device-changed event even when Dispose is never called.
    /// </summary>
    ~OperaNetwork() { this.Dispose(); }
    private bool disposed = false;

  }
}
