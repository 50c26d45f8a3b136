/*
 * Defines object settings that carry an optional angle, and a Grasshopper goo wrapper that checks,
 * copies and saves them through GH_IO. Write stores a version, a flag saying whether the angle is
 * set, and the angle itself only when it is set. Read rebuilds the settings from those entries
 * under major version 1. Both methods then hand the shared GDL settings to the base class.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using System;
using Parameters = Grasshopper.Kernel.Parameters;
using PelbeRen.Resources;

namespace PelbeRen
{
	public sealed class ObjectSettings : ArchiCADSettings.GDLSettings
	{
		public GH_IO.Types.GH_Version Version
		{
			get
			{
				return new GH_IO.Types.GH_Version(1, 0, 0);
			}
		}
		/// <summary>
		/// Null means no angle was given. Write records this as a flag so that Read restores null
		/// rather than zero.
		/// </summary>
		public double? Angle{ get; set; }
		
		public override GrassHopperConnection.SettingsTypeManaged SettingsType{ get { return GrassHopperConnection.SettingsTypeManaged.Object; } }
	}

	public sealed class AC_ObjectSettings : ArchiCADSettings.AC_GDLSettingsGoo<ObjectSettings>
	{
		public override bool IsValid
		{
			get
			{
				return Value != null;
			}
		}
		public override string IsValidWhyNot
		{
			get
			{
				return Resources.Resources.AC_Null_Element;
			}
		}
		public override string TypeDescription
		{
			get
			{
				return Resources.Resources.AC_ObjectSettings_TypeDescription_Object_Settings;
			}
		}
		public override string TypeName
		{
			get
			{
				return Resources.Resources.AC_ObjectSettings_TypeDescription_Object_Settings;
			}
		}

		public AC_ObjectSettings()
		{

		}
		public AC_ObjectSettings(ObjectSettings objectSettings)
			 : base(objectSettings)
		{
		}
		public AC_ObjectSettings(AC_ObjectSettings source)
			 : base(source)
		{

		}
		
		public override Grasshopper.Kernel.Types.IGH_Goo Duplicate()
		{
			return new AC_ObjectSettings(this);
		}

		public override string ToString()
		{
			return Resources.Resources.AC_ObjectSettings_TypeDescription_Object_Settings;
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			// A NullReferenceException raised in this block is ignored and leaves Value unchanged,
			// and base.Read still runs afterwards.
			try
			{
				var version = reader.GetVersion(GetType().Name);
				// Only major version 1 is recognised. Any other major version leaves Value as it
				// was.
				switch (version.major)
				{
					case 1:
						Value = new ObjectSettings
						{
							Angle = reader.GetBoolean("AC_ObjectSettings_IsAngleDefined") ? (double?)reader.GetDouble("AC_ObjectSettings_Angle") : null
						};
						break;
				}
			}
			catch (NullReferenceException)
			{
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			if (Value != null)
			{
				writer.SetVersion(GetType().Name, Value.Version);
				writer.SetBoolean("AC_ObjectSettings_IsAngleDefined", Value.Angle.HasValue);
				// The angle key is written only when the flag is true, which matches Read, since
				// Read asks for the angle only after reading a true flag.
				if( Value.Angle != null )
				{
					writer.SetDouble("AC_ObjectSettings_Angle", Value.Angle.Value);
				}
			}
			
			return base.Write(writer);
		}
	}
}
