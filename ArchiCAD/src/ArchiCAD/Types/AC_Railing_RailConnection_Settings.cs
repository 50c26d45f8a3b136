/*
 * Grasshopper goo wrapper for rail-connection railing settings, holding a
 * Base.AC_Railing_RailConnection_Settings as Value. Values arrive through the constructors or
 * CastFrom, and Duplicate wraps a CloneValue copy. When saving, Write records a version and a
 * serialized byte blob under "AC_SettingsData". When loading, Read deserializes the blob into
 * Value and finishes with the base Read.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace ArchiCAD
{
	namespace Types
	{
		public sealed class AC_Railing_RailConnection_Settings : AC_Settings<Base.AC_Railing_RailConnection_Settings>
		{
			public AC_Railing_RailConnection_Settings()
			{ }
			public AC_Railing_RailConnection_Settings(ArchiCAD.Base.AC_Railing_RailConnection_Settings settings) : base(settings)
			{ }
			/// <summary>
			/// Builds settings holding just the favorite; other fields stay at the defaults of the
			/// Base type.
			/// </summary>
			public AC_Railing_RailConnection_Settings(Base.AC_Favorite favorite)
			{
				Value = new Base.AC_Railing_RailConnection_Settings { Favorite = favorite };
			}

			#region Casting
			/// <summary>
			/// Try to cast Source into Value.
			/// </summary>
			/// <param name="source">Source value.</param>
			/// <returns>true on success; false otherwise.</returns>
			public override bool CastFrom(object source)
			{
				// An exact match is stored by reference without copying. Any other source falls
				// back to the base cast.
				if(source is Base.AC_Railing_RailConnection_Settings)
				{
					Value = (Base.AC_Railing_RailConnection_Settings)source;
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
				return new AC_Railing_RailConnection_Settings(CloneValue());
			}
			#endregion
			#region Dictionary
				#region Override
				public override string TypeDescription { get { return Resources.Resources.AC_Settings_Railing_RailConnection_Type_Description; } }
				public override string TypeName { get { return Resources.Resources.AC_Settings_Railing_RailConnection_Type_Name; } }
				#endregion
			#endregion
			#region Serialization
			public override bool Read(GH_IReader reader)
			{
				try
				{
					// If a NullReferenceException occurs, Read reports false and skips the base
					// read. Other exceptions are rethrown.
					var byteData = reader.GetByteArray("AC_SettingsData");
					Value = (Base.AC_Railing_RailConnection_Settings) AC_Utility.Object.Deserialize_File(byteData);
				}
				catch(Exception e)
				{
					if(e.GetType() != typeof(NullReferenceException))
					{ throw; }
					else
					{ return false; }
				}
				return base.Read(reader);
			}
			public override bool Write(GH_IWriter writer)
			{
				// With no Value, neither the version nor the blob is written.
				if(Value != null)
				{
					// The version comes from Value.Version and is not read back by this class.
					writer.SetVersion("AC_Railing_RailConnection_Settings", new GH_IO.Types.GH_Version(Value.Version.Major , Value.Version.Minor , Value.Version.Revision));
					writer.SetByteArray("AC_SettingsData" , AC_Utility.Object.Serialize_File(Value));
				}
				return base.Write(writer);
			}
			#endregion
		}
	}
}
