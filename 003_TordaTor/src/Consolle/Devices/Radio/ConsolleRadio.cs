/*
 * Extends the console device for a radio unit with four outputs, each having an on flag and an
 * enabled flag. The enabled flags are derived from the stored radio commands and are recomputed
 * from scratch on each AddCommand. Setting any output flag refreshes the icon from the connection
 * state and from the outputs that are both on and enabled.
 */
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Consolle.Devices.Radio
{
    public class ConsolleRadio: ConsolleDevice
    {
        public override string CurrentStatusAsString
        {
            get { return currentStatusAsString; }
        }

        /// <summary>
        /// Cleared on each status update and returned by CurrentStatusAsString; nothing in this
        /// class puts text into it.
        /// </summary>
        private string currentStatusAsString = "";

        private bool output1;        
        private bool output1Enabled;
        private bool output2;        
        private bool output2Enabled;
        private bool output3;        
        private bool output3Enabled;
        private bool output4;   
        private bool output4Enabled;

        public bool Output1
        {
            get { return output1; }
            set
            {
                output1 = value;
                // The icon is refreshed only from the output setters. Changing Connected or adding
                // commands leaves it as it is until an output is next set.
                UpdateStatus();
            }
        }

        public bool Output1Enabled
        {
            get { return output1Enabled; }
        }

        public bool Output2
        {
            get { return output2; }
            set
            {
                output2 = value;
                UpdateStatus();
            }
        }

        public bool Output2Enabled
        {
            get { return output2Enabled; }
        }

        public bool Output3
        {
            get { return output3; }
            set
            {
                output3 = value;
                UpdateStatus();
            }
        }

        public bool Output3Enabled
        {
            get { return output3Enabled; }
        }

        public bool Output4
        {
            get { return output4; }
            set
            {
                output4 = value;
                UpdateStatus();
            }
        }
        public bool Output4Enabled
        {
            get { return output4Enabled; }
        }

        public ConsolleRadio(ConsolleModuleController moduleController, T4Device device)
            : base(moduleController, device)
        {
            this.output1 = this.output2 = this.output3 = this.output4 = false;
            this.output1Enabled = this.output2Enabled = this.output3Enabled = this.output4Enabled = false;
            
        }

        public override void AddCommand(ConsolleDeviceCommand cmd)
        {
            // Commands that are not a RadioCommand are dropped without notice, including those
            // read by the base ReadXml. This keeps the RadioCommand cast in UpdateOutputEnabled
            // valid.
            if (cmd is RadioCommand)
            {
                base.AddCommand(cmd);
                UpdateOutputEnabled();
            }
            
        }

        private void UpdateOutputEnabled()
        {
            // All flags are reset first, so each call reflects exactly the current command list.
            // Example: commands PulseShort1_2 and Secure2 enable outputs 1, 2 and 3, and output 4
            // stays disabled.
            output1Enabled = output2Enabled = output3Enabled = output4Enabled = false;
           
            foreach (RadioCommand cmd in this.Commands)
            {
                switch (cmd.Command)
                {
                    case RadioOutputFunctionsEnum.Single1:
                    case RadioOutputFunctionsEnum.PulseShort1:
                    case RadioOutputFunctionsEnum.Secure1:
                        this.output1Enabled = true; 
                        break;

                    case RadioOutputFunctionsEnum.Single2:
                    case RadioOutputFunctionsEnum.PulseShort2:                        
                        this.output2Enabled = true;
                        break; 
                   
                    case RadioOutputFunctionsEnum.Single3:
                    case RadioOutputFunctionsEnum.PulseShort3:                        
                    // Secure2 enables output 3, not output 2.
                    case RadioOutputFunctionsEnum.Secure2:                        
                        this.output3Enabled = true;
                        break;

                    case RadioOutputFunctionsEnum.Single4:
                    case RadioOutputFunctionsEnum.PulseShort4:                        
                        this.output4Enabled = true;
                        break;

                    // Paired functions enable both outputs of their pair. Values not listed in
                    // this switch enable nothing.
                    case RadioOutputFunctionsEnum.PulseShort1_2:                        
                    case RadioOutputFunctionsEnum.Secure1_2:
                        this.output1Enabled = true;
                        this.output2Enabled = true;                        
                        break;

                    case RadioOutputFunctionsEnum.PulseShort3_4:                        
                    case RadioOutputFunctionsEnum.Secure3_4:
                        this.output3Enabled = true;
                        this.output4Enabled = true;                        
                        break;

                }
                    
            }
        }

        private void UpdateStatus()
        {
            this.currentStatusAsString = "";
            string status = "Off";
            // Disconnected gives the "Unknown" image. When connected, the image is "On" if at
            // least one output is both set and enabled, and "Off" otherwise. Example: connected,
            // with only Output4 set but output 4 not enabled, gives "Off".
            if (Connected)
            {                                   
                    if ((Output1 && Output1Enabled) || (Output2 && Output2Enabled) || (Output3 && Output3Enabled) || (Output4 && Output4Enabled))                     
                        status = "On";                    
            }
            else status = "Unknown";

            // The chosen state name picks the image through the module controller;
            // DeviceIconDisabled is left unchanged.
            this.icon = moduleController.LoadDeviceImage(this.IconName, status);
        }
    }
}
