/*
 * Models an SMXI control unit whose coding type follows the first character of its firmware
 * version: "X" selects FLOR, "H" selects HCS, and any other character leaves the coding type
 * unchanged. Every coding-type change replaces InternalMemory with a new SMXI memory from the
 * factory, discarding any records held before.
 */
using Pridero.Systems.Configurations;

namespace Pridero.Systems.ControlUnits{
    public class SMXIControlUnit : ControlUnit{
        public static string FLOR_FW_PREF = "X";
        public static string HCS_FW_PREF = "H";

        public override CodingTypeEnum CodingType{
            get { return base.CodingType; }
            set{
                base.CodingType = value;
                this.InternalMemory = ControlUnitsFactory.getSMXIMemory(this.codingType);
            }
        }

        public override string FirmwareVersion{
            get { return base.FirmwareVersion; }
            set{
                base.FirmwareVersion = value;
                // A null or empty firmware string throws on value[0] after the base value has
                // already been stored.
                if (value[0] == FLOR_FW_PREF[0]){
                    this.CodingType = CodingTypeEnum.FLOR;
                } else if (value[0] == HCS_FW_PREF[0]){
                    this.CodingType = CodingTypeEnum.HCS;
                }
            }
        }

        public SMXIControlUnit() : base(){
            // A default SMXI memory is used until a coding type is set.
            this.InternalMemory = new SMXIMemory();
        }
    }
}
