using Pridero.Systems.Configurations;
using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits
{
	/// <summary>
	/// Centrale di comando BM.
	/// </summary>
	public class BMControlUnit : ControlUnit
	{        
        /// <summary>
        /// Costruttore di default.
        /// </summary>
        public BMControlUnit() : base()
        {
        }	
        
        /// <summary>
        /// Imposta la dimensione dei blocchi per la 
        /// traduzione degli indirizzi in accesso alla
        /// memoria della control unit BM
        /// </summary>
        public override CodingTypeEnum CodingType
        {
            get
            {
                return base.CodingType;
            }
            // Every change of coding type replaces the whole internal memory, so records loaded
            // before the change are dropped.
            set 
            {
                base.CodingType = value;
                // The BM memory layout uses blocks of 4 and a size of 2048, and is rebuilt for the
                // chosen coding.
                InternalMemory = ControlUnitsFactory.getBMMemory(
                    codingType, 
                    4, 
                    2048);                
            }
        }
	}
}
