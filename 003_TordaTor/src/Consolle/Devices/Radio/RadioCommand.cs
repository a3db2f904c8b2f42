using System;
using System.Linq;
using Pridero.Systems.Protocols.DNP;
using System.Xml;
using Pridero.Systems.Configurations.IO;
using Pridero.Common.Log;

namespace TordaTor.Consolle.Devices.Radio
{
    /// <summary>
    /// Implements radio command object. Wraps <see cref="T:Pridero.Systems.Protocols.DNP.RadioOutputFunctionsEnum"/>.
    /// </summary>
    /// <seealso cref="T:TordaTor.Consolle.Devices.ConsolleDeviceCommand"/>
    public class RadioCommand : ConsolleDeviceCommand, IXMLSerializableObject
    {
        private RadioOutputFunctionsEnum command;

        /// <summary>
        /// Gets the radio functions enumeration
        /// </summary>
        /// <value>The radio functions enumeration.</value>
        /// <seealso cref="T:Pridero.Systems.Protocols.DNP.RadioOutputFunctionsEnum"/>
        public RadioOutputFunctionsEnum Command
        {
            get { return command; }
        }

        /// <summary>
        /// Gets the command value as string.
        /// </summary>
        /// <value>The command value as string.</value>
        public override string CommandAsString
        {
            get
            {
                return DMPStringUtils.GetValueString(ProfileTypeEnum.RADIO, new DataFormat((byte)0xE2), (int)command);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:RadioCommand"/> class.
        /// </summary>
        /// <param name="parentDevice">The parent radio.</param>
        /// <param name="command">The command.</param>
        public RadioCommand(ConsolleRadio parentDevice, RadioOutputFunctionsEnum command)
            : base(parentDevice)
        {
            this.command = command;
            this.Name = DMPStringUtils.GetValueString(ProfileTypeEnum.RADIO, new DataFormat((byte)0xE2), (int)command);
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            try 
            {
                int channel = 0; int functionID = 0;
                OldLogger.Debug(this.GetType().FullName, "Execute", "Execute command " + this.Name + " (" + command + ")");

                // Values that match no case, such as the EXOPEN and CLOSE functions, are sent with
                // channel 0 and function 0.
                switch (command)
                {
                    //Eseguo PSTN STD, DTMF, KEYFLASH, TOT
                    case RadioOutputFunctionsEnum.ASK_LINE_PSTN_STD:
                    case RadioOutputFunctionsEnum.ASK_LINE_PSTN_DTMF:
                    case RadioOutputFunctionsEnum.ASK_LINE_PSTN_KEYFLASH:
                    case RadioOutputFunctionsEnum.ASK_LINE_PSTN_TOT:
                        // For these PSTN requests the function value itself is also sent as the
                        // channel number.
                        channel = (int)command;
                        functionID = (int)command;
                        break;
                    //Eseguo ins/ext, inverti, termina, prenotazione linea PYB
                    case RadioOutputFunctionsEnum.INT_STD:
                    case RadioOutputFunctionsEnum.INT_INVERT:
                    case RadioOutputFunctionsEnum.INT_TERMINATE:
                    case RadioOutputFunctionsEnum.INT_RESERVATION:
                        // The intercom functions all go out on channel 0, and only the function
                        // identifies them.
                        channel = 0;
                        functionID = (int)command;
                        break;
                    //Eseguo PSTN termina, rispondi
                    case RadioOutputFunctionsEnum.ASK_LINE_PSTN_TERMINATE:
                        // PSTN terminate and answer both use channel 1.
                        channel = 1;
                        functionID = (int)RadioOutputFunctionsEnum.ASK_LINE_PSTN_TERMINATE;
                        break;
                    case RadioOutputFunctionsEnum.ASK_LINE_PSTN_ANSWER:
                        channel = 1;
                        functionID = (int)RadioOutputFunctionsEnum.ASK_LINE_PSTN_ANSWER;
                        break;

                }

                // Any failure while sending is logged and reported as false, and never reaches the
                // caller.
                parentDevice.ModuleController.RadioProxy.SendOutputCommand(channel, functionID);
                return true;
            } catch (Exception ex) {
                OldLogger.Error(this.GetType().FullName, "Execute", "Errore esecuzione comando", ex);
                return false;
            }
        }

        public override ConsolleDeviceCommand Copy()
        {
            // The copy shares the same parent radio. The name is copied afterwards, since the
            // constructor would otherwise reset it to the function's display text.
            RadioCommand command = new RadioCommand((ConsolleRadio)this.ParentDevice, this.command);
            command.Name = this.Name;
            command.IsDefault = this.IsDefault;
            return command;
        }

        /// <summary>
        /// Tells whether this command occupies the given output channel, numbered 1 to 4. EXOPEN
        /// functions cover channels 1 and 2, CLOSE functions cover 3 and 4, and any other value
        /// covers none.
        /// </summary>
        public bool IsChannelUsed(int channel)
        {
            switch (Command)
            {
                case RadioOutputFunctionsEnum.ASK_LINE_PSTN_STD:
                case RadioOutputFunctionsEnum.INT_STD:
                case RadioOutputFunctionsEnum.ASK_LINE_PSTN_TERMINATE:
                    return channel == 1;

                case RadioOutputFunctionsEnum.ASK_LINE_PSTN_DTMF:
                case RadioOutputFunctionsEnum.INT_INVERT:
                    return channel == 2;

                case RadioOutputFunctionsEnum.ASK_LINE_PSTN_KEYFLASH:
                case RadioOutputFunctionsEnum.INT_TERMINATE:
                case RadioOutputFunctionsEnum.ASK_LINE_PSTN_ANSWER:
                    return channel == 3;

                case RadioOutputFunctionsEnum.ASK_LINE_PSTN_TOT:
                case RadioOutputFunctionsEnum.INT_RESERVATION:
                    return channel == 4;

                case RadioOutputFunctionsEnum.EXOPEN_PSTN:
                case RadioOutputFunctionsEnum.EXOPEN_PAY:
                    return channel == 1 || channel == 2;

                case RadioOutputFunctionsEnum.CLOSE_PSTN:
                case RadioOutputFunctionsEnum.CLOSE_PAY:
                    return channel == 3 || channel == 4;
            }

            return false;
        }

        /// <summary>
        /// Writes the XML representation for this object.
        /// </summary>
        /// <param name="serializer">The serializer object</param>
        /// <param name="node">The node into which this object is serialized</param>
        public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.WriteXml(serializer, node);
            // The command is stored by its enum name, so renaming an enum member breaks files that
            // were already saved.
            node.SetAttribute("Command", command.ToString());
        }

        /// <summary>
        /// Reads the XML representation for this object.
        /// </summary>
        /// <param name="serializer">The serializer object</param>
        /// <param name="node">The node from which this object is deserialized</param>
        public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer, node);
            string cmd = node.GetAttribute("Command");
            // Enum.Parse throws on a missing, empty or unknown name, so a bad attribute stops the
            // read.
            command = (RadioOutputFunctionsEnum)Enum.Parse(typeof(RadioOutputFunctionsEnum), cmd);
        }
    }
}
