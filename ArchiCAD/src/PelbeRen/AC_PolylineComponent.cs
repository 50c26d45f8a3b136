/*
 * Grasshopper component that builds one ARCHICAD polyline record per solve from a planar Rhino
 * curve, a 2D viewpoint and optional settings, and outputs it wrapped as AC_Polyline.
 * SolveInstance works in a fixed order: the base solve first, then the curve, the viewpoint and
 * the settings. A missing curve or viewpoint sets the output to null, and any exception becomes an
 * error message with null output. The only data the component saves itself is a version stamp.
 */
using PelbeRen.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using Rhino;
using Rhino.Geometry;
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;

namespace PelbeRen
{
    /// <summary>
    /// Grasshopper component for creating ArchiCAD Curve element
    /// </summary>
    public sealed class AC_PolylineComponent : AC_Component
	{
		#region Overrides
		protected override Bitmap Icon => Resources.Resources.Curve2D;

		public override Guid ComponentGuid => new Guid ( "B71DC107-4BE8-4A96-86D8-A656C502F71C" );
		#endregion

		#region Properties
		/// <summary>
		/// Version stamp written by Write. Read accepts major 1 and has nothing further to restore
		/// for it.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version ( 1, 0, 0 );
		#endregion

		public AC_PolylineComponent ()
			: base ( 
				  Resources.Resources.AC_Polyline_ToString__2D_Curve,
				  Resources.Resources.AC_PolylinePersistentGeometryParam_AC_PolylinePersistentGeometryParam__2DC,
				  Resources.Resources.AC_PolylineComponent_AC_PolylineComponent_Create_a_plane_curve_in_an_ARCHICAD_document,
				  Resources.Resources.AC_ARCHICAD,
				  Resources.Resources.AC_Document
			) {}

		/// <summary>
		/// Reports a non-planar curve by throwing, not by returning false, so the caller's if only
		/// ever sees true. The exception message reaches the user through the catch in
		/// SolveInstance.
		/// </summary>
		private bool ValidateCurve ( Curve curve )
		{
			if (!curve.IsPlanar ( RhinoDoc.ActiveDoc.ModelAbsoluteTolerance )) {
				throw new Exception ( Resources.Resources.AC_PolylineComponent_ValidateCurve_The_selected_curve_is_not_planar_ );
			}

			return true;
		}

		#region Grasshopper inputs and outputs
		protected override void RegisterInputParams ( GH_InputParamManager pManager )
		{
			// Base inputs are registered first. SolveInstance reads this component's inputs at
			// indices 1 to 3, which relies on the base adding exactly one input ahead of them.
			base.RegisterInputParams ( pManager );
			
			// Plane curve
			pManager.AddCurveParameter (
				Resources.Resources.AC_PolylineComponent_RegisterInputParams_Curve ,
				Resources.Resources.AC_PolylineComponent_RegisterInputParams_C,
				Resources.Resources.AC_PolylineComponent_RegisterInputParams_Plane_curve_,
				GH_ParamAccess.item
			);

			// Viewpoint
			pManager.AddParameter (
				new ViewPointPersistentParameter (),
				Resources.Resources.AC_PolylineComponent_RegisterInputParams__2D_Viewpoint,
				Resources.Resources.AC_PolylineComponent_RegisterInputParams_V,
				Resources.Resources.AC_PolylineComponent_RegisterInputParams_ARCHICAD_2D_Viewpoint_where_the_resulting_curve_will_be_pasted__Floor_Plan___Section___Elevation___Interior_Elevation___etc___,
				GH_ParamAccess.item
			);

			// Polyline settings
			pManager.AddParameter ( new AC_PolylineSettingsParam () {
				Name = Resources.Resources.AC_PolylineComponent_RegisterInputParams_Polyline_Settings,
				NickName = Resources.Resources.AC_PolylineComponent_RegisterInputParams_S,
				Description = Resources.Resources.AC_PolylineComponent_RegisterInputParams_Settings_of_ARCHICAD_Polyline_,
				Access = GH_ParamAccess.item,
				Optional = true
			} );
		}

		protected override void RegisterOutputParams ( GH_OutputParamManager pManager )
		{
			pManager.AddParameter (
				new AC_PolylinePersistentGeometryParam (),
				Resources.Resources.AC_Polyline_ToString__2D_Curve,
				Resources.Resources.AC_PolylinePersistentGeometryParam_AC_PolylinePersistentGeometryParam__2DC,
				"Resulting ARCHICAD curve",
				GH_ParamAccess.item
			);
		}

		protected override void SolveInstance ( IGH_DataAccess DA )
		{
			try
			{
				// The record is keyed by this component's InstanceGuid and the current RunCount,
				// so records built in separate runs of one solve differ in their run number.
				var acPolyline = new AC_Polyline (
					new PolyLineInfoManaged ( this.InstanceGuid.ToString (), string.Empty, this.RunCount )
				);

				// Runs before any of this component's own inputs are read, using the same data
				// access object.
				base.SolveInstance ( DA );

				GH_Curve curveContainer = null;

				// No curve means no element: the output is cleared and the solve returns without
				// any runtime message.
				if (!DA.GetData ( 1, ref curveContainer )) {
					DA.SetData ( 0, null );
					return;
				}

				if(this.ValidateCurve ( curveContainer.Value )) {
					acPolyline.Value.Polyline = Utility.Geometry.CreatePolyline ( curveContainer.Value );
				}

				ViewPointParameterType viewPointContainer = null;

				// The viewpoint is required as well. Without it, the curve already converted above
				// is discarded and the output is null.
				if (!DA.GetData ( 2, ref viewPointContainer )) {
					DA.SetData ( 0, null );
					return;
				}

				acPolyline.Value.NavigatorItem = viewPointContainer.Value;
				AC_PolylineSettings polylineSettingsContainer = null;
				// Settings are optional. When they are absent, pen, line type, layer and the other
				// properties keep whatever the PolyLineInfoManaged constructor set.
				if (DA.GetData ( 3, ref polylineSettingsContainer ))
				{
					acPolyline.Value.Pen = polylineSettingsContainer.Value.Pen;
					acPolyline.Value.LineType = polylineSettingsContainer.Value.LineType;
					acPolyline.Value.Layer = polylineSettingsContainer.Value.Layer;
					acPolyline.Value.Favorite = polylineSettingsContainer.Value.Favorite;
					acPolyline.Value.StructureType = polylineSettingsContainer.Value.StructureType;
					
					acPolyline.Value.LineCategory = polylineSettingsContainer.Value.LineCategory;

					// CustomProperties
					acPolyline.Value.PropertySettings = polylineSettingsContainer.Value.PropertySettings;
				}// end of POLYLINE SET PROPERTIES

				DA.SetData ( 0, acPolyline );
			}
			catch(Exception exc)
			{
				// Errors from curve validation, conversion or input reading end here. The message
				// is shown on the component and output 0 is set to null, so downstream components
				// get no partial element.
				AddRuntimeMessage ( GH_RuntimeMessageLevel.Error, exc.Message );
				DA.SetData ( 0, null );
			}
		}
		#endregion

		#region IO
		public override bool Write ( GH_IWriter writer )
		{
			// The component's own version is stamped before the base data, so Read can branch on
			// it.
			writer.SetVersion ( nameof ( AC_PolylineComponent ), this.mVersion );
			return base.Write ( writer );
		}

		public override bool Read ( GH_IReader reader )
		{
			try
			{
				// Only a NullReferenceException is swallowed here. Any other exception propagates,
				// and base.Read runs only when nothing is rethrown.
				var version = reader.GetVersion ( nameof ( AC_PolylineComponent ) );
				switch (version.major)
				{
					case 1:
						// No io needed
						break;
				}
			}
			catch (Exception exc)
			{
				if (exc.GetType () != typeof ( NullReferenceException )) {	// Backwards compatibility
					throw;
				}
			}

			return base.Read ( reader );
		}
		#endregion
	}
}
