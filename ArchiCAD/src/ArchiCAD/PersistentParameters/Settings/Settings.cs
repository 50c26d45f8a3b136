/*
 * Declares six sealed Grasshopper parameter types for slab, spline, text, wall, window and zone
 * settings. Each binds one model settings type to GeneralSettings<T> and fixes a component id, an
 * icon and resource texts under the ARCHICAD category and the setting parameters subcategory. No
 * behaviour is added here beyond these values.
 */
using System;
using System.Drawing;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.Gradient;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.Kernel.Types.Transforms;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.HTML;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Settings;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.Parameters.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.UI;

namespace ArchiCAD.PersistentParameters.Settings
{
	/// <summary>
	/// Each class in this file differs from the others only in its type argument, id, icon and
	/// resource strings.
	/// </summary>
	public sealed class Slab : GeneralSettings<Model.Settings.Slab>
	{
		/// <summary>
		/// Grasshopper uses this id to match saved parameters to their type when a document is
		/// loaded, so changing it stops existing definitions from resolving to this class.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{B8FBE758-CA0B-47C4-86FA-A25652877C0B}");

		protected override Bitmap Icon => ImageResources.Param_Settings_Slab;

		/// <summary>
		/// Arguments follow the base order of name, nickname, description, category and
		/// subcategory. Only the first three are specific to slab settings.
		/// </summary>
		public Slab()
			: base(Resources.Resources.AC_Settings_Slab_Param_Name, Resources.Resources.AC_Settings_Slab_Param_Nickname,
				Resources.Resources.AC_Settings_Slab_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
		{ }
	}

	public sealed class Spline : GeneralSettings<Model.Settings.Spline>
	{
		public override Guid ComponentGuid => new Guid("{EE68BBBA-A623-43A7-8B40-5E7CBA18EC92}");

		protected override Bitmap Icon => ImageResources.Param_Settings_Spline;

		public Spline()
			: base(Resources.Resources.AC_Settings_Spline_Param_Name, Resources.Resources.AC_Settings_Spline_Param_Nickname,
				Resources.Resources.AC_Settings_Spline_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
		{ }
	}

	public sealed class Text : GeneralSettings<Model.Settings.Text>
	{
		public override Guid ComponentGuid => new Guid("{6E7CC6CF-E329-402C-A8C5-416A8D23CBDA}");

		/// <summary>
		/// Uses the same icon resource as Spline.
		/// </summary>
		protected override Bitmap Icon => ImageResources.Param_Settings_Spline;

		public Text()
			: base(Resources.Resources.AC_Settings_Text_Param_Name, Resources.Resources.AC_Settings_Text_Param_Nickname,
				Resources.Resources.AC_Settings_Text_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
		{ }
	}

	public sealed class Wall : GeneralSettings<Model.Settings.Wall>
	{
		public override Guid ComponentGuid => new Guid("{607BFD80-0513-4A8B-AF99-2D60867B6DE8}");

		protected override Bitmap Icon => ImageResources.Param_Settings_Wall;

		/// <summary>
		/// As in the other classes, the last two arguments are shared, so all six parameters appear
		/// in the same category and subcategory.
		/// </summary>
		public Wall()
			: base(Resources.Resources.AC_Settings_Wall_Param_Name, Resources.Resources.AC_Settings_Wall_Param_Nickname,
				Resources.Resources.AC_Settings_Wall_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
		{ }
	}

	public sealed class Window : GeneralSettings<Model.Settings.Window>
	{
		public override Guid ComponentGuid => new Guid("{B835DA0B-35FC-4674-B954-D51211A2B928}");

		protected override Bitmap Icon => ImageResources.Param_Settings_Window;

		public Window()
			: base(Resources.Resources.AC_Settings_Window_Param_Name, Resources.Resources.AC_Settings_Window_Param_Nickname,
				Resources.Resources.AC_Settings_Window_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
		{ }
	}

	public sealed class Zone : GeneralSettings<Model.Settings.Zone>
	{
		public override Guid ComponentGuid => new Guid("{6788EF83-5301-4269-A3F7-3D9B427136C8}");

		protected override Bitmap Icon => ImageResources.Param_Settings_Zone;

		public Zone()
			: base(Resources.Resources.AC_Settings_Zone_Param_Name, Resources.Resources.AC_Settings_Zone_Param_Nickname,
				Resources.Resources.AC_Settings_Zone_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
		{ }
	}
}
