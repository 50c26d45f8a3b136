/*
 * Goo wrapper for a navigator item, holding a Base.AC_NavigatorItem as Value. ToString shows the
 * UI id followed by the name. Read accepts two layouts. Under major version 1 the fields are read
 * one by one through Value.Read, and any other version reads a serialized blob under
 * "AC_NavItemData". Write always produces the blob form, stamped with the item's own version.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace ArchiCAD
{
	namespace Types
	{
		public sealed class AC_NavigatorItem : AC_Goo<Base.AC_NavigatorItem>
		{
			public AC_NavigatorItem()
			{ }
			public AC_NavigatorItem(Base.AC_NavigatorItem elem) : base(elem)
			{ }

			#region Casting
			/// <summary>
			/// Try to cast Source into Value.
			/// </summary>
			/// <param name="source">Source value.</param>
			/// <returns>true on success; false otherwise.</returns>
			public override bool CastFrom(object source)
			{
				if(source is Base.AC_NavigatorItem)
				{
					// The source object is stored by reference; non-matching sources fall through
					// to the base cast.
					Value = ((Base.AC_NavigatorItem) source);
					return true;
				}

				return base.CastFrom(source);
			}
			#endregion
			#region GhMethods
			/// <summary>
			/// Create a shallow duplicate of the current object.
			/// </summary>
			/// <returns>A new IGH_Goo object that is the duplicate of the original.</returns>
			public override IGH_Goo Duplicate()
			{
				return new AC_NavigatorItem(CloneValue());
			}
			/// <summary>
			/// A null Value gives an empty string. For example, UiId 5 and Name "Floor" give "5
			/// Floor".
			/// </summary>
			public override string ToString()
			{
				if(Value == null)
				{ return string.Empty; }

				return Value.UiId + " " + Value.Name;
			}
			#endregion
			#region Dictionary
				#region Override
				public override string TypeDescription { get { return Resources.Resources.AC_NavigatorItem_Type_Description; } }
				public override string TypeName { get { return Resources.Resources.AC_NavigatorItem_Type_Name; } }
				#endregion
			#endregion
			#region Serialization
			public override bool Read(GH_IReader reader)
			{
				try
				{
					// The major number of the stored "AC_NavigatorItem" version selects the
					// layout. Version 1 builds an empty item and lets Base.AC_NavigatorItem.Read
					// fill its fields from the reader.
					if(reader.GetVersion("AC_NavigatorItem").major == 1)
					{
						Value = new Base.AC_NavigatorItem();
						Value.Read(reader);
					}
					else
					{
						var byteData = reader.GetByteArray("AC_NavItemData");
						Value = (Base.AC_NavigatorItem) AC_Utility.Object.Deserialize_File(byteData);
					}
				}
				catch(Exception e)
				{
					// A NullReferenceException makes Read return false; any other exception is
					// rethrown unchanged.
					if(e.GetType() != typeof(NullReferenceException))
					{ throw; }
					else
					{ return false; }
				}
				return base.Read(reader);
			}
			public override bool Write(GH_IWriter writer)
			{
				if(Value != null)
				{
					// The version written here is the one that the major check in Read later sees.
					writer.SetVersion("AC_NavigatorItem", new GH_IO.Types.GH_Version(Value.Version.Major , Value.Version.Minor , Value.Version.Revision));
					writer.SetByteArray("AC_NavItemData" , AC_Utility.Object.Serialize_File(Value));
				}
				return base.Write(writer);
			}
			#endregion
		}
	}
}
