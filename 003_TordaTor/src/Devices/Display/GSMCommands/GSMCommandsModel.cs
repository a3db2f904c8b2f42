using System;
using System.Collections.Generic;
using Pridero.Common.Log;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using TordaTor.Common;

namespace TordaTor.Devices.Display.GSMCommands
{
	/// <summary>
	/// Modello dei comandi GSM presenti sul Display.
	/// </summary>
	public class GSMCommandsModel
	{
		#region MEMBERS

		/// <summary>
		/// Rete O-Pera.
		/// </summary>
		private OperaNetwork network;

		/// <summary>
		/// Funzione profilo DISPLAY F01_CMD_GSMCMD.
		/// </summary>
		private DMPMenuFunction dmpFunction;

		/// <summary>
		/// Proxy per aggiornare il Display.
		/// </summary>
		private DisplayDeviceProxy displayProxy;
		
		/// <summary>
		/// Comando in editing corrente.
		/// </summary>
		private DisplayGSMCommand currentCommand;
		
		/// <summary>
		/// Comandi GSM.
		/// </summary>
		private Dictionary<int, DisplayGSMCommand> commands = new Dictionary<int, DisplayGSMCommand>();
		
		/// <summary>
		/// Nodi che hanno dei comandi.
		/// </summary>
		private Dictionary<byte, GSMCommandNodeInfo> commandNodes = new Dictionary<byte, GSMCommandNodeInfo>();

		/// <summary>
		/// Numeri di telefono.
		/// </summary>
		private Dictionary<string, List<DisplayGSMCommand>> phoneNumbers = new Dictionary<string, List<DisplayGSMCommand>>();
		#endregion
		#region CTORS
		
		public GSMCommandsModel(DMPMenuFunction function, OperaNetwork network)
		{
			dmpFunction = function;
			this.network = network;
			displayProxy = new DisplayDeviceProxy(ApplicationData.GetInstance().DeviceManager);
		}
		#endregion
		#region METHODS
		
		/// <summary>
		/// Inizializzo il modello.
		/// </summary>
		private void InitModel()
		{
			currentCommand = null;
			commands.Clear();
			phoneNumbers.Clear();
			commandNodes.Clear();
			// The broadcast entry is added first, so it is present even when the network has no
			// nodes, and AddCommandNode then reuses it instead of adding it twice.
			commandNodes.Add(DNPAddress.BROADCAST, GSMCommandNodeInfo.GetAllNodeInfo(null));
			byte[] nodes = network.GetNodes();
			foreach (byte node in nodes)
				AddCommandNode(node);
		}
		
		/// <summary>
		/// Aggiunge un nodo che ha un comando GSM, se esiste già ritorna il nodo esistente.
		/// </summary>
		/// <param name="node">Indirizzo DNP del node.</param>
		private GSMCommandNodeInfo AddCommandNode(byte node)
		{
			GSMCommandNodeInfo res;
			if (commandNodes.ContainsKey(node))
				res = commandNodes[node];
			else
			{
				res = new GSMCommandNodeInfo(node, this.network);
				commandNodes.Add(node, res);
			}
			return res;
		}
		
		/// <summary>
		/// Restituisce una lista dei nodi che hanno un comando GSM.
		/// </summary>
		/// <returns></returns>
		public GSMCommandNodeInfo[] CommandNodes
		{
			get
			{
				GSMCommandNodeInfo[] res = new GSMCommandNodeInfo[commandNodes.Count];
				commandNodes.Values.CopyTo(res, 0);
				return res;
			}
		}
		
		/// <summary>
		/// Restituisce un nodo con i suoi comandi GSM, null se non esiste.
		/// </summary>
		/// <param name="node">Indirizzo dnp del nodo.</param>
		/// <returns></returns>
		public GSMCommandNodeInfo GetCommandNode(byte node)
		{
			// The broadcast address does not return the stored entry; it returns a view built from
			// every loaded command.
			if (node == DNPAddress.BROADCAST)
				return GSMCommandNodeInfo.GetAllNodeInfo(commands); // Restituisco una lista di tutti i comandi
			else if (commandNodes.ContainsKey(node))
				return commandNodes[node];
			else
				return null;
		}
		
		/// <summary>
		/// Restituisco una lista di tutti i comandi associati ad un numero di telefono.
		/// </summary>
		/// <param name="phoneNumber"></param>
		/// <returns></returns>
		public GSMCommandNodeInfo SearchPhoneNumber(string phoneNumber)
		{
			Dictionary<int, DisplayGSMCommand> commandMap = new Dictionary<int, DisplayGSMCommand>();
			foreach (string number in phoneNumbers.Keys)
			{
				// Matching is by prefix, so an empty search string returns the commands for every
				// number.
				if (number.StartsWith(phoneNumber))
				{
					List<DisplayGSMCommand> cmds = phoneNumbers[number];
					foreach (DisplayGSMCommand cmd in cmds)
						commandMap.Add(cmd.Index, cmd);
				}
			}
			return GSMCommandNodeInfo.GetPhoneNodeInfo(commandMap);
		}
	
		/// <summary>
		/// Verifica se esiste il numero di telefono specificato.
		/// </summary>
		/// <param name="phoneNumber">Il numero di telefono.</param>
		/// <returns>True se esiste ed è diverso dal comando in editing, false altrimenti.</returns>
		public bool ExistsPhoneNumber(string phoneNumber)
		{
			if (phoneNumbers.ContainsKey(phoneNumber))
			{
				// A number counts as taken unless every command that uses it is the command
				// currently being edited; a new command, with index -1, always conflicts.
				if (currentCommand == null || currentCommand.Index == -1)
					return true;
				foreach (DisplayGSMCommand gsmCommand in phoneNumbers[phoneNumber])
				{
					if (gsmCommand.Index != currentCommand.Index)
						return true;
				}
				return false;
			}
			else
			{
				return false;
			}
		}

		
		/// <summary>
		/// Carica tutti i comandi GSM presente sul Display.
		/// </summary>
		public void LoadGSMCommandsFromDisplay()
		{
			try
			{
				if (dmpFunction != null && dmpFunction.Info != null && dmpFunction.Info.IsArray)
				{
					// The model is cleared only when the function info is valid; otherwise the
					// previous contents are kept and only a warning is logged.
					InitModel();
					try
					{
						// Reading stops at ArraySize or at EndOfMemoryException, whichever comes
						// first, and the commands read before that point are kept.
						for (int i = 0; i < dmpFunction.Info.ArraySize; i++)
						{
							// Scansiono tutti i comandi, non è necessario concatenare le MultiPDU perchè in questa funzione non ne è prevista !!!
							DisplayGSMCommand command = displayProxy.GetGSMCommand(i, dmpFunction.Info);
							if (command != null)
								AddGSMCommand(command);
						}
					}
					catch (DisplayGSMCommand.EndOfMemoryException)
					{}
				}
				else
					OldLogger.Warning(this.GetType().FullName, "LoadGSMCommandsFromDisplay", "Funzione profilo DISPLAY F01_CMD_GSMCMD non impostata o info errate");
			}
			catch (Exception ex)
			{
				OldLogger.Error(this.GetType().FullName, "LoadGSMCommandsFromDisplay", "Errore nel caricamento dei comandi GSM presente su O-View", ex);
				// "throw ex" resets the stack trace of the logged exception, so the trace in the
				// log is the only complete one.
				throw ex;
			}
		}
		
		/// <summary>
		/// Salva il comando GSM sul display.
		/// </summary>
		/// <param name="command">Il comando da salvare.</param>
		/// <returns>Il comando aggiornato con il nuovo indice.</returns>
		private DisplayGSMCommand SaveGSMCommandToDisplay(DisplayGSMCommand command)
		{
			try
			{
				displayProxy.SetGSMCommand(command, dmpFunction.Info);
				return command;
			}
			catch (Exception ex)
			{
				OldLogger.Error(this.GetType().FullName, "SaveGSMCommandToDisplay", "Errore nel salvataggio del comando GSM", ex);
				throw ex;
			}
		}
		
		/// <summary>
		/// Cancella un comando GSM dal Display.
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		private void DeleteGSMCommandFromDisplay(DisplayGSMCommand command)
		{
			try
			{
				// A delete is written to the display as a normal save of a command marked as
				// deleted, so the display stays responsible for freeing the slot.
				command.SetDeleted();
				displayProxy.SetGSMCommand(command, dmpFunction.Info);
			}
			catch (Exception ex)
			{
				OldLogger.Error(this.GetType().FullName, "DeleteGSMCommandFromDisplay", "Errore nella cancellazione del comando GSM", ex);
				throw ex;
			}
		}
		
		/// <summary>
		/// Aggiunge un comando GSM al modello.
		/// </summary>
		/// <param name="command">Il comando GSM da aggiungere.</param>
		private void AddGSMCommand(DisplayGSMCommand command)
		{
			// Saving an existing index replaces the stored entry and detaches it from the node and
			// phone lists it no longer belongs to.
			if (commands.ContainsKey(command.Index))
			{
				DetachGSMCommand(commands[command.Index], command);
				commands[command.Index] = command;
			}
			else
				commands.Add(command.Index, command);

			GSMCommandNodeInfo node = AddCommandNode(command.Address);
			node.AddCommand(command);
			command.Description = node.DeviceNodeDescription;

			List<DisplayGSMCommand> numbers;
			if (phoneNumbers.ContainsKey(command.PhoneNumber))
				numbers = phoneNumbers[command.PhoneNumber];
			else
			{
				numbers = new List<DisplayGSMCommand>();
				phoneNumbers.Add(command.PhoneNumber, numbers);
			}
			if (!numbers.Contains(command))
				numbers.Add(command);
		}

		/// <summary>
		/// Toglie il comando precedente dai nodi e dai numeri a cui non appartiene più.
		/// </summary>
		/// <param name="old">Il comando presente nel modello.</param>
		/// <param name="command">Il comando aggiornato.</param>
		private void DetachGSMCommand(DisplayGSMCommand old, DisplayGSMCommand command)
		{
			foreach (KeyValuePair<byte, GSMCommandNodeInfo> entry in commandNodes)
			{
				// The broadcast entry (GetAllNodeInfo(null)) holds no commands of its own.
				if (entry.Key != DNPAddress.BROADCAST && (old != command || entry.Key != command.Address))
					entry.Value.DeleteCommand(old);
			}
			List<string> emptied = new List<string>();
			foreach (KeyValuePair<string, List<DisplayGSMCommand>> entry in phoneNumbers)
			{
				if (old != command || entry.Key != command.PhoneNumber)
					entry.Value.Remove(old);
				if (entry.Value.Count == 0)
					emptied.Add(entry.Key);
			}
			foreach (string number in emptied)
				phoneNumbers.Remove(number);
		}

		/// <summary>
		/// Rimuove un comando GSM al modello.
		/// </summary>
		/// <param name="command">Il comando GSM da rimuovere.</param>
		private void RemoveGSMCommand(DisplayGSMCommand command)
		{
			if (commands.ContainsKey(command.Index))
				commands.Remove(command.Index);
			GSMCommandNodeInfo node = GetCommandNode(command.Address);
			if (node != null)
				node.DeleteCommand(command);
			if (phoneNumbers.ContainsKey(command.PhoneNumber))
			{
				List<DisplayGSMCommand> numbers = phoneNumbers[command.PhoneNumber];
				numbers.Remove(command);
				if (numbers.Count == 0)
					phoneNumbers.Remove(command.PhoneNumber);
			}
		}
		
		/// <summary>
		/// Ritorna il comando in editing corrente.
		/// </summary>
		/// <returns>Il comando in editing.</returns>
		public DisplayGSMCommand GetCurrentCommand()
		{
			return currentCommand;
		}
		
		/// <summary>
		/// Selezioni un comando in editing corrente.
		/// </summary>
		/// <param name="index">L'indice del comando.</param>
		public void SetCurrentCommand(int index)
		{
			// An unknown index throws KeyNotFoundException.
			currentCommand = commands[index];
		}
		
		/// <summary>
		/// Imposta come comando in editing una nuova istanza di DisplayGSMCommand.
		/// </summary>
		/// <param name="nodeAddress">Indirizzo DNP associato al nuovo comando (opzionale).</param>
		public void SetNewCurrentCommand(byte nodeAddress)
		{
			currentCommand = new DisplayGSMCommand();
			if (nodeAddress != DNPAddress.BROADCAST)
				currentCommand.Address = nodeAddress;
		}
		
		/// <summary>
		/// Salva il comando in geditING.
		/// </summary>
		public void SaveCurrentCommand()
		{
			// The display is written before the model is updated, so a failed save leaves the
			// model unchanged.
			currentCommand = SaveGSMCommandToDisplay(currentCommand);
			AddGSMCommand(currentCommand);
		}
		
		/// <summary>
		/// Cancella il comando selezionato.
		/// </summary>
		/// <param name="index">L'index del comando.</param>
		public void DeleteCommand(int index)
		{
			// The command is removed from the display first and from the model after that; if the
			// display call throws, it stays in the model.
			currentCommand = commands[index];
			DeleteGSMCommandFromDisplay(currentCommand);
			RemoveGSMCommand(currentCommand);
			currentCommand = null;
		}
		#endregion
	}
}
