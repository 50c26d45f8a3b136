/*
 * Goo wrapper for a story, holding a Base.AC_StoryItem as Value. It can also convert to a
 * horizontal Grasshopper plane at the story's elevation. ToString shows the index and the name.
 * Read chooses its layout from the major number of the "AC_Story" version: version 1 reads fields
 * through Value.Read, and other versions read a blob stored under "AC_NavItemData". Write always
 * writes that blob.
 */
using System;
using System.Collections.Generic;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace ArchiCAD
{
	namespace Types
	{
		public sealed class AC_StoryItem : AC_Goo<Base.AC_StoryItem>
		{
			public AC_StoryItem()
			{ }
			public AC_StoryItem(Base.AC_StoryItem elem) : base(elem)
			{ }

			#region Casting
			/// <summary>
			/// Try to cast Source into Value.
			/// </summary>
			/// <param name="source">Source value.</param>
			/// <returns>true on success; false otherwise.</returns>
			public override bool CastFrom(object source)
			{
				// The story object is kept by reference; other sources fall through to the base
				// cast.
				if(source is Base.AC_StoryItem)
				{
					Value = ((Base.AC_StoryItem) source);
					return true;
				}

				return base.CastFrom(source);
			}
			#endregion
			#region CastTo
			public override bool CastTo<T>(ref T target)
			{
				// The test passes for any T that can hold a GH_Plane, such as GH_Plane itself or
				// IGH_Goo. For example, an elevation of 3.0 gives a plane with origin (0,0,3) and
				// a Z-axis normal.
				if(typeof(T).IsAssignableFrom(typeof(GH_Plane)))
				{
					var plane = new Plane(new Point3d(0,0,Value.Elevation),Vector3d.ZAxis);
					target = (T) (object) new GH_Plane(plane);
					return true;
				}
				// Any other target type fails here without trying the base CastTo.
				target = default(T);
				return false;
			}
			#endregion
			#region GhMethods
			/// <summary>
			/// Create a shallow duplicate of the current object.
			/// </summary>
			/// <returns>A new IGH_Goo object that is the duplicate of the original.</returns>
			public override IGH_Goo Duplicate()
			{
				return new AC_StoryItem(CloneValue());
			}
			public override string ToString()
			{
				if(Value == null)
				{ return string.Empty; }

				// A null Value gives an empty string. For example, Index 2 and Name "Ground" give
				// "2. Ground".
				return Value.Index + ". " + Value.Name;
			}
			#endregion
			#region Dictionary
				#region Override
				public override string TypeDescription { get { return Resources.Resources.AC_StoryItem_Type_Description; } }
				public override string TypeName { get { return Resources.Resources.AC_StoryItem_Type_Name; } }
				#endregion
			#endregion
			#region Serialization
			public override bool Read(GH_IReader reader)
			{
				try
				{
					// A stored "AC_Story" major version of 1 means field-by-field data, which
					// Base.AC_StoryItem.Read fills into an empty item.
					if(reader.GetVersion("AC_Story").major == 1)
					{
						Value = new Base.AC_StoryItem();
						Value.Read(reader);
					}
					else
					{
						// The blob key is "AC_NavItemData", the same key the navigator item uses,
						// so Write and Read here must keep that name.
						var byteData = reader.GetByteArray("AC_NavItemData");
						Value = (Base.AC_StoryItem) AC_Utility.Object.Deserialize_File(byteData);
					}
				}
				catch(Exception e)
				{
					// A NullReferenceException returns false; any other exception is rethrown.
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
					// The version written here decides which branch a later Read takes.
					writer.SetVersion("AC_Story", new GH_IO.Types.GH_Version(Value.Version.Major , Value.Version.Minor , Value.Version.Revision));
					writer.SetByteArray("AC_NavItemData" , AC_Utility.Object.Serialize_File(Value));
				}
				return base.Write(writer);
			}
			#endregion
		}
	}
}
