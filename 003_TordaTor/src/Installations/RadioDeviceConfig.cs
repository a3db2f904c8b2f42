using System;
using System.Xml;
using System.Collections.Generic;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Systems.ControlUnits;
using Pridero.Systems;
using Pridero.Systems.Remotes;
using Pridero.Systems.Configurations.IO;
using Pridero.Common.Log;

namespace TordaTor.Installations
{
	/// <summary>
	/// Classe di gestione della configurazione di un dispositivo radio
	/// </summary>
	public class RadioDeviceConfig : T4DeviceConfig
	{
		private const string CLASS_NAME = "TordaTor.Installations.RadioDeviceConfig";
		
		/// <summary>
		/// Proprietà che contiene informazioni circa il tipo di codifica dei codici radio
		/// </summary>
		public CodingTypeEnum CodingType
		{
			get { return this.codingType; }
		}
		
		/// <summary>
		/// Dimensioni del record di memoria per i codici radio caricati
		/// </summary>
		private int radioCodeSize;
				
		/// <summary>
		/// elenco dei codici radio
		/// </summary>
		private List<OneXIMemoryRecord> radioCodes;
		
		/// <summary>
		/// Proxy per l'esecuzione delle richieste radio sul dispositivo
		/// </summary>
		private RadioDeviceProxy radioProxy;
		
		/// <summary>
		/// Proprietà della lista dei codici radio
		/// </summary>
		public List<OneXIMemoryRecord> RadioCodes { 
			get { return radioCodes; }
		}
		
		/// <summary>
		/// Modalità di scrittura dei codici radio. E' possibile sovrascrivere i codici gia presenti
		/// effettuando prima un reset della memoria o aggiungere solo nuovi codici preservando 
		/// lo stato della memoria del dispositivo
		/// </summary>
		public enum RadioCodesWriteBehaviourEnum
		{
			/// <summary>
			/// Formats device memory, then writes each code at its saved address.
			/// </summary>
			RewriteCodes,
			/// <summary>
			/// Inserts each code without formatting, so the device keeps its existing codes and the
			/// saved addresses are ignored.
			/// </summary>
			AppendCodes
		}
		
		private RadioCodesWriteBehaviourEnum radioCodesBehaviour;
		/// <summary>
		/// Proprietà della modalità di scrittura dei codici radio
		/// </summary>
		public RadioCodesWriteBehaviourEnum RadioCodeBehaviour
		{
			get { return radioCodesBehaviour; }
			set { radioCodesBehaviour = value; }
		}
		
		/// <summary>
		/// Tipo di codifica dei codici radio
		/// </summary>
		private CodingTypeEnum codingType = (CodingTypeEnum)255;
	
		/// <summary>
		/// Costruttore
		/// </summary>
		public RadioDeviceConfig() : base() {}
		
		/// <summary>
		/// Verifica se la configurazione letta è compatibile con il dispositivo <paramref name="device"/>
		/// prima di modificare quella del dispositivo.
		/// </summary>
		/// <param name="deviceManager">Device manager da utilizzare</param>
		/// <param name="device">Dispositivo in cui scrivere la configurazione</param>
		/// <returns>true se la configurazione è compatibile</returns>
		public override bool IsConfigCompatibleWithDevice(DNPDeviceManager deviceManager, T4Device device)
		{
			// The radio proxy exists only for this check and is released in finally, also on the
			// early returns.
			if (!base.IsConfigCompatibleWithDevice(deviceManager, device)) return false;
			
			this.InitProxy(deviceManager);
			try {
				// leggo il tipo di codifica per verificare che sia corretto
				CodingTypeEnum ct = radioProxy.CodingType;
				// se tipo di codifica radio è impostato a "NO RADIO" lo accetto
				if (((int)ct == 255)) return true;
				// Otherwise the coding type saved in this configuration must match the device's.
				if (this.codingType != radioProxy.CodingType) return false;
			} finally {
				this.DisposeProxy(deviceManager);			
			}
			return true;
		}
		
		/// <summary>
		/// Inizializzazione del proxy per l'esecuzione delle richieste sul dispositivo
		/// </summary>
		/// <param name="deviceManager">Device manager da utilizzare</param>
		protected override void InitProxy(DNPDeviceManager deviceManager)
		{
			base.InitProxy(deviceManager);
			// The radio proxy shares the base device manager, and DisposeProxy releases them in
			// reverse order.
			this.radioProxy = new RadioDeviceProxy(deviceManager);
		}
		
		/// <summary>
		/// Dispose del proxy
		/// </summary>
		/// <param name="deviceManager">Device manager da utilizzare</param>
		protected override void DisposeProxy(DNPDeviceManager deviceManager)
		{
			this.radioProxy = null;
			base.DisposeProxy(deviceManager);
		}		

		/// <summary>
		/// Download dei codici radio dal dispositivo
		/// </summary>
		/// <param name="codingType">Codifica dei codici radio</param>
		/// <returns>Lista dei codici radio caricati dal dispositivo</returns>
		private List<OneXIMemoryRecord> LoadRadioCodes(CodingTypeEnum codingType)
		{
			try {
				// The record size is taken before Load and later sizes the encode buffers in
				// SaveRadioCodes and WriteXml.
				OneXIMemory oneXIMemory = ControlUnitsFactory.getOneXIMemory(codingType);
				oneXIMemory.MemoryManager = this.radioProxy;
				// carico la dimensione del record di memoria
				this.radioCodeSize = oneXIMemory.RecordSize;
				
				// A failed Load becomes an ApplicationException carrying the memory's error
				// detail, which is logged and rethrown.
				if (!oneXIMemory.Load()) throw new ApplicationException(oneXIMemory.ErrorDetail);
				
				List<OneXIMemoryRecord> codesList = null;
				// Returns null rather than an empty list when the device holds no codes.
				if (oneXIMemory != null && oneXIMemory.RecordList.Count > 0)
				{
					codesList = new List<OneXIMemoryRecord>();
					foreach (OneXIMemoryRecord record in oneXIMemory.RecordList) {
						codesList.Add(record);
					}
				}	
				
				return codesList;
			} catch (Exception e) {
				CommonLogger.Error(e, CLASS_NAME, "LoadRadioCodes", "Errore nel download dei codici radio");
				throw e;
			}
		}
		
		/// <summary>
		/// Caricamento delle informazioni di configurazione del dispositivo device
		/// </summary>
		/// <param name="device">Dispositivo di cui leggere le impostazioni</param>
		/// <param name="warnings">Lista dei warning generati durante l'operazione</param>
		protected override void LoadDeviceParameters(T4Device device, List<string> warnings)
		{
			// After the base parameters the coding type is read. With the no-radio value 255 the
			// codes are not read and radioCodes keeps its previous value.
			base.LoadDeviceParameters(device, warnings);
			
			// Carico il tipo di codifica del dispositivo
			this.codingType = this.radioProxy.CodingType;
			// se tipo di codifica radio è impostato a "NO RADIO" non carico i codici radio
			if ((int)this.codingType != 255)
				this.radioCodes = this.LoadRadioCodes(this.codingType);
		}
		
		/// <summary>
		/// Scrittura del valore di configurazione <paramref name="function"/>
		/// </summary>
		/// <param name="function">Parametro di configurazione</param>
		protected override void SetFunctionValue(DMPMenuFunction function)
		{
			// The radio transmitter commissioning function writes the whole code list instead of a
			// single value.
			if (function.Profile == ProfileTypeEnum.PROFILE_RADIO && function.Info.FunctionType == FunctionTypeEnum.Commissioning_Radio_Transmiters)
			{
				SaveRadioCodes();
			} else {
				base.SetFunctionValue(function);
			}
		}
		
		/// <summary>
		/// Scrittura dei codici radio
		/// </summary>
		private void SaveRadioCodes()
		{
			CodingTypeEnum codingType = this.radioProxy.CodingType;
			// A device with the no-radio coding type 255 is always rewritten, since its memory
			// must be formatted and given a coding type. Any other mismatch throws before anything
			// is written.
			if ((int)codingType == 255) {
				this.radioCodesBehaviour = RadioCodesWriteBehaviourEnum.RewriteCodes;
			} else if (codingType != this.codingType) {
				throw new Exception(string.Format("Tipo codifica codici radio incompatibile [device={0}, config={1}]", codingType.ToString(), this.codingType.ToString()));
			}
			
			// One buffer of radioCodeSize bytes is reused, and Encode overwrites it from offset 0
			// for each record.
			byte[] code = new byte[this.radioCodeSize];
			switch (this.radioCodesBehaviour)
			{
				case RadioCodesWriteBehaviourEnum.RewriteCodes:
					// Order is format, then set the coding type, then write each code at its
					// stored address.
					this.radioProxy.FormatMemory(FormatTypeEnum._1);
					this.radioProxy.CodingType = this.codingType;
					foreach (OneXIMemoryRecord record in this.radioCodes ?? new List<OneXIMemoryRecord>())
					{
						record.Encode(code, 0);
						this.radioProxy.SetMemoryCode(record.Address, code);
					}
					break;
				
				case RadioCodesWriteBehaviourEnum.AppendCodes:
					foreach (OneXIMemoryRecord record in this.radioCodes ?? new List<OneXIMemoryRecord>())
					{
						record.Encode(code, 0);
						this.radioProxy.InsertCode(code);
					}
					break;
			}
		}
		
		/// <summary>
		/// Marshalling dell'oggetto nell'xml di configurazione
		/// </summary>
		/// <param name="serializer">Serializzatore di configurazioni</param>
		/// <param name="node">element in cui scrivere la configurazione</param>
		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			
			XmlElement codesElement = serializer.AppendChildElement(node, "RadioCodesList", null);
			// Both attributes are written even with no codes. The coding type is stored by
			// ToString and read back by Enum.Parse, which also accepts a numeric string.
			codesElement.SetAttribute("CodingType", this.codingType.ToString());
			codesElement.SetAttribute("RadioCodeSize", this.radioCodeSize.ToString());

			if (this.radioCodes != null && this.radioCodes.Count > 0) {
				XmlElement codesListElement;
				byte[] code = new byte[this.radioCodeSize];
				foreach (MemoryRecord record in this.radioCodes)
				{
					record.Encode(code, 0);
					codesListElement = serializer.AppendChildElement(codesElement, "RadioCode", null);
					codesListElement.SetAttribute("Address", record.Address.ToString());
					// Value is the Base64 of the whole radioCodeSize buffer, and the address is in
					// decimal.
					codesListElement.SetAttribute("Value", Convert.ToBase64String(code));
				}
			}
		}
		
		/// <summary>
		/// Unmarshalling dell'oggetto dalla xml dell'xml di configurazione
		/// </summary>
		/// <param name="serializer">Serializzatore di configurazioni</param>
		/// <param name="node">element da cui leggere la configurazione</param>
		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			string value;
			
			XmlElement codesElement = node["RadioCodesList"];
			if (codesElement == null)
			{
				// se l'elemento di memoria dei codici non esiste inizializzazi anche i dati
				// di configurazione dei codici
				this.codingType = (CodingTypeEnum)255;
				this.radioCodeSize = 0;
				this.radioCodes = null;
				return;
			}	
			
			value = codesElement.GetAttribute("CodingType");
			this.codingType = (CodingTypeEnum)Enum.Parse(typeof(CodingTypeEnum), value, true);
			
			value = codesElement.GetAttribute("RadioCodeSize");
			// A missing attribute yields an empty string, int.Parse throws and the exception
			// propagates to the caller.
			this.radioCodeSize = int.Parse(value);
			
			OneXIMemory memory = ControlUnitsFactory.getOneXIMemory(this.codingType);
			this.radioCodes = new List<OneXIMemoryRecord>();
			foreach (XmlNode childNode in codesElement.ChildNodes)
			{
				// Each child element is one code. The record gets a remote for the parsed coding
				// type and is decoded from Base64.
				OneXIMemoryRecord codeMemory = new OneXIMemoryRecord(memory);
				codeMemory.Remote = RemotesFactory.getRemote(memory.CodingType);
			
				value = ((XmlElement)childNode).GetAttribute("Address");
				codeMemory.Address = int.Parse(value);
				value = ((XmlElement)childNode).GetAttribute("Value");
				codeMemory.Decode(Convert.FromBase64String(value), 0);
				this.radioCodes.Add(codeMemory);
			}
		}
}
}
