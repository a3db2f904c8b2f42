/*
 * Moon control unit that recognises its BlueBus variant from its Id and rebuilds its memory object
 * whenever the coding type changes.
 */
using System.Data;

namespace Pridero.Systems.ControlUnits
{
    public class MoonControlUnit:ControlUnit
    {
        public MoonControlUnit()
        {
            
        }

        public bool IsBlueBusVersion 
        {
            get
            {
                try
                {
                    // True only when the last character of Id is 'B'; a null or empty Id throws,
                    // and the catch turns that into false.
                    return Id[ Id.Length - 1 ] == 'B';
                }
                catch
                {
                    return false;
                }
            }
        }

        public override CodingTypeEnum CodingType
        {
            get
            {
                return base.CodingType;
            }
            set
            {
                base.CodingType = value;
                this.InternalMemory = ControlUnitsFactory.getMoonMemory(codingType, 4, 2048,IsBlueBusVersion);
            }
        }

        public override void FillFromDataRow(DataRow row)
        {
            // The flag is copied after the base fill, so it is derived from the Id that fill
            // leaves.
            base.FillFromDataRow(row);
            ( ( MoonMemory ) InternalMemory ).IsBluebusVersion = IsBlueBusVersion;
        }
    }
}
