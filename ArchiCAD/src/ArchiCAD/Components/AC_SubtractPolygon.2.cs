/*
 * Defines a Grasshopper component that cuts a curve-shaped region out of the outline of a Slab,
 * Fill or Roof element, as its description states. The cutting itself is left to AC_Elem. The
 * class supplies labels, an icon, an identity and a saved version stamp. When the component is
 * added to a document, it relabels input 1 (the element geometry), input 2 (the curve) and output
 * 0, then calls the base class. It is filed under AC_Reshape instead of AC_Design. Its version is
 * saved and read under "AC_SubtractPolygonComponent".
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Components
{
	public sealed class AC_SubtractPolygon : AC_Elem
	{

		public AC_SubtractPolygon() :
			base(
				Resources.Resources.SubtractPolygonComponent_SubtractPolygonComponent_Subtract_Polygon,
				Resources.Resources.SubtractPolygonComponent_SubtractPolygonComponent_SubPoly,
				Resources.Resources.SubtractPolygonComponent_SubtractPolygonComponent_Subtract_a_plane_shape_from_the_outline_shape_of_ARCHICAD_Slab__Fill__or_Roof_elements,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Reshape
				)
		{
			// Write saves this 1.0.0 stamp, and Read reads it back under the same key.
			this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Resources.ImageResources.SubtractPolygon;
			}
		}

		public override Guid ComponentGuid
		{
			get
			{
				// Grasshopper matches saved instances to this class by this GUID, so it must stay
				// constant.
				return new Guid("{11116E75-AF2A-4C27-B933-B66FE1DB98B0}");
			}
		}

		public override void AddedToDocument(GH_Document document)
		{
			// Input 1 is the minuend, the element geometry that the curve is subtracted from.
			Params.Input[1].Name = Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Geometry;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Geometry : Resources.Resources.SubtractPolygonComponent_RegisterInputParams_G;
			Params.Input[1].Description = Resources.Resources.SubtractPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_to_subtract_from__minuend_;

			// Input 2 is the subtrahend, the curve that is cut away.
			Params.Input[2].Name = Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Curve;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Curve : Resources.Resources.SubtractPolygonComponent_RegisterInputParams_C;
			Params.Input[2].Description = Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Curve_to_subtract__subtrahend_;

			// The output uses the same name and nickname as input 1, so on the canvas the geometry
			// going in and coming out carries one label.
			Params.Output[0].Name = Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Geometry;
			// With CanvasFullNames on, the full "Geometry" name appears instead of its short form.
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Geometry : Resources.Resources.SubtractPolygonComponent_RegisterInputParams_G;
			Params.Output[0].Description = Resources.Resources.SubtractPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry;

			base.AddedToDocument(document);
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// The key read here must equal the one Write sets.
				GH_IO.Types.GH_Version gH_Version = reader.GetVersion("AC_SubtractPolygonComponent");
				switch (gH_Version.major)
				{
					case 1:
						{
							break;
						}
				}
			}
			catch (Exception ex)
			{
				// Only a NullReferenceException is ignored before base.Read; other exceptions are
				// rethrown with their original stack trace.
				if(ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// Changing this key without changing Read would leave saved stamps unread.
			writer.SetVersion("AC_SubtractPolygonComponent", this.mVersion);
			return base.Write(writer);
		}
	}
}
