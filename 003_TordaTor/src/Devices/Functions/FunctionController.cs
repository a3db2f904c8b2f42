/*
 * Loads the values of one device function through the standard profile proxy into currentValues,
 * one byte array per array element or per block. It hands out and takes in copies through GetValue
 * and SetValue, and writes every entry back in ExecuteSave. After a successful write,
 * NotifyDeviceChanged updates the in-memory device for the address, endpoint and identification
 * functions. GetValue and SetValue index into currentValues, which stays null until ExecuteLoad
 * has assigned it. LoadEncoderValues copies the encoder scale and maximum depths from the module
 * controller so subclasses can use them.
 */
using System;
using System.Windows.Forms;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Common.Log;
using Pridero.Systems.Protocols.DNP;
using Pridero.Common;
using Pridero.Common.Utils;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows.Forms;

namespace TordaTor.Devices.Functions
{
	public abstract class FunctionController: BaseController 
	{
		//formato dati stringa
		private const byte STRING_DATA_FORMAT = 7;

		/// <summary>
		/// Proxy of device
		/// </summary>
		protected StandardProfileProxy proxy;

		protected DMPMenuFunction deviceFunction = null;

		protected DeviceModuleController moduleController;

		/// <summary>
		/// Jagged array: the first index is the array element (array functions) or the block (other
		/// functions), and each inner array is that entry's raw bytes.
		/// </summary>
		protected Byte[][] currentValues = null;

		#region Variabili per gestione encoder
		protected Int64 encoderScale;
		protected Int64[] maxApertureDepth = null;
		protected Int64[] maxClosureDepth = null;
		#endregion

		public FunctionController(DeviceModuleController moduleController, BasePanel view, DMPMenuFunction function)
			: base(view)
		{           
			this.moduleController = moduleController;

			this.deviceFunction = function;

			//proxy of device
			this.proxy = ApplicationData.GetInstance().StandardDeviceProxy;
		}

		public DMPMenuFunction DeviceFunction
		{
			get { return deviceFunction; }
		}

		public DeviceModuleController ModuleController
		{
			get { return moduleController; }
		}

		public Int64 EncoderScale
		{
			get
			{
				return encoderScale;
			}
		}

		public Int64[] MaxApertureDepth
		{
			get
			{
				return maxApertureDepth;
			}
		}

		public Int64[] MaxClosureDepth
		{
			get
			{
				return maxClosureDepth;
			}
		}

		protected override bool ExecuteLoad()
		{
			try
			{
				
				#region Ottiene i valori aggiornati della funzione dal modulo
	
					//array size
				if (this.deviceFunction.Info.IsArray)
				{
                    // More than five elements are only logged; the load still reads every element.
                    if (this.deviceFunction.Info.ArraySize > 5)
                    {
                        OldLogger.Debug(GetType().FullName, "ExecuteLoad", "Attenzione: vengono gestiti più di 5 valori.");
                    }
                    this.currentValues = new Byte[this.deviceFunction.Info.ArraySize][];

					//get array index size
					Byte arraySize = deviceFunction.Info.ArrayIndexSize;

					//loop array
					for (int i = 0; i < deviceFunction.Info.ArraySize; i++)
					{
						//value
						Byte[] value = proxy.GetFunctionValue(deviceFunction, DMPValuesConvert.ToByteArray(arraySize, i), true);
						// Each reply starts with arraySize index bytes, which are dropped. For
						// example, with arraySize 1 a 5-byte reply leaves a 4-byte value made of
						// reply bytes 1 to 4.
						currentValues[i] = new Byte[value.Length - arraySize];
						//strip array index size
						Array.Copy(value, arraySize, currentValues[i], 0, currentValues[i].Length);
					}

				}
				else
				{
					//SIZE, BLOB, BLOB_LIST
					Byte size = this.deviceFunction.Info.Size;

					//value
					Byte[] value = proxy.GetFunctionValue(deviceFunction, null, false);

					// One slot per block; non-string replies are cut into BlockSize slices of Size
					// bytes each.
					this.currentValues = new Byte[(int)deviceFunction.Info.BlockSize][];

					//tipo stringa
                    if (deviceFunction.Info.DataFormat.Value == STRING_DATA_FORMAT)
                    {
                        if (deviceFunction.Info.BlockSize > 1)
                        {
                            throw new NotImplementedException("Funzione con valore blocchi di stringhe non implementato");
                        }

                        // String replies are stored whole, whatever their length, so they are not
                        // cut to Size.
                        this.currentValues[0] = value;
                    }
					else
					{
						for (int i = 0; i < deviceFunction.Info.BlockSize; i++)
						{
							this.currentValues[i] = new Byte[size];
							// Block i takes reply bytes i*size up to i*size+size-1. For example,
							// size 2 with BlockSize 3 needs a 6-byte reply; a shorter reply makes
							// Array.Copy throw, and the catch below handles it as a load error.
							Array.Copy(value, i * size, this.currentValues[i], 0, size);
						}
					}
				}

				#endregion

				return true;

			}
			catch (Exception e)
			{
				// The generic load error is kept unless the exception is a DMPException with one
				// of the listed codes, which all switch to the not-implemented message.
				String errorMessage = Resources.ERROR_loaddata;

				if (e is DMPException)
				{
					switch (((DMPException)e).ErrorCode)
					{
						case DMPErrorCodesEnum.DMP_INVALID_FREQUENCY_PARAM:
							errorMessage = Resources.ERROR_notimplemented;
							break;
						case DMPErrorCodesEnum.REGULATIONTIME_INTERVAL_INCOMPATIBLE:
							errorMessage = Resources.ERROR_notimplemented;
							break;
						case DMPErrorCodesEnum.TIME_INTERVAL_INCOMPATIBLE:
							errorMessage = Resources.ERROR_notimplemented;
							break;
						case DMPErrorCodesEnum.DMP_INVALID_FREQUENCY_PARAM2:
							errorMessage = Resources.ERROR_notimplemented;
							break;
						case DMPErrorCodesEnum.FUNCTION_NOT_SUPPORTED:
							errorMessage = Resources.ERROR_notimplemented;
							break;
					}
				}

				//tiene traccia errore
				OldLogger.Error(GetType().FullName, "ExecuteLoad", "Errore caricamento funzione [" + deviceFunction.Description + "]", e);


				// The message is shown only while the flag is true. Setting LoadingMessage clears
				// the flag and hides one failure message; the flag is then set back to true, so
				// later failures show again.
				lock ( this.loadingMessageSync )
				{
					if (this.loadingMessage == true)
					{
						//mostra messaggio
						base.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, errorMessage);
					}
					this.loadingMessage = true;
				}

			}
			
			return false;
		}

		public Byte[] GetValue(int valueIndex)
		{
			// A clone is returned, so a caller that edits the array leaves the stored value
			// unchanged until it calls SetValue.
			return (Byte[])this.currentValues[valueIndex].Clone();
		}

		/// <summary>
		/// The stored copy is independent of the caller's array, so later edits to value are not
		/// saved.
		/// </summary>
		public void SetValue(int valueIndex, Byte[] value)
		{
			//salva il valore
			this.currentValues[valueIndex] = (Byte[])value.Clone();
		}

		/// <summary>
		/// All entries are written in one call. The change notification runs only after the write
		/// has not thrown; because NotifyDeviceChanged catches its own errors, it cannot turn a
		/// successful write into false.
		/// </summary>
		protected override bool ExecuteSave()
		{
			try
			{

				#region Salvataggio dei valori della funzione
				
				//scrive su dispositivo
				proxy.SetFunctionValues(deviceFunction, this.currentValues);

				//notifica se ci sono stati cambiamenti sul nodo o sul dispositivo
				this.NotifyDeviceChanged(this.currentValues);
				
				#endregion

				return true;
			}
			catch (Exception e)
			{				
				//tiene traccia errore
				OldLogger.Error(GetType().FullName, "ExecuteSave", "Errore nel salvataggio funzione [" + deviceFunction.Description + "]", e);
				
				//mostra messaggio errore
				base.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, Resources.ERROR_savedata);

				//ritorna errore
				return false;
			}
		}

		/// <summary>
		/// Notifica il device is changed al nodo corrente
		/// </summary>
		private void NotifyDeviceChanged(Byte[][] values)
		{
			try
			{

				Boolean deviceChanged = false;
				Boolean nodeChanged = false;

				//get device
				T4Device device = moduleController.CurrentDevice;

				//device address key
				DNPAddress deviceAddress = new DNPAddress(device.Address.Address, device.Address.Endpoint);

				#region Controlla cambiamenti relativi

				//funzioni dispositivo
				if ( deviceFunction.Profile == ProfileTypeEnum.STANDARD )
				{
					// deviceAddress was built before these cases change device.Address, so the
					// notification carries the old address as its key together with the updated
					// device.
					switch ( (StandardFunctionEnum)deviceFunction.Id )
					{
						// The new address is the first byte of the first entry.
						case StandardFunctionEnum.NODE_ADDRESS:
							//modifica l'indirizzo del device
							device.Address.Address = values[0][0];

							deviceChanged = true;
							
							//richiede se l'utente intende cambiare l'indirizzo del nodo nel grafo
							DialogResult result = base.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.YesNo, Resources.QUESTION_change_node_address);
							// The device is reported as changed either way; the node change is
							// flagged only if the user answers Yes.
							nodeChanged = (result == DialogResult.Yes);

							break;

						case StandardFunctionEnum.ENDPOINT_ADDRESS:
							
							// The new endpoint is the first byte of the first entry, as with the
							// address.
							device.Address.Endpoint = values[0][0];

							deviceChanged = true;
							
							break;

						case StandardFunctionEnum.DEVICE_IDENTIFICATION:
							//cambia la descrizione del device
							device.Description = StringUtils.GetZeroString(values[0]);

							deviceChanged = true;

							break;


					}
				}

				#endregion

				#region Notifica device/node changed

				//se non è cambiato niente non invia la notifica
				if (deviceChanged == true)
				{
					//invia la notifica
					base.GetApplicationData.MainController.NotifyDeviceChanged(deviceAddress, device, nodeChanged);
				}
				#endregion
			}
			catch (Exception exc)
			{
				OldLogger.Error(GetType().FullName, "NotifyDeviceChanged", "Errore nel segnalare dati del dispositivo modificati", exc);
			}
		}

		/// <param name="loadMaximumValues"></param>
		protected void LoadEncoderValues(bool loadMaximumValues)
		{
			try
			{

				this.encoderScale = this.moduleController.EncoderScale;

				// When true, the maximum depths are taken and checked; a null aperture array, an
				// aperture array whose values sum to zero (for example {0, 0}), or a null closure
				// array raises MessageException.
				if (loadMaximumValues)
				{
					this.maxApertureDepth = this.moduleController.EncoderHelper.MaximumApertureDepth;
					this.maxClosureDepth = this.moduleController.EncoderHelper.MaximumClosureDepth;

					if (this.maxApertureDepth == null) throw new Common.MessageException(Resources.ERROR_missing_position);

					//non possono essere tutti zero
					Int64 maxValue = 0;
					for (int i = 0; i < this.maxApertureDepth.Length; i++)
					{
						maxValue += this.maxApertureDepth[i];
					}
					if (maxValue == 0) throw new Common.MessageException(Resources.ERROR_missing_position);

					if (this.maxClosureDepth == null) throw new Common.MessageException(Resources.ERROR_missing_position);

				}
				else
				{
					// Without maximum values, both arrays are cleared so that stale limits from an
					// earlier load are not kept.
					this.maxApertureDepth = null;
					this.maxClosureDepth = null;
				}
			}
			catch (Exception exc)
			{
				OldLogger.Error(GetType().FullName, "LoadEncoderValues", "Errore nel caricamento dei valori dell'encoder []", exc);
                // Every error, including the MessageException raised above, is logged and then
                // passed on to the caller.
                throw exc;
			}

		}


		#region LoadingMessage with Sync

		/// <summary>
		/// Starts true, so load failures show a message unless a caller has cleared the flag.
		/// </summary>
		private Boolean loadingMessage = true;

		private Object loadingMessageSync = new Object();

		protected Boolean LoadingMessage
		{
			get
			{
				lock ( this.loadingMessageSync )
				{
					return this.loadingMessage;
				}

			}

			set
			{
				lock ( this.loadingMessageSync )
				{
					// Any assignment sets the flag to false, whatever value is assigned;
					// ExecuteLoad sets it back to true after its next failure.
					this.loadingMessage = false;
				}
			}
		}

		#endregion
	}
}
