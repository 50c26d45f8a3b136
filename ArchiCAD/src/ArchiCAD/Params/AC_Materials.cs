/*
 * Declares four sealed attribute parameters, one each for building material, surface material,
 * fill pattern and zone category. Each passes its resource name, nickname, description, category
 * and subcategory, with item access, to the generic attribute base. Each also sets the text
 * reported when its stored attribute is invalid, and supplies its own icon and fixed component
 * GUID. All loading, collection and saving behaviour comes from the shared base.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace ArchiCAD.Params
{
	public sealed class AC_BuildingMaterial : AC_Attr<Types.AC_BuildingMaterial>
	{
		public AC_BuildingMaterial() : base(Resources.Resources.AC_BuildingMat_Param_Name,
			Resources.Resources.AC_BuildingMat_Param_NickName,
			Resources.Resources.AC_BuildingMat_Param_Description, Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Input, GH_ParamAccess.item)
		{
			// The base reports this text during collection when the stored building material is
			// invalid, as a warning while a modal window is open and as an error otherwise.
			this.InvalidErrorMessage = ArchiCAD.Resources.Resources.Missing_Attribute_Param_Warning_Building_Material;
		}

		protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Input_Param_BMaterial;

		/// <summary>
		/// Grasshopper uses this GUID to recreate the parameter from saved documents, so changing
		/// it stops existing definitions from loading it.
		/// </summary>
		public override Guid ComponentGuid
		{
			get { return new Guid("{008B5669-82C0-4020-BC64-0CF6B02DC9FC}"); }
		}
	}

	public sealed class AC_Material : AC_Attr<Types.AC_Material>
	{
		public AC_Material() : base(Resources.Resources.AC_Material_Param_Name,
			Resources.Resources.AC_Material_Param_NickName,
			Resources.Resources.AC_Material_Param_Description, Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Input, GH_ParamAccess.item)
		{
			// The surface material parameter uses the surface-specific warning text and icon, not
			// material-named ones.
			this.InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Surface;
		}

		protected override Bitmap Icon => ImageResources.Input_Param_Surface;

		public override Guid ComponentGuid
		{
			get { return new Guid("{1348478C-DFBB-4C6B-80A3-E13F954545CB}"); }
		}
	}

	public sealed class AC_FillPattern : AC_Attr<Types.AC_FillPattern>
	{
		public AC_FillPattern() : base(Resources.Resources.AC_FillPattern_Param_Name,
			Resources.Resources.AC_FillPattern_Param_NickName,
			Resources.Resources.AC_FillPattern_Param_Description, Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Input, GH_ParamAccess.item)
		{
			// Reported when a stored fill pattern no longer validates.
			this.InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Fill_Pattern;
		}

		protected override Bitmap Icon => ImageResources.Input_Param_FillPattern;

		public override Guid ComponentGuid
		{
			get { return new Guid("{A1B46305-39D0-49AD-AD74-DB898B7EF710}"); }
		}
	}

	public sealed class AC_ZoneCategory : AC_Attr<Types.AC_ZoneCategory>
	{
		public AC_ZoneCategory() : base(Resources.Resources.AC_ZoneCategory_Param_Name,
			Resources.Resources.AC_ZoneCategory_Param_NickName,
			Resources.Resources.AC_ZoneCategory_Param_Description, Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Input, GH_ParamAccess.item)
		{
			// Reported when a stored zone category no longer validates.
			this.InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_ZoneCategory;
		}

		protected override Bitmap Icon => ImageResources.Input_Param_ZoneCat;

		public override Guid ComponentGuid
		{
			get { return new Guid("{30387C11-1053-4AD6-980E-BAD9580D0732}"); }
		}
	}
}
