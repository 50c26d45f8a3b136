/*
 * Splits a slab settings value into twelve Grasshopper outputs. SolveInstance reads a single
 * Settings<Slab> input and copies its fields to the outputs in the order RegisterOutputParams
 * declares them. The edge angle is converted according to the angle output's degree flag as it
 * stands at solve time. Exceptions during a solve become error messages on the component. Write
 * saves a version under this component's key and Read looks it up, each before handing over to the
 * base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;


using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.Model.Settings;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
	using Resources = ArchiCAD.Resources.Resources;

	/// <summary> Archicad deconstruct component for the Slab settings </summary>
	public sealed class AC_Slab_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
	{
		/// <summary>
		/// Saved version for this component, set to 1.0.0 in the constructor and not changed
		/// afterwards.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override Bitmap Icon => ImageResources.Settings_Slab_extract;

		/// <summary>
		/// Saved documents refer to this component type by this GUID, so it must stay the same for
		/// existing files to load it.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{8CA5027E-5076-46AC-ACCD-5545F3B316BD}");

		public AC_Slab_Deconstruct_Settings() : base(Resources.AC_Decons_Slab_Settings_Comp_Name, Resources.AC_Decons_Slab_Settings_Comp_NickName,
			Resources.AC_Decons_Slab_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The only input, which SolveInstance reads as index 0.
			pManager.AddParameter(new PersistentParameters.Settings.Slab()
			{
				Name = Resources.AC_Slab_Settings_Comp_Basic_OParam1_Name,
				NickName = Resources.AC_Slab_Settings_Comp_Basic_OParam1_NickName,
				Description = Resources.AC_Decons_Slab_Settings_Comp_IParams1_Description
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// Registration order fixes the output indices 0 to 11 that SolveInstance writes. The
			// angle output must stay at index 4 because SolveInstance casts Params.Output[4] to
			// Param_Number.
			pManager.AddParameter(new Param_String
			{
				Name = Resources.AC_Decons_Settings_Comp_Structure_Name,
				NickName = Resources.AC_Decons_Settings_Comp_Structure_NickName,
				Description = Resources.AC_Decons_Slab_Settings_Comp_Structure_Description
			});

			pManager.AddParameter(new BuildingMaterial()
			{
				Name = Resources.AC_Slab_Settings_Comp_Basic_IParam1_Name,
				NickName = Resources.AC_Slab_Settings_Comp_Basic_IParam1_NickName,
				Description = Resources.AC_Slab_Settings_Comp_Basic_IParam1_Description,
			});

			pManager.AddParameter(new Composite()
			{
				Name = Resources.AC_Slab_Settings_Comp_Composite_IParam1_Name,
				NickName = Resources.AC_Slab_Settings_Comp_Composite_IParam1_NickName,
				Description = Resources.AC_Slab_Settings_Comp_Composite_IParam1_Description,
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.AC_Slab_Settings_Comp_Basic_IParam2_Name,
				NickName = Resources.AC_Slab_Settings_Comp_Basic_IParam2_NickName,
				Description = Resources.AC_Slab_Settings_Comp_Basic_IParam2_Description
			});

			// This output is marked as an angle with UseDegrees on, so by default the edge angle
			// leaves through ToDegrees. Grasshopper lets the user switch this flag on angle
			// parameters, and SolveInstance follows whatever value it has at solve time.
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.AC_Slab_Settings_Comp_Composite_IParam2_Name,
				NickName = Resources.AC_Slab_Settings_Comp_Basic_IParam3_NickName,
				Description = Resources.AC_Slab_Settings_Comp_Basic_IParam3_Description,
				AngleParameter = true,
				UseDegrees = true,
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Slab_Settings_Comp_Basic_IParam4_Name,
				NickName = Resources.AC_Slab_Settings_Comp_Basic_IParam4_NickName,
				Description = Resources.AC_Slab_Settings_Comp_Composite_IParam3_Description
			});

			pManager.AddParameter(new Layer
			{
				Name = Resources.AC_Slab_Settings_Comp_Basic_IParam5_Name,
				NickName = Resources.AC_Slab_Settings_Comp_Basic_IParam5_NickName,
				Description = Resources.AC_Decons_Slab_Settings_Comp_Basic_OParam5_Description
			});

			pManager.AddParameter(new Story
			{
				Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.AC_Elem_Settings_Comp_StoryItem_Slab_Description
			});

			pManager.AddParameter(new Param_String
			{
				Name = Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.AC_Slab_Settings_Comp_ID_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.AC_Slab_Settings_Comp_StructuralFunction_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.AC_Slab_Settings_Comp_Position_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.AC_Slab_Settings_Comp_RenovationStatus_Description
			});
		}

		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				Settings<Slab> slabTypeSettings = null;
				// If reading fails or IsValid is false, the solve stops before any SetData call,
				// leaving all twelve outputs empty.
				if (!dataAccess.GetData(0, ref slabTypeSettings) || !slabTypeSettings.IsValid) return;

				// The fields are written to indices that mirror the registration order, so each
				// value lands on the output declared at that position.
				dataAccess.SetData(0, slabTypeSettings.Value.SlabTypeName);
				dataAccess.SetData(1, slabTypeSettings.Value.BuildingMaterial);
				dataAccess.SetData(2, slabTypeSettings.Value.Composite);
				dataAccess.SetData(3, slabTypeSettings.Value.Thickness);
				// With UseDegrees on, EdgeAngle is passed through AC_Utility.Math.ToDegrees; with
				// it off, the stored value goes out unchanged. The cast would throw if output 4
				// were not a Param_Number, and the catch below would report that throw as an
				// error.
				dataAccess.SetData(4, ((Param_Number)Params.Output[4]).UseDegrees ? AC_Utility.Math.ToDegrees(slabTypeSettings.Value.EdgeAngle) : slabTypeSettings.Value.EdgeAngle);
				dataAccess.SetData(5, slabTypeSettings.Value.ReferencePlane);
				dataAccess.SetData(6, slabTypeSettings.Value.Layer);
				dataAccess.SetData(7, slabTypeSettings.Value.HomeStory);
				dataAccess.SetData(8, slabTypeSettings.Value.Id);
				dataAccess.SetData(9, slabTypeSettings.Value.StructuralFunction);
				dataAccess.SetData(10, slabTypeSettings.Value.PositionCategory);
				dataAccess.SetData(11, slabTypeSettings.Value.RenovationStatus);
			}
			catch (Exception e)
			{
				// Outputs set before a throwing step keep their values and later ones stay empty.
				// Only e.Message is shown, and the exception is not rethrown.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
			}
		}

		/// <summary>
		/// If the version key is missing, the NullReferenceException is tolerated and base.Read is
		/// still called.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				// The key must equal the one Write stores, so that a file saved by this component
				// finds its version.
				reader.GetVersion("AC_SlabDeconsSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Writes mVersion under the key Read looks up, then returns whatever base.Write
			// returns.
			writer.SetVersion("AC_SlabDeconsSettingsComponent", mVersion);

			return base.Write(writer);
		}
	}
}
