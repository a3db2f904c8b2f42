/*
 * Reads control-unit profile function values from whichever device the shared application
 * DeviceManager currently addresses, through a ControlUnitDeviceProxy built over that manager. The
 * scale and current-value functions are kept as fields, and their fetched Info is reused until the
 * manager's address or endpoint differs from currentAddress, which both share. The other
 * properties build a fresh function and fetch its Info on every read. Multi-value reads go through
 * LoadValues. Every getter logs any exception, calls ResetCurrentDevice so the next read fetches
 * Info again, and returns 0 or null instead of throwing.
 */
using System;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Common.Log;

namespace TordaTor.Devices.ControlUnit
{
    /// <summary>
    /// Permette di ottenere l'informazione sul valore del RDT dell'encoder.
    /// </summary>
    public class ControlUnitEncoderHelper
    {
        private DNPDeviceManager deviceManager;
        private ControlUnitDeviceProxy proxy;
        /// <summary>
        /// The address the cached Info was fetched for. Both cached functions share it, and it is
        /// compared by Address and Endpoint.
        /// </summary>
        private DNPAddress currentAddress;
        private DMPMenuFunction scaleFunction;
        private DMPMenuFunction currentValueFunction;
        
        public ControlUnitEncoderHelper()
        {
            deviceManager = TordaTor.Common.ApplicationData.GetInstance().DeviceManager;
            proxy = new ControlUnitDeviceProxy(deviceManager);
            scaleFunction = new DMPMenuFunction();
            scaleFunction.Profile = ProfileTypeEnum.ControlUnit;
            scaleFunction.Id = 0x10;
            currentValueFunction = new DMPMenuFunction();
            currentValueFunction.Profile = ProfileTypeEnum.ControlUnit;
            currentValueFunction.Id = 0x11;
        }
        /// <summary>
        /// Clears the cached address and both Info values, so the next EncoderScale or EncoderValue
        /// read queries the device again.
        /// </summary>
        public void ResetCurrentDevice()
        {
            currentAddress = null;
            scaleFunction.Info = null;
            currentValueFunction.Info = null;
        }
        public long EncoderScale
        {
            get
            {
                try
                {
                    // Info is fetched again when it is missing, when no address has been recorded,
                    // or when the manager now points at another address or endpoint; otherwise the
                    // earlier descriptor is reused.
                    if (scaleFunction.Info == null || currentAddress == null || deviceManager.Address.Address != currentAddress.Address || deviceManager.Address.Endpoint != currentAddress.Endpoint)
                    {
                        scaleFunction.Info = proxy.GetFunctionInfo(scaleFunction);
                        currentAddress = deviceManager.Address;
                    }
                    byte[] value = proxy.GetFunctionValue(scaleFunction, new byte[0], false);
                    if (value == null)
                    {
                        // A null reply is turned into an exception so that it takes the same
                        // log-and-reset path below and the getter returns 0.
                        throw new ApplicationException("Errore caricamento valore funzione F04_RDT");
                    }
                    // Decodes one value of Info.Size bytes at offset 0, the same call LoadValues
                    // uses for slot 0 of a non-array block.
                    return DMPValuesConvert.GetLong(value, scaleFunction.Info.Size, 0, false);
                }
                catch (Exception ex)
                {
                    OldLogger.Error(this.GetType().FullName, "EncoderScale", String.Format("Errore nel recupero del RDT [{0},{1}]", deviceManager.Address.Address.ToString(), deviceManager.Address.Endpoint.ToString()), ex);
                    // Dropping the cache here means a failure in any getter makes both cached
                    // functions reload Info on their next read.
                    ResetCurrentDevice();
                }
                // Returning 0 on failure means callers cannot tell it apart from a device that
                // reports a scale of 0.
                return 0;
            }
        }
        public long[] EncoderValue
        {
            get
            {
                try
                {
                    if (currentValueFunction.Info == null || currentAddress == null || deviceManager.Address.Address != currentAddress.Address || deviceManager.Address.Endpoint != currentAddress.Endpoint)
                    {
                        currentValueFunction.Info = proxy.GetFunctionInfo(currentValueFunction);
                        currentAddress = deviceManager.Address;
                    }

                    return LoadValues(currentValueFunction);
                }
                catch (Exception ex)
                {
                    OldLogger.Error(this.GetType().FullName, "EncoderValue", String.Format("Errore nel recupero del valore dell'encoder [{0},{1}]", deviceManager.Address.Address.ToString(), deviceManager.Address.Endpoint.ToString()), ex);
                    ResetCurrentDevice();
                }
                return null;
            }
        }
        public long[] MaximumApertureDepth
        {
            get
            {
                try
                {
                    // Unlike the two cached functions, this descriptor is rebuilt and its Info
                    // requested on every read.
                    DMPMenuFunction function = new DMPMenuFunction();
                    function.Profile = ProfileTypeEnum.ControlUnit;
                    function.Id = 0x12;
                    function.Info = proxy.GetFunctionInfo(function);

                    return LoadValues(function);
                }
                catch (Exception ex)
                {
                    OldLogger.Error(this.GetType().FullName, "MaximumApertureDepth", String.Format("Errore nel recupero del valore di limite massima apertura [{0},{1}]", deviceManager.Address.Address.ToString(), deviceManager.Address.Endpoint.ToString()), ex);
                    ResetCurrentDevice();
                }
                return null;
            }
        }
        public long[] MaximumClosureDepth
        {
            get
            {
                try
                {
                    DMPMenuFunction function = new DMPMenuFunction();
                    function.Profile = ProfileTypeEnum.ControlUnit;
                    function.Id = 0x13;
                    function.Info = proxy.GetFunctionInfo(function);

                    return LoadValues(function);
                }
                catch (Exception ex)
                {
                    OldLogger.Error(this.GetType().FullName, "MaximumClosureDepth", String.Format("Errore nel recupero del valore di limite massima chiusura [{0},{1}]", deviceManager.Address.Address.ToString(), deviceManager.Address.Endpoint.ToString()), ex);
                    ResetCurrentDevice();
                }
                return null;
            }
        }
        public long[] OpenPosition
        {
            get
            {
                try
                {
                    DMPMenuFunction function = new DMPMenuFunction();
                    function.Profile = ProfileTypeEnum.ControlUnit;
                    function.Id = 0x18;
                    function.Info = proxy.GetFunctionInfo(function);

                    return LoadValues(function);
                }
                catch (Exception ex)
                {
                    OldLogger.Error(this.GetType().FullName, "AperturePosition", String.Format("Errore nel recupero del valore di limite massima apertura [{0},{1}]", deviceManager.Address.Address.ToString(), deviceManager.Address.Endpoint.ToString()), ex);
                    ResetCurrentDevice();
                }
                return null;
            }
        }
        public long[] ClosePosition
        {
            get
            {
                try
                {
                    DMPMenuFunction function = new DMPMenuFunction();
                    function.Profile = ProfileTypeEnum.ControlUnit;
                    function.Id = 0x19;
                    function.Info = proxy.GetFunctionInfo(function);

                    return LoadValues(function);
                }
                catch (Exception ex)
                {
                    OldLogger.Error(this.GetType().FullName, "ClosurePosition", String.Format("Errore nel recupero del valore di limite massima chiusura [{0},{1}]", deviceManager.Address.Address.ToString(), deviceManager.Address.Endpoint.ToString()), ex);
                    ResetCurrentDevice();
                }
                return null;
            }
        }
        
        /// <summary>
        /// Reads every value of a function whose Info is already set. An array function needs one
        /// request per element; a plain function needs one request whose reply holds BlockSize
        /// packed values.
        /// </summary>
        private long[] LoadValues(DMPMenuFunction function)
        {
            long[] values;
            byte size = function.Info.Size;

            if (function.Info.IsArray)
            { //si tratta di valori differenti a seconda dello stato del qusdro di manovra (se presente) 
              //oppure di più valori compresi tra 2 e 5 caratteri
                if (function.Info.ArraySize > 5)
                { //devo visualizzare un numero maggiore di 5 caratteri: genero un warning
                    // This is only a debug note; all elements are still read.
                    OldLogger.Debug(this.GetType().FullName, "LoadValues", "Attenzione: vengono gestiti più di 5 valori.");
                }
                values = new long[function.Info.ArraySize];
                byte[] arrayIndex;
                // Despite its name, arraySize holds the byte width of the element index, not the
                // element count.
                byte arraySize = function.Info.ArrayIndexSize; //dimensione dell'indirizzo dell'array
                for (int i = 0; i < function.Info.ArraySize; i++)
                {
                    // Encodes loop index i into ArrayIndexSize bytes so that the request selects
                    // element i.
                    arrayIndex = DMPValuesConvert.ToByteArray(arraySize, i);
                    byte[] valore = proxy.GetFunctionValue(function,
                        arrayIndex, true);
                    // Each reply is decoded at offset arraySize. For example, with ArraySize 3,
                    // ArrayIndexSize 1 and Size 4, three requests go out for indices 0, 1 and 2,
                    // and each 4-byte value is read starting at byte 1.
                    values[i] = DMPValuesConvert.GetLong(valore, size, arraySize, false);
                }
            }
            else
            { //richiesta valore semplice
                byte[] valore = proxy.GetFunctionValue(function, null, false);
                // A BlockSize of 0 yields an empty array, although the request above has already
                // been sent.
                values = new long[function.Info.BlockSize];
                for (int i = 0; i < function.Info.BlockSize; i++)
                {
                    // Slot i starts at byte i*size. With BlockSize 2 and Size 2, values are read
                    // from offsets 0 and 2.
                    values[i] = DMPValuesConvert.GetLong(valore, size, i * size, false);
                }
            }

            return values;
        }
    }
}
