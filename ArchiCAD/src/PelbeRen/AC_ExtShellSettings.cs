using System;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;

namespace PelbeRen
{
	/// <summary>
	/// Data structure for the Parameter of
	/// Goo for the ArchiCAD Extruded Shell Setting
	/// </summary>
	public sealed class AC_ExtShellSettings : AC_ShellBaseSettingsGoo<ExtShellSettings>
	{
		#region Properties
		/// <summary>
		/// Get Type Description for ArchiCAD Extruded Shell Settings
		/// </summary>
		public override string TypeDescription { get => Resources.Resources.AC_ExtShellSettings_TypeDescription_Extruded_Shell_Settings; }

		/// <summary>
		/// Get type of ArchiCAD Extruded Shell Settings.
		/// </summary>
		public override string TypeName { get => Resources.Resources.AC_ExtShellSettings_TypeDescription_Extruded_Shell_Settings; }
		#endregion
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>		
		public AC_ExtShellSettings()
		{
		}

		/// <summary>
		/// Explicit value constructor
		/// </summary>		
		public AC_ExtShellSettings(ExtShellSettings extShellSettings) : base(extShellSettings)
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>		
		public AC_ExtShellSettings(AC_ExtShellSettings source) : base(source)
		{
		}
		#endregion

		/// <summary>
		/// Creates a new instance of the ArchiCAD Extruded Shell Settings
		/// by making a duplicate of this one.
		/// </summary>
		/// <returns></returns>
		public override IGH_Goo Duplicate()
		{
			// The copy constructor is passed through to the base chain, so how deep the copy goes
			// depends on the base types; the value itself is not cloned here.
			return new AC_ExtShellSettings(this);
		}
		/// <summary>
		/// Make a string representation of these Extruded Shell Settings
		/// </summary>
		/// <returns>String</returns>
		public override string ToString()
		{
			// Every instance prints the same resource text, so the string form never shows the
			// stored angles or tilts.
			return Resources.Resources.AC_ExtShellSettings_TypeDescription_Extruded_Shell_Settings;
		}
		/// <summary>
		/// Read previously written data.
		/// </summary>
		/// <param name="reader">GH_IReader</param>
		/// <returns>True if successful</returns>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				// The version key is separate from the one the shell base writes, so both blocks
				// can sit in the same chunk without clashing.
				GH_Version readVersion = reader.GetVersion("AC_ExtShellSettings");

				// Only major version 1 is read; any other major leaves the current Value untouched
				// and goes straight to the base read.
				if (readVersion.major == 1)
				{
					AC_ExtShellSettings thisSettings = this;
					// This replaces Value with a fresh object, so the shell base read that follows
					// fills thickness and flip on this new object, not on the old one.
					thisSettings.Value = new ExtShellSettings {
						DistortionAng = reader.GetBoolean("AC_ExtShellSettings_IsDistortionAngDefined") ? reader.GetDouble("AC_ExtShellSettings_DistortionAng") : default(double?),
						BegPlaneTilt = reader.GetBoolean("AC_ExtShellSettings_IsBegPlaneTiltDefined") ? reader.GetDouble("AC_ExtShellSettings_BegPlaneTilt") : default(double?),
						EndPlaneTilt = reader.GetBoolean("AC_ExtShellSettings_IsEndPlaneTiltDefined") ? reader.GetDouble("AC_ExtShellSettings_EndPlaneTilt") : default(double?)
					};
				}
			}
			catch (Exception e)
			{
				// A null reference inside the block is swallowed so the base read still runs; any
				// other exception is rethrown unchanged.
				if (e.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		/// <summary>
		/// Serialize this instance to a Grasshopper writer object.
		/// </summary>
		/// <param name="writer">GH_IWriter</param>
		/// <returns>True if successful.</returns>
		public override bool Write(GH_IWriter writer)
		{
			// With no Value nothing of this type is written, and a later read then finds no
			// version entry.
			if (Value != null)
			{
				writer.SetVersion("AC_ExtShellSettings", this.Value.Version);
				// Each optional field is written as a defined flag followed by the number only
				// when present, so Read must check the flag before asking for the number.
				writer.SetBoolean("AC_ExtShellSettings_IsDistortionAngDefined", Value.DistortionAng.HasValue);
				if (Value.DistortionAng.HasValue)
				{
					writer.SetDouble("AC_ExtShellSettings_DistortionAng", Value.DistortionAng.Value);
				}
				writer.SetBoolean("AC_ExtShellSettings_IsBegPlaneTiltDefined", Value.BegPlaneTilt.HasValue);
				if (Value.BegPlaneTilt.HasValue)
				{
					writer.SetDouble("AC_ExtShellSettings_BegPlaneTilt", Value.BegPlaneTilt.Value);
				}
				writer.SetBoolean("AC_ExtShellSettings_IsEndPlaneTiltDefined", Value.EndPlaneTilt.HasValue);
				if (Value.EndPlaneTilt.HasValue)
				{
					writer.SetDouble("AC_ExtShellSettings_EndPlaneTilt", Value.EndPlaneTilt.Value);
				}				
			}
			return base.Write(writer);
		}
	}
}
