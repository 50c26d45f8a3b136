/*
 * Turns a spline settings value into seven Grasshopper outputs. SolveInstance reads one
 * Settings<Spline> input and copies its fields to the outputs in the order RegisterOutputParams
 * declares them. The pen is the exception: it is looked up by PenId in
 * AttributeProvider.ActiveModelPens rather than copied directly. Any exception during a solve
 * becomes an error message on the component. Write and Read store and look up a version under this
 * component's key before deferring to the base class.
 */
using System;
using System.ComponentModel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.PersistentParameters;
using ArchiCAD.Types;
using System.Drawing;

namespace ArchiCAD.Components
{
	using Resources = ArchiCAD.Resources.Resources;

	/// <summary> Archicad deconstruct component for the Spline settings </summary>
	public sealed class AC_Spline_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
	{
		/// <summary>
		/// Version saved by Write; the constructor sets it once to 1.0.0.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override Bitmap Icon => ImageResources.Settings_Spline_extract;

		/// <summary>
		/// Saved documents locate this component type by this GUID, so changing it would orphan
		/// existing instances.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{C6881F6B-DEC3-413C-88D0-3B6BFA150678}");

		public AC_Spline_Deconstruct_Settings() : base(Resources.AC_Decons_Spline_Settings_Comp_Name, Resources.AC_Decons_Spline_Settings_Comp_NickName,
			Resources.AC_Decons_Spline_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The sole input, which SolveInstance reads as index 0.
			pManager.AddParameter(new PersistentParameters.Settings.Spline()
			{
				Name = Resources.AC_Spline_Settings_Comp_OParam1_Name,
				NickName = Resources.AC_Spline_Settings_Comp_OParam1_NickName,
				Description = Resources.AC_Decons_Spline_Settings_Comp_IParams1_Description
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// Output indices follow this order, from 0 for the line type through 6 for renovation
			// status, and SolveInstance depends on it. Index 1 is the pen output, filled from the
			// pen lookup rather than from a settings field.
			pManager.AddParameter(new LineType
			{
				Name = Resources.AC_Spline_Settings_Comp_IParam1_Name,
				NickName = Resources.AC_Spline_Settings_Comp_IParam1_NickName,
				Description = Resources.AC_Spline_Settings_Comp_IParam1_Description
			});

			pManager.AddParameter(new PersistentParameters.Pen()
			{
				Name = Resources.AC_Spline_Settings_Comp_IParam2_Name,
				NickName = Resources.AC_Spline_Settings_Comp_IParam2_NickName,
				Description = Resources.AC_Spline_Settings_Comp_IParam2_Description
			});

			pManager.AddParameter(new Param_Boolean
			{
				Name = Resources.AC_Spline_Settings_Comp_IParam3_Name,
				NickName = Resources.AC_Spline_Settings_Comp_IParam3_NickName,
				Description = Resources.AC_Spline_Settings_Comp_IParam3_Description
			});

			pManager.AddParameter(new Param_Boolean
			{
				Name = Resources.AC_Spline_Settings_Comp_IParam4_Name,
				NickName = Resources.AC_Spline_Settings_Comp_IParam4_NickName,
				Description = Resources.AC_Spline_Settings_Comp_IParam4_Description
			});

			pManager.AddParameter(new Layer
			{
				Name = Resources.AC_Spline_Settings_Comp_IParam5_Name,
				NickName = Resources.AC_Spline_Settings_Comp_IParam5_NickName,
				Description = Resources.AC_Decons_Spline_Settings_Comp_OParam5_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Settings_Comp_LineCategory_Name,
				NickName = Resources.AC_Settings_Comp_LineCategory_NickName,
				Description = Resources.AC_Spline_Settings_Comp_LineCategory_Description,
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.AC_Spline_Settings_Comp_RenovationStatus_Description
			});
		}

		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				Settings<Spline> splineTypeSettings = null;
				// No output is set when the input is missing or not valid.
				if (!dataAccess.GetData(0, ref splineTypeSettings) || !splineTypeSettings.IsValid) return;

				dataAccess.SetData(0, splineTypeSettings.Value.LineType);
				// The pen comes from the active model's pen collection, keyed by PenId, so the
				// result depends on which model is active at solve time. If this lookup throws,
				// output 0 already holds the line type while outputs 1 to 6 stay empty.
				dataAccess.SetData(1, AttributeProvider.ActiveModelPens[splineTypeSettings.Value.PenId]);
				dataAccess.SetData(2, splineTypeSettings.Value.IsBezier);
				dataAccess.SetData(3, splineTypeSettings.Value.IsClosed);
				dataAccess.SetData(4, splineTypeSettings.Value.Layer);
				dataAccess.SetData(5, splineTypeSettings.Value.LineCategory);
				dataAccess.SetData(6, splineTypeSettings.Value.RenovationStatus);
			}
			catch (Exception e)
			{
				// The message text is all that reaches the user; the exception is not rethrown.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
			}
		}

		/// <summary>
		/// A missing version key makes GetVersion throw NullReferenceException, which is tolerated
		/// and base.Read is still called.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				// The key must match the one used in Write, so that a saved file finds its
				// version.
				reader.GetVersion("AC_SplineDeconstructSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Saves mVersion under the key Read checks, then defers to base.Write for the rest of
			// the component's state and for the return value.
			writer.SetVersion("AC_SplineDeconstructSettingsComponent", mVersion);

			return base.Write(writer);
		}
	}
}
