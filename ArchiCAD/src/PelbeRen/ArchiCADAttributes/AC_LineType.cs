/*
 * Wraps a managed line-type attribute as a Grasshopper value and saves it to and loads it from
 * GH_IO chunks. Write stores the version, the scalar fields, the line-type code and the item
 * count, then one group of index-suffixed keys per item, either dash or symbol items depending on
 * the code. Read fetches the same keys in the same per-index loop, so key names and the branch on
 * LineType must stay in step between the two methods. Read assigns into the existing Value rather
 * than building a new one.
 */
using System;
using System.Collections.Generic;
using GH_IO.Serialization;
using GrassHopperConnection;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;

namespace PelbeRen.ArchiCADAttributes
{
	/// <summary>
	/// Represents an Archicad line type.
	/// </summary>
	public sealed class AC_LineType : AC_Attribute<LineTypeAttributeManaged>
	{
		/// <summary>
		/// Constructor of AC_LineType.
		/// </summary>
		public AC_LineType()
		{
			// With no attribute, IsValid reports false and ToString returns an empty string.
			Value = null;
		}

		/// <summary>
		/// Constructor of AC_LineType.
		/// </summary>
		/// <param name="attribute"></param>
		public AC_LineType(LineTypeAttributeManaged attribute)
		{
			Value = attribute;
		}

		#region GH Type Info

		/// <summary>
		/// Duplicates the type.
		/// </summary>
		/// <returns></returns>
		public override IGH_Goo Duplicate()
		{
			// The duplicate is built from the same Value reference passed to the attribute
			// constructor.
			return new AC_LineType(Value);
		}

		/// <summary>
		/// Checks if the type is valid. Based on Grasshopper's implementation.
		/// </summary>
		public override bool IsValid => !ReferenceEquals(Value, null);

		/// <summary>
		/// ToString override.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return !ReferenceEquals(Value, null) ? Value.Name : "";
		}

		public override string TypeDescription => Resources.Resources.AC_LineType_TypeDescription_LineType;

		/// <summary>
		/// TypeName override.
		/// </summary>
		public override string TypeName => Resources.Resources.AC_LineType_TypeDescription_LineType;

		/// <summary>
		/// Writes the type value to the user data.
		/// </summary>
		/// <param name="writer"></param>
		public override bool Write(GH_IWriter writer)
		{
			// Base data is written first; if it fails, no line-type keys are written.
			if (!base.Write(writer))
			{
				return false;
			}
			if (Value != null)
			{
				// Read accepts only major version 1, so the major version written here decides
				// whether the data can be loaded back.
				writer.SetVersion("AC_LineType", Value.Version.Major, Value.Version.Minor, Value.Version.Revision);
				writer.SetDouble("AC_LineType_Period", Value.Period);
				writer.SetDouble("AC_LineType_Height", Value.Height);
				writer.SetDouble("AC_LineType_Scale", Value.Scale);
				writer.SetInt32("AC_LineType_LineType", Value.LineType);
				writer.SetInt32("AC_LineType_ItemCount", Value.ItemCount);
				// Code 1 writes dash/gap pairs, code 2 writes symbol items, and any other code
				// writes only the header fields; ItemCount 3 with code 1 gives keys Dash0..Dash2
				// and Gap0..Gap2.
				if (Value.LineType == 1)
				{
					for (int i = 0; i < Value.ItemCount; i++)
					{
						writer.SetDouble("AC_LineType_DashItem_Dash" + i, Value.DashItems[i].Dash);
						writer.SetDouble("AC_LineType_DashItem_Gap" + i, Value.DashItems[i].Gap);
					}
				}
				if (Value.LineType == 2)
				{
					for (int i = 0; i < Value.ItemCount; i++)
					{
						writer.SetDouble("AC_LineType_SymbolItem_ItemBegAngle" + i, Value.SymbolItems[i].ItemBegAngle);
						writer.SetDouble("AC_LineType_SymbolItem_ItemEndAngle" + i, Value.SymbolItems[i].ItemEndAngle);
						writer.SetDouble("AC_LineType_SymbolItem_ItemCenterOffs" + i, Value.SymbolItems[i].ItemCenterOffs);
						writer.SetDouble("AC_LineType_SymbolItem_ItemLength" + i, Value.SymbolItems[i].ItemLength);
						writer.SetDouble("AC_LineType_SymbolItem_ItemRadius" + i, Value.SymbolItems[i].ItemRadius);
						writer.SetInt32("AC_LineType_SymbolItem_ItemType" +i, Value.SymbolItems[i].ItemType);
						// Positions are kept as 2D points; Read rebuilds them with z set to 0.0.
						writer.SetPoint2D("AC_LineType_SymbolItem_ItemBegPos" + i, new GH_IO.Types.GH_Point2D(Value.SymbolItems[i].ItemBegPos.x, Value.SymbolItems[i].ItemBegPos.y));
						writer.SetPoint2D("AC_LineType_SymbolItem_ItemEndPos" + i, new GH_IO.Types.GH_Point2D(Value.SymbolItems[i].ItemEndPos.x, Value.SymbolItems[i].ItemEndPos.y));
					}
				}
			}
			// When Value is null, only the base data is written and the result is still true.
			return true;
		}

		/// <summary>
		/// Reads the type value from the user data.
		/// </summary>
		/// <param name="reader"></param>
		public override bool Read(GH_IReader reader)
		{
			if (!base.Read(reader))
			{
				return false;
			}
			try
			{
				var ghVersion = reader.GetVersion("AC_LineType");
				// Any major version other than 1 reaches the ArgumentException below.
				if (ghVersion.major == 1)
				{
					// Stored as Int32 but narrowed to Int16 on the way back.
					Value.LineType = (Int16)reader.GetInt32("AC_LineType_LineType");
					Value.ItemCount = (Int16)reader.GetInt32("AC_LineType_ItemCount");
					Value.Period = reader.GetDouble("AC_LineType_Period");
					Value.Height = reader.GetDouble("AC_LineType_Height");
					Value.Scale = reader.GetDouble("AC_LineType_Scale");
					// Both lists are always created and assigned below, so the kind not matching
					// LineType ends up empty; code 1 with ItemCount 2 yields two dash items and
					// zero symbol items.
					List<DashItemManaged> dashItemManagedList = new List<DashItemManaged>();
					List<SymbolItemManaged> symbolItemManagedList = new List<SymbolItemManaged>();
					if (Value.LineType == 1)
					{
						for (int index = 0; index < Value.ItemCount; ++index)
						{
							DashItemManaged dashItemManaged = new DashItemManaged(reader.GetDouble("AC_LineType_DashItem_Dash" + index), reader.GetDouble("AC_LineType_DashItem_Gap" + index));
							dashItemManagedList.Add(dashItemManaged);
						}
					}
					if (Value.LineType == 2)
					{
						for (int index = 0; index < Value.ItemCount; ++index)
						{
							// Constructor order differs from Write's key order: type, centre
							// offset, length, begin point, end point, radius, begin angle, end
							// angle; each point key is read twice, once for x and once for y.
							SymbolItemManaged symbolItemManaged = new SymbolItemManaged((Int16)reader.GetInt32("AC_LineType_SymbolItem_ItemType" + index), reader.GetDouble("AC_LineType_SymbolItem_ItemCenterOffs" + index), reader.GetDouble("AC_LineType_SymbolItem_ItemLength" + index), new PointManaged(reader.GetPoint2D("AC_LineType_SymbolItem_ItemBegPos" + index).x, reader.GetPoint2D("AC_LineType_SymbolItem_ItemBegPos" + index).y, 0.0), new PointManaged(reader.GetPoint2D("AC_LineType_SymbolItem_ItemEndPos" + index).x, reader.GetPoint2D("AC_LineType_SymbolItem_ItemEndPos" + index).y, 0.0), reader.GetDouble("AC_LineType_SymbolItem_ItemRadius" + index), reader.GetDouble("AC_LineType_SymbolItem_ItemBegAngle" + index), reader.GetDouble("AC_LineType_SymbolItem_ItemEndAngle" + index));
							symbolItemManagedList.Add(symbolItemManaged);
						}
					}
					Value.SymbolItems = symbolItemManagedList;
					Value.DashItems = dashItemManagedList;
				}
				else
				{
					// The catch below rethrows this, since it is not a NullReferenceException.
					throw new ArgumentException("Unsupported version.");
				}
			}
			catch (Exception ex)
			{
				// a missing value is swallowed, everything else is rethrown
				if (ex.GetType() != typeof(NullReferenceException))
					throw;
			}
			// Also reached after a swallowed NullReferenceException, with any fields assigned
			// before it left in place.
			return true;
		}

			#endregion
		
	}
}
