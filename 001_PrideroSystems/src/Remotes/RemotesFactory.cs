/*
 * Creates Remote objects in one of three ways: by reflection from a type name in this assembly,
 * from a DataRow's TypeInfo column, or from a coding type. It also filters a family table down to
 * the families compatible with a coding type and a frequency setting.
 */
using System;
using System.Data;
using System.Reflection;

namespace Pridero.Systems.Remotes
{
	public static class RemotesFactory
	{
		public static Remote getRemote(string typeInfo)
		{
			string typeName = typeInfo + ", " + Assembly.GetExecutingAssembly().GetName();
			// Type.GetType returns null for an unknown name, and that null makes
			// Activator.CreateInstance throw.
			Type type = Type.GetType(typeName);
			Remote r = (Remote)Activator.CreateInstance(type);
			return r;
		}

		public static Remote getRemoteFromDataRow(DataRow dataRow)
		{
			string typeInfo = (string)dataRow["TypeInfo"];
			Remote r = getRemote(typeInfo);
			r.FillFromDataRow(dataRow);
			return r;
		}

		public static Remote getRemote(CodingTypeEnum codingType)
		{
			switch (codingType)
			{
				case CodingTypeEnum.BIO:
					return new BIORemote();
				case CodingTypeEnum.HCS:
					return new HCSRemote();
				case CodingTypeEnum.FLO:
					return new FloRemote();
				case CodingTypeEnum.FLOR:
				case CodingTypeEnum.FLOR_INFO:
					return new FlorRemote();
				case CodingTypeEnum.FLOR_CERT:
					return new OneRemote();
				case CodingTypeEnum.MOM:
					return new TransponderRemote();
				case CodingTypeEnum.MOT:
					return new MOTRemote();
			}
			// UNKNOWN and any coding type not listed above return null.
			return null;
		}

		// Compatible Remotes Selection
		public static DataTable getCompatibleFamily(CodingTypeEnum codingType, bool is868,
																									DataTable remotesFamilyList,
																									bool operaKeysUsed)
		{
			// ToTable returns a new table, so rows are removed from the copy and remotesFamilyList
			// is left unchanged.
			DataTable ft = remotesFamilyList.DefaultView.ToTable();

			// Walking backwards keeps the remaining indices valid while rows are removed.
			for (int i = ft.Rows.Count - 1; i >= 0 ; i--)
			{
				DataRow fr = ft.Rows[i];
				string name = (string)fr["Id"];
				bool ok = false;
				switch (name)
				{
					case "BIO":
						ok = codingType == CodingTypeEnum.BIO;
						break;
					case "FLO":
						ok = codingType == CodingTypeEnum.FLO;
						break;
					case "FLOR":
						// FLOR matches the FLOR coding type, or FLOR_CERT when operaKeysUsed is
						// false, and never matches when is868 is true. OPERA accepts both coding
						// types regardless of operaKeysUsed.
						ok = (codingType == CodingTypeEnum.FLOR ||
									(codingType == CodingTypeEnum.FLOR_CERT && !operaKeysUsed)) && !is868;
						break;
					case "OPERA":
						ok = (codingType == CodingTypeEnum.FLOR ||
									codingType == CodingTypeEnum.FLOR_CERT) && !is868;
						break;
					case "OPERA_868":
						// OPERA_868 is the only family that requires is868, and it applies only to
						// FLOR_CERT.
						ok = codingType == CodingTypeEnum.FLOR_CERT ? is868: false;
						break;
					case "SMILO":
						ok = codingType == CodingTypeEnum.HCS;
						break;
					case "MOON":
						ok = codingType == CodingTypeEnum.MOM || codingType == CodingTypeEnum.MOT;
						break;
					// Rows with any other Id are removed.
					default:
						ok = false;
						break;
				}
				if (!ok)
				{
					ft.Rows.RemoveAt(i);
				}
			}
			return ft;
		}
	}
}
