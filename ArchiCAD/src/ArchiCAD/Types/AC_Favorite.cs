/*
 * Wraps a base-layer favorite so it can be cast, duplicated and saved in a Grasshopper archive.
 * CastTo builds the requested type by passing the wrapped favorite to that type's constructor, and
 * Duplicate wraps the result of CloneValue. Write stores a version tag and a serialized byte blob.
 * Read checks that tag: a major version of 1 is loaded by the favorite's own Read, and any other
 * version is deserialized from the blob. Both Read and Write end by calling the base class for its
 * own part of the archive.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace ArchiCAD
{
	namespace Types
	{
		public sealed class AC_Favorite : AC_Goo<Base.AC_Favorite>
		{
			public AC_Favorite()
			{ }
			public AC_Favorite(Base.AC_Favorite elem) : base(elem)
			{ }

			#region Casting
			/// <summary>
			/// Try to cast the instance into target class.
			/// </summary>
			/// <param name="target">Source value.</param>
			/// <returns>true on success; false otherwise.</returns>
			public override bool CastTo<T>(ref T target)
			{
				// Succeeds when T is the favorite's stored Type or derives from it. Value must
				// already be set, because its Type is read here.
				if(Value.Type.IsAssignableFrom(typeof(T)))
				{
					// T needs a constructor that accepts the favorite, because
					// Activator.CreateInstance passes Value as the single argument.
					target = (T) Activator.CreateInstance(typeof(T) , Value);
					return true;
				}

				// On a failed cast the target is reset to T's default, so callers must rely on the
				// return value and not on the target.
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
				return new AC_Favorite(CloneValue());
			}
			public override string ToString()
			{
				return Value.Type.Name;
			}
			#endregion
			#region Dictionary
				#region Override
				public override string TypeDescription { get { return Resources.Resources.AC_Favorite_Type_Description; } }
				public override string TypeName { get { return Resources.Resources.AC_Favorite_Type_Name; } }
				#endregion
			#endregion
			#region Serialization
			public override bool Read(GH_IReader reader)
			{
				try
				{
					// For major version 1, a fresh favorite reads its own fields from the reader.
					// Any other version is read from the byte blob that Write stores under
					// AC_FavoriteData.
					if(reader.GetVersion("AC_FavoriteSettings").major == 1)
					{
						Value = new Base.AC_Favorite();
						Value.Read(reader);
					}
					else
					{
						var byteData = reader.GetByteArray("AC_FavoriteData");
						Value = (Base.AC_Favorite) AC_Utility.Object.Deserialize_File(byteData);
					}
				}
				catch(Exception e)
				{
					// Only a NullReferenceException is turned into a false result. Any other
					// exception is rethrown by the bare throw, which keeps its original stack.
					if(e.GetType() != typeof(NullReferenceException))
					{ throw; }
					else
					{ return false; }
				}
				// Runs only after the favorite loaded, so the base class reads its part last and
				// its result becomes the overall result.
				return base.Read(reader);
			}
			public override bool Write(GH_IWriter writer)
			{
				// With no favorite wrapped, neither the version tag nor the data blob is written,
				// and only the base class's part is saved.
				if(Value != null)
				{
					// Records the favorite's own Major, Minor and Revision, which Read later
					// checks to choose between the two loading paths.
					writer.SetVersion("AC_FavoriteSettings", new GH_IO.Types.GH_Version(Value.Version.Major , Value.Version.Minor , Value.Version.Revision));
					writer.SetByteArray("AC_FavoriteData" , AC_Utility.Object.Serialize_File(Value));
				}
				return base.Write(writer);
			}
			#endregion
		}
	}
}
