/*
 * Splits one hotlink settings value into four outputs: layer, ID, rotation and a mirrored flag.
 * The single input is read on each solve, and values are written out by index in the order
 * RegisterOutputParams adds the outputs. The rotation output checks its degree setting at solve
 * time to decide whether the stored value is converted. A missing or invalid input leaves the
 * outputs empty, and exceptions become error messages. A version tag is written under this
 * component's key before the base state and read back on load.
 */
#region Using Directives

using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Types;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using System.Drawing;

using AC_Utility = ArchiCAD.AC_Utility;
#endregion

namespace ArchiCAD.Components
{
	using Resources = ArchiCAD.Resources.Resources;

	#region Class

	public sealed class AC_Hotlink_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
	{
		#region Icon

		protected override Bitmap Icon => ImageResources.Settings_Hotlink_extract;

		#endregion

		#region GUID

		public override Guid ComponentGuid => new Guid("{A3EEB002-A059-412E-85E6-EB4BA28C5A0C}");

		#endregion

		#region Exposure

		/// <summary>
		/// Places the component in the secondary section of its toolbar panel.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.secondary;

		#endregion

		#region Serialization Version

		/// <summary>
		/// Version tag that Write stores under this component's key; it is initialised here because
		/// the constructor has no body.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version (1, 0, 0);

		#endregion

		#region Constructor

		public AC_Hotlink_Deconstruct_Settings () : base (Resources.AC_Decons_Hotlink_Settings_Comp_Name, Resources.AC_Decons_Hotlink_Settings_Comp_NickName, Resources.AC_Decons_Hotlink_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings) { }

		#endregion

		#region Protected Methods

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			// Only input, index 0, read by SolveInstance as Settings<Model.Settings.Hotlink>.
			pManager.AddParameter (new PersistentParameters.Settings.Hotlink {
				Name = Resources.AC_Decons_Hotlink_Settings_Comp_IParam1_Name,
				NickName = Resources.AC_Decons_Hotlink_Settings_Comp_IParam1_NickName,
				Description = Resources.AC_Decons_Hotlink_Settings_Comp_IParam1_Description
			});
		}

		/// <summary>
		/// Outputs are numbered 0 to 3 in this order, matching the SetData indices in
		/// SolveInstance. The rotation parameter must stay at index 2 because SolveInstance casts
		/// Params.Output[2] to Param_Number.
		/// </summary>
		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new Layer {
				Name = Resources.AC_Decons_Hotlink_Settings_Comp_OParam1_Name,
				NickName = Resources.AC_Decons_Hotlink_Settings_Comp_OParam1_NickName,
				Description = Resources.AC_Decons_Hotlink_Settings_Comp_OParam1_Description,
				Optional = true
			});

			pManager.AddParameter (new Param_String {
				Name = Resources.AC_Decons_Hotlink_Settings_Comp_OParam2_Name,
				NickName = Resources.AC_Decons_Hotlink_Settings_Comp_OParam2_NickName,
				Description = Resources.AC_Decons_Hotlink_Settings_Comp_OParam2_Description,
				Optional = true
			});

			// Angle output in degrees by default. Its UseDegrees flag is read again on each solve,
			// so changing it in the interface alters the emitted value.
			pManager.AddParameter (new Param_Number {
				Name = Resources.AC_Decons_Hotlink_Settings_Comp_OParam3_Name,
				NickName = Resources.AC_Decons_Hotlink_Settings_Comp_OParam3_NickName,
				Description = Resources.AC_Decons_Hotlink_Settings_Comp_OParam3_Description,
				Optional = true,
				AngleParameter = true, 
				UseDegrees = true
			});

			pManager.AddParameter (new Param_Boolean {
				Name = Resources.AC_Decons_Hotlink_Settings_Comp_OParam4_Name,
				NickName = Resources.AC_Decons_Hotlink_Settings_Comp_OParam4_NickName,
				Description = Resources.AC_Decons_Hotlink_Settings_Comp_OParam4_Description,
				Optional = true
			});
		}

		#endregion

		#region Instance Operations

		protected override void SolveInstance (IGH_DataAccess dataAccess)
		{
			try {
				Settings<Model.Settings.Hotlink> settings = null;
				// Stops before any output is set when the input is missing or reports itself
				// invalid.
				if (!dataAccess.GetData (0, ref settings) || !settings.IsValid) return;

				dataAccess.SetData (0, settings.Value.Layer);

				dataAccess.SetData (1, settings.Value.Id);

				// With UseDegrees on, the stored rotation goes through AC_Utility.Math.ToDegrees;
				// otherwise it passes through unchanged. If output 2 is moved, this cast throws
				// and the catch below reports it.
				dataAccess.SetData (2, ((Param_Number) Params.Output[2]).UseDegrees ? AC_Utility.Math.ToDegrees (settings.Value.Rotation) : settings.Value.Rotation);

				dataAccess.SetData (3, settings.Value.Mirrored);
			} catch (Exception ex) {
				// Exceptions are shown as an error on the component instead of propagating.
				// Outputs set before the failure keep their values.
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, ex.Message);
			}
		}

		#endregion

		#region I/O

		public override bool Read (GH_IReader reader)
		{
			// The version key must match the one used in Write. If fetching it throws
			// NullReferenceException, the base state is still read.
			try { reader.GetVersion ("AC_HotlinkDeconsSettingsComponent"); } catch (NullReferenceException) { return base.Read (reader); }
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The version key here must match the one in Read; it is written ahead of the base
			// state.
			writer.SetVersion ("AC_HotlinkDeconsSettingsComponent", mVersion);
			return base.Write (writer);
		}

		#endregion
	}

	#endregion
}
