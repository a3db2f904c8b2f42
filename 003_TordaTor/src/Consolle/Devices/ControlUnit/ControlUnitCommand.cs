/*
 * Wraps a control unit button command as a consolle device command. It resolves a display name for
 * the enum value and sends the command through the parent device's control unit proxy when
 * executed. It can also clone itself, and it stores the enum member name in a Command XML
 * attribute.
 */
using System;

using Pridero.Systems.Configurations.IO;
using Pridero.Systems.Protocols.DNP;
using Pridero.Common.Log;
using System.Xml;

namespace TordaTor.Consolle.Devices.ControlUnit
{
	public class ControlUnitCommand : ConsolleDeviceCommand, IXMLSerializableObject
	{
		private CommandsEnum					command			=	CommandsEnum.Unknown;

		public CommandsEnum						Command
		{
			get { return command;}
		}

		public override string					CommandAsString
		{
			// Looked up again on every read, so it can differ from Name once Name has been
			// reassigned.
			get	{ return DMPStringUtils.GetValueString(ProfileTypeEnum.CONTROL_UNIT, new DataFormat(242), (int)this.command);}
		}

		public ControlUnitCommand(ConsolleControlUnit parentDevice, CommandsEnum command) : base(parentDevice)
		{
			this.command	=	command;
			this.Name		=	DMPStringUtils.GetValueString(ProfileTypeEnum.CONTROL_UNIT, new DataFormat(242), (int)this.command);
		}
		
		/// <summary>
		/// Esecuzione del comando
		/// </summary>
		/// <returns></returns>
		public override bool Execute()
		{		
			bool	ret	=	false;

			try
			{
				OldLogger.Debug(this.GetType().FullName, "Execute", "Execute command " + Name + " (" + this.command + ")");

				// Any exception on this path, including a null controller or proxy, is logged and
				// turned into a false result instead of propagating.
				this.parentDevice.ModuleController.ControlUnitProxy.SendButtonCommand(this.command);

				ret	=	true;
			}
			catch(Exception ex)
			{
				OldLogger.Error(this.GetType().FullName, "Execute", "Errore esecuzione comando", ex);
			}

			return ret;
		}

		public override ConsolleDeviceCommand Copy()
		{
			// The copy gets the same parent and command. Its constructor-computed name is then
			// overwritten, so a renamed command keeps its custom name.
			ControlUnitCommand	newCommand	=	new ControlUnitCommand((ConsolleControlUnit)this.ParentDevice, this.command);
			newCommand.Name					=	this.Name;
			newCommand.IsDefault			=	this.IsDefault;
			return newCommand;
		}
		#region IXMLSerializableObject Members

		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			
			// Stored by enum member name, which ReadXml parses back.
			node.SetAttribute("Command", this.command.ToString());
		}

		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml (serializer, node);
			
			string	str	=	node.GetAttribute("Command");	
			// Enum.Parse throws when the attribute is missing (GetAttribute returns an empty
			// string) or is not a member name, so the read fails.
			command			=	(CommandsEnum)Enum.Parse(typeof(CommandsEnum), str);
		}
		#endregion
	}
}
