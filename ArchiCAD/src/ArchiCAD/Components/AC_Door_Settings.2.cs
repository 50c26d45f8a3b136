/*
 * Specialises the library-part settings base for doors. The constructor fixes mGDLType to the door
 * element type and sets the version to 2.0.0. FullNamesChanged relabels the inputs and the output
 * according to the canvas full-names setting. Write tags the saved data with a door-specific
 * version key. This class has no Read override, so reading is left entirely to the base class.
 */
using System;
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Base;

namespace ArchiCAD.Components
{
	public class AC_Door_Settings : AC_GDL_Settings
	{
		#region Constructor

		public AC_Door_Settings() : base(Resources.Resources.AC_Door_Settings_Comp_Name,
										Resources.Resources.AC_Door_Settings_Comp_NickName,
										Resources.Resources.AC_Door_Settings_Comp_Description,
										Resources.Resources.AC_ARCHICAD,
										Resources.Resources.AC_Settings)
		{
			mGDLType = AC_Elem_Type.AC_Door;

			mVersion = new GH_Version(2, 0, 0);
		}
		#endregion

		#region Protected Properties

		protected override Bitmap Icon => Resources.ImageResources.Settings_Door_General;

		#endregion

		#region Public Properties
		public override Guid ComponentGuid => new Guid("{9BCE3947-3E18-4E11-95F9-AE251E46D1AB}");

		#endregion

		#region Instance handling

		protected override void FullNamesChanged()
		{
			// The base renaming runs first, so any name it gives to these same slots is replaced
			// by the door-specific labels below.
			base.FullNamesChanged();

			// Indices 0 to 6 and output 0 must match the order in which the parameters are
			// registered, and the indexer throws if fewer exist. Each label uses the full resource
			// name when CanvasFullNames is true and the short nickname otherwise.
			Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Settings_Comp_IParam1_Name
			: Resources.Resources.AC_Door_Settings_Comp_IParam1_NickName;

			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Settings_Comp_IParam2_Name
			: Resources.Resources.AC_Door_Settings_Comp_IParam2_NickName;

			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_ID_Name
			: Resources.Resources.AC_Settings_Comp_ID_NickName;

			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_StructuralFunction_Name
			: Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName;

			Params.Input[4].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_Position_Name
			: Resources.Resources.AC_Settings_Comp_Position_NickName;

			Params.Input[5].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_RenovationStatus_Name
			: Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName;

			Params.Input[6].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name
			: Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;

			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Settings_Comp_OParam1_Name
			: Resources.Resources.AC_Door_Settings_Comp_OParam1_NickName;
		}
		#endregion

		#region Serialization

		public override bool Write(GH_IWriter writer)
		{
			// The door version 2.0.0 set in the constructor is written here before the base data.
			writer.SetVersion("AC_DoorSettingsComponent", mVersion);
			return base.Write(writer);
		}
		#endregion

		#region Compatibility with Archicad 24 and newer
		public override void VariableParameterMaintenance()
		{
			// Only forwards to the base implementation.
			base.VariableParameterMaintenance();
		}
		#endregion
	}
}
