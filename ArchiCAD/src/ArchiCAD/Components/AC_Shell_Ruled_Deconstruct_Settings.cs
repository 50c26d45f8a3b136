/*
 * Exposes the fields of a ruled-shell settings value as separate Grasshopper outputs. One input
 * carries a Settings<Shell_Ruled>, and SolveInstance copies eleven of its fields, in order, to the
 * outputs declared by RegisterOutputParams. Any exception during a solve becomes an error message
 * on the component. Write tags the saved component with a version under its own key before
 * delegating to the base class, and Read looks up that same key before delegating in turn.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;


using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
	using Resources = ArchiCAD.Resources.Resources;

	/// <summary> Archicad deconstruct component for the Shell Ruled settings </summary>
	public sealed class AC_Shell_Ruled_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
	{
		/// <summary>
		/// Version written under this component's key on save; the constructor fixes it at 1.0.0
		/// and nothing changes it afterwards.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override Bitmap Icon => ImageResources.Settings_RuledShell_extract;

		/// <summary>
		/// Grasshopper identifies the component type in saved documents by this GUID, so changing
		/// it would stop existing definitions from finding this component.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{69E49773-2F4A-4FB7-B0C4-B3E6EC6D260F}");

		public AC_Shell_Ruled_Deconstruct_Settings() : base(Resources.AC_Decons_Shell_Ruled_Settings_Comp_Name, Resources.AC_Decons_Shell_Ruled_Settings_Comp_NickName,
			Resources.AC_Decons_Shell_Ruled_Settings_Comp_General_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
		{
			mVersion = new GH_Version(1,0, 0);
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The sole input, which SolveInstance reads as index 0.
			pManager.AddParameter(new PersistentParameters.Settings.Shell_Ruled()
			{
				Name = Resources.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Name,
				NickName = Resources.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_NickName,
				Description = Resources.AC_Decons_Shell_Settings_Comp_IParams1_Description
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// Outputs are indexed by registration order, from 0 for this one to 10 for the last,
			// and SolveInstance writes to those same indices. Adding, removing or reordering an
			// entry here therefore needs the matching SetData call moved with it.
			pManager.AddParameter(new Param_String
			{
				Name = Resources.AC_Decons_Settings_Comp_Structure_Name,
				NickName = Resources.AC_Decons_Settings_Comp_Structure_NickName,
				Description = Resources.AC_Decons_Shell_Settings_Comp_Structure_Description
			});

			pManager.AddParameter(new BuildingMaterial()
			{
				Name = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Name,
				NickName = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_NickName,
				Description = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Description,
			});

			pManager.AddParameter(new Composite()
			{
				Name = Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Name,
				NickName = Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_NickName,
				Description = Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Description
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Name,
				NickName = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_NickName,
				Description = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Description
			});

			pManager.AddParameter(new Param_Boolean
			{
				Name = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Name,
				NickName = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_NickName,
				Description = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Description
			});

			pManager.AddParameter(new Layer
			{
				Name = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Name,
				NickName = Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_NickName,
				Description = Resources.AC_Decons_Shell_Ruled_Settings_Comp_Basic_OParam5_Description
			});

			pManager.AddParameter(new Story
			{
				Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description
			});

			pManager.AddParameter(new Param_String
			{
				Name = Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.AC_Shell_Settings_Comp_ID_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.AC_Shell_Settings_Comp_StructuralFunction_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.AC_Shell_Settings_Comp_Position_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.AC_Shell_Settings_Comp_RenovationStatus_Description
			});
		}

		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				Settings<Shell_Ruled> shellSettings = null;
				// A failed read, or a value whose IsValid is false, ends the solve before any
				// SetData call, so every output stays empty rather than holding a partial result.
				if (!dataAccess.GetData(0, ref shellSettings) || !shellSettings.IsValid) return;

				// Each field goes to the output at the same position in RegisterOutputParams. For
				// example, Thickness goes to the Param_Number at index 3 and IsSmoothMethod to the
				// Param_Boolean at index 4.
				dataAccess.SetData(0, shellSettings.Value.ModelTypeName);
				dataAccess.SetData(1, shellSettings.Value.BuildingMaterial);
				dataAccess.SetData(2, shellSettings.Value.Composite);
				dataAccess.SetData(3, shellSettings.Value.Thickness);
				dataAccess.SetData(4, shellSettings.Value.IsSmoothMethod);
				dataAccess.SetData(5, shellSettings.Value.Layer);
				dataAccess.SetData(6, shellSettings.Value.HomeStory);
				dataAccess.SetData(7, shellSettings.Value.Id);
				dataAccess.SetData(8, shellSettings.Value.StructuralFunction);
				dataAccess.SetData(9, shellSettings.Value.PositionCategory);
				dataAccess.SetData(10, shellSettings.Value.RenovationStatus);
			}
			catch (Exception e)
			{
				// If a step throws, outputs set before it keep their values and the later ones
				// stay empty; only the message text reaches the user.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
			}
		}

		/// <summary>
		/// A missing version key makes GetVersion throw NullReferenceException, which is tolerated
		/// and base.Read still runs; other exceptions are not caught here.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				// The key must match the one Write stores, so that a file saved by this component
				// finds its version.
				reader.GetVersion("AC_Shell_RuledDeconsSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Stores mVersion under the same key Read looks up, then lets the base class write its
			// own state and supply the return value.
			writer.SetVersion("AC_Shell_RuledDeconsSettingsComponent", mVersion);

			return base.Write(writer);
		}
	}
}
