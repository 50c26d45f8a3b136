/*
 * Component that takes an ARCHICAD element geometry and a curve and outputs the geometry with the
 * curve added to its outline. When placed on a canvas it relabels its second and third inputs and
 * its output from string resources. In the saved file it writes its own version stamp ahead of the
 * AC_Elem data, and Read takes them back in the same order.
 */
using System.Drawing;
using System;

using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    public sealed class AC_AddPolygon : AC_Elem
	{
		/// <summary>
		/// AC_Elem sets the same version. This assignment runs after the base constructor, so it
		/// decides the value that gets written.
		/// </summary>
		public AC_AddPolygon() : base(Resources.Resources.AddPolygonComponent_AddPolygonComponent_Add_Polygon,
									  Resources.Resources.AddPolygonComponent_AddPolygonComponent_AddPoly,
									  Resources.Resources.AddPolygonComponent_AddPolygonComponent_Add_a_plane_shape_to_the_outline_shape_of_ARCHICAD_Slab__Fill__or_Roof_elements_,
									  Resources.Resources.AC_ARCHICAD, 
									  Resources.Resources.AC_Reshape) { mVersion = new GH_Version(1, 0, 0); }

		protected override Bitmap Icon					{ get { return ImageResources.AddPolygon; } }
		public override Guid ComponentGuid				{ get { return new Guid("{8123AC73-2B7E-47B0-B53C-B6F403E70393}");	} }

        public override void AddedToDocument(GH_Document document)
        {
			// Indexes 1 and 2 require those inputs to be registered already, or the indexing
			// throws. Input 0 is labelled by AC_Elem when base.AddedToDocument runs below.
			Params.Input[1].Name = Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry;
			// Uses the short nickname unless the canvas is set to show full names.
			Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry : Resources.Resources.AddPolygonComponent_RegisterInputParams_G;
			Params.Input[1].Description = Resources.Resources.AddPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_the_outline_of_which_is_to_be_extended_;

			Params.Input[2].Name = Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve;
			Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve : Resources.Resources.AddPolygonComponent_RegisterInputParams_C;
			Params.Input[2].Description = Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve_to_add_to_the_original_outline_of_ARCHICAD_Geometry_;


			Params.Output[0].Name = Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry;
			Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry : Resources.Resources.AddPolygonComponent_RegisterInputParams_G;
			Params.Output[0].Description = Resources.Resources.AddPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry;

            // Comes after the relabelling, so AC_Elem labels input 0 before passing on to its own
            // base.
            base.AddedToDocument(document);
        }
        #region IO
        public override bool Read(GH_IReader reader)
		{
			try
			{
				var ver = reader.GetVersion("AC_AddPolygonComponent");
				switch (ver.major)
				{
					case 1:
						
						break;
				}
			}
			catch(Exception exc)
			{
				// A NullReferenceException while reading the version is swallowed so loading
				// carries on; any other exception is rethrown.
				if (exc.GetType() != typeof(NullReferenceException))
					throw;
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Stamped before base.Write adds the BaseComponent stamp, which matches the order Read
			// uses.
			writer.SetVersion("AC_AddPolygonComponent", mVersion);

			return base.Write(writer);
		}

		#endregion
	}
}
