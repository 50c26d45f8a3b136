using System;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using Grasshopper.Kernel;
using GH_IO.Serialization;

namespace PelbeRen
{
	/// <summary>
	/// Data structure for the Parameter of
	/// Goo for the ArchiCAD Shell base Setting
	/// </summary>
	public abstract class AC_ShellBaseSettingsGoo<T>: AC_SettingsGoo<T> where T : class, IShellBaseSettings
	{
		#region Properties
		/// <summary>
		/// AC_ShellBaseSettings are valid
		/// whenever a value is set.
		/// </summary>
		public override bool IsValid => Value != null;
		/// <summary>
		/// The same message is given in every case, since the only invalid state is a null value.
		/// </summary>
		public override string IsValidWhyNot => Resources.Resources.AC_Null_Element;
		#endregion
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected AC_ShellBaseSettingsGoo()
		{
		}

		/// <summary>
		/// Explicit value constructor
		/// </summary>
		protected AC_ShellBaseSettingsGoo(T acShellBaseSettings) : base(acShellBaseSettings)
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		protected AC_ShellBaseSettingsGoo(AC_ShellBaseSettingsGoo<T> source) : base(source)
		{
		}
		#endregion

		/// <summary>
		/// Read previously written data.
		/// </summary>
		/// <param name="reader">GH_IReader</param>
		/// <returns>True if successful</returns>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				var readVersion = reader.GetVersion("AC_ShellBaseSettings");

				if (readVersion.major == 1)
				{

					// The material and composite chunks are read into local objects and then
					// assigned to Value.
					AC_BuildingMaterial mat = new AC_BuildingMaterial();
					mat.Read(reader.FindChunk("AC_ShellBaseSettings_Materials"));

					AC_Composite composite = new AC_Composite();
					composite.Read(reader.FindChunk("AC_ShellBaseSettings_Composite"));

					// Value must already be set before this line, which the subclass read makes
					// sure of for major version 1.
					Value.Thickness = reader.GetBoolean("AC_ShellBaseSettings_IsThicknessDefined") ? reader.GetDouble("AC_ShellBaseSettings_Thickness") : default(double?);
					Value.Flipped = reader.GetBoolean("AC_ShellBaseSettings_IsFlippedDefined") ? reader.GetBoolean("AC_ShellBaseSettings_Flipped") : default(bool?);
					Value.BuildingMaterial = mat.Value;
					Value.Composite = composite.Value;
				}
			}
			catch (Exception e)
			{
				// On a null reference this read returns false and skips the base read, unlike the
				// subclass, which still calls the base.
				if (e.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
				return false;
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
			if (Value != null)
			{
				// The version is taken from the settings object, so Read only handles the fields
				// when its major is 1.
				writer.SetVersion("AC_ShellBaseSettings", this.Value.Version);

				writer.SetBoolean("AC_ShellBaseSettings_IsThicknessDefined", Value.Thickness.HasValue);
				if (Value.Thickness.HasValue)
				{
					writer.SetDouble("AC_ShellBaseSettings_Thickness", Value.Thickness.Value);
				}
				writer.SetBoolean("AC_ShellBaseSettings_IsFlippedDefined", Value.Flipped.HasValue);
				if (Value.Flipped.HasValue)
				{
					writer.SetBoolean("AC_ShellBaseSettings_Flipped", Value.Flipped.Value);
				}


				// The composite and material are written to named chunks; Read looks them up by
				// the same names.
				new AC_Composite(Value.Composite).Write(writer.CreateChunk("AC_ShellBaseSettings_Composite"));
				new AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_ShellBaseSettings_Materials"));
			}
			return base.Write(writer);
		}

		/// <summary>
		/// Convert Data instance to Target Instance.
		/// </summary>
		/// <typeparam name="Q">Target Rhino.Type</typeparam>
		/// <param name="target">Conversion</param>
		/// <returns>True if conversion was successful, otherwise False.</returns>
		public override bool CastTo<Q>(ref Q target)
		{
			// Each conversion creates a new settings object that keeps only Favorite; thickness,
			// flip and the type-specific fields are not carried over.
			if (typeof(Q).IsAssignableFrom(typeof(AC_ExtShellSettings)) == true)
			{
				var ghCast = new ExtShellSettings();
				ghCast.Favorite = Value.Favorite;
				IShellBaseSettings shellSetBase = ghCast;
				AC_ExtShellSettings extCast = new AC_ExtShellSettings((ExtShellSettings)shellSetBase);
				// The cast through object is needed because the compiler cannot relate the generic
				// Q to the concrete type.
				target = (Q)(object)extCast;
				return true;
			}
			else if (typeof(Q).IsAssignableFrom(typeof(AC_RevShellSettings)) == true)
			{
				var ghCast = new RevShellSettings();
				ghCast.Favorite = Value.Favorite;
				IShellBaseSettings shellSetBase = ghCast;
				AC_RevShellSettings revCast = new AC_RevShellSettings((RevShellSettings)shellSetBase);
				target = (Q)(object)revCast;
				return true;
			}
			else if (typeof(Q).IsAssignableFrom(typeof(AC_RuledShellSettings)) == true)
			{
				var ghCast = new RulShellSettings();
				ghCast.Favorite = Value.Favorite;
				IShellBaseSettings shellSetBase = ghCast;
				AC_RuledShellSettings ruledCast = new AC_RuledShellSettings((RulShellSettings)shellSetBase);
				target = (Q)(object)ruledCast;
				return true;
			}
			// Targets that none of the three shell settings types can be assigned to are refused.
			return false;
		}

		/// <summary>
		/// Convert Data Instance to Target Instance
		/// </summary>
		/// <param name="source">Data source</param>
		/// <returns>True if successful, otherwise False.</returns>
		public override bool CastFrom(object source)
		{
			return base.CastFrom(source);
		}
	}
}
