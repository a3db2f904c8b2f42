/*
 * Creates control units and memory images from type information. Control units are built by
 * reflection from a type name resolved against the executing assembly, and can be filled from a
 * database row. The memory helpers map a coding type to a concrete memory class, folding the FLOR
 * variants together, and most of them return null for a coding type they do not handle.
 */
using System;
using System.Data;
using System.Reflection;
using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits
{
	/// <summary>
	/// Description of ControlsUnitsFactory.
	/// </summary>
	public class ControlUnitsFactory
	{
		public static ControlUnit getControlUnit(string typeInfo)
		{
			//prendi l'istanza dell'automazione cercando nell'executingassembly (non nel corrente)
			string name = typeInfo + ", " + System.Reflection.Assembly.GetExecutingAssembly().GetName();
			// Type.GetType returns null when the name does not resolve, and
			// Activator.CreateInstance then throws. The type also needs a public parameterless
			// constructor and must derive from ControlUnit for the cast to succeed.
			Type type = Type.GetType(name);
			ControlUnit cu = (ControlUnit)Activator.CreateInstance(type);
			return cu;
		}

		public static ControlUnit getControlUnit(DataRow dataRow)
		{
			// The row must have a string TypeInfo column, and the same row is used first to create
			// the instance and then to fill it.
			string typeInfo = (string)dataRow["TypeInfo"];
			ControlUnit cu = getControlUnit(typeInfo);
			cu.FillFromDataRow(dataRow);
			return cu;
		}

        public static BMMemory getBMMemory(CodingTypeEnum codingType, int banksNumber, int bankSize)
        {
            switch (codingType)
            {
                // All three FLOR variants share FlorMemory, whose constructor sets its coding type
                // to FLOR.
                case CodingTypeEnum.FLOR:
                case CodingTypeEnum.FLOR_INFO:
                case CodingTypeEnum.FLOR_CERT:
                    return new FlorMemory(banksNumber, bankSize);
                case CodingTypeEnum.BIO:
                    return new BIOMemory(banksNumber, bankSize);
                default:
                    return null;
            }
        }

        public static MoonMemory getMoonMemory(CodingTypeEnum codingType, int banksNumber, int bankSize, bool isBluebus)
        {
            switch (codingType)
            {
                case CodingTypeEnum.MOM:
                    // isBluebus only chooses between the BB class and the plain class for the same
                    // coding type.
                    if (isBluebus)
                    {
                        return new BBTransponderMemory(banksNumber, bankSize);
                    }
                    else
                    {
                        return new TransponderMemory(banksNumber, bankSize);
                    }
                case CodingTypeEnum.MOT:
                    if (isBluebus)
                    {
                        return new BBMOTMemory(banksNumber, bankSize);
                    }
                    else
                    {
                        return new MOTMemory(banksNumber, bankSize);
                    }
                default:
                    return null;
            }
        }

		#region 

		public static OneXIMemory getOneXIMemory(CodingTypeEnum codingType)
		{
			OneXIMemory mem = new OneXIMemory();

			switch (codingType)
			{
				case CodingTypeEnum.FLO:
					mem.CodingType = CodingTypeEnum.FLO;
					break;
				// FLOR and FLOR_INFO are upgraded to FLOR_CERT, and unlike the other helpers an
				// unknown coding type also yields a FLOR_CERT memory instead of null.
				case CodingTypeEnum.FLOR:
				case CodingTypeEnum.FLOR_INFO:
                case CodingTypeEnum.FLOR_CERT:
					mem.CodingType = CodingTypeEnum.FLOR_CERT;
					break;
				case CodingTypeEnum.HCS:
					mem.CodingType = CodingTypeEnum.HCS;
					break;
                default:
                    mem.CodingType = CodingTypeEnum.FLOR_CERT;
                    break;
			}
			return mem;
		}
		public static SMXIMemory getSMXIMemory(CodingTypeEnum codingType)
		{
			SMXIMemory mem = new SMXIMemory();

			switch (codingType)
			{
				// Here the FLOR variants collapse to FLOR, and any coding type other than these or
				// HCS discards the new memory and returns null.
				case CodingTypeEnum.FLOR:
                case CodingTypeEnum.FLOR_INFO:
                case CodingTypeEnum.FLOR_CERT:
					mem.CodingType = CodingTypeEnum.FLOR;
					break;
				case CodingTypeEnum.HCS:
					mem.CodingType = CodingTypeEnum.HCS;
					break;
                default:
                    mem = null;
                    break;
			}
			return mem;
		}
		#endregion	
	}
}
