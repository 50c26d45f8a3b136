/*
 * Grasshopper component that builds one ARCHICAD column from an anchor point, an optional end
 * point and optional column settings. SolveInstance creates the column object first, places it at
 * the anchor, derives height and slant from the vector to the end point, copies the settings
 * fields if settings are given, and outputs the column. A missing anchor gives a null output, and
 * any exception becomes an error message with a null output. Write and Read add a component
 * version entry around the base serialization.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using PelbeRen.Resources;
using GrassHopperConnection;
using GH_IO.Serialization;
using GH_IO.Types;
using API = PelbeRen.APITypes;

namespace PelbeRen
{
	/// <summary>
	/// ARCHICAD Column Component
	/// </summary>
	public sealed class ColumnComponent : AC_Component
	{
		protected override Bitmap Icon => Resources.Resources.Column;
		public override Guid ComponentGuid => new Guid( "{479ea999-5f9f-48f9-aa6c-084e64c315c4}" );
		/// <summary>
		/// The version that Write stores under the "ColumnComponent" key.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version( 1, 0, 0 );

		/// <summary>
		/// Initializes a new ColumnComponent instance.
		/// </summary>
		public ColumnComponent() :
			base( Resources.Resources.AC_Column_ToString_Column, Resources.Resources.AC_Column_ToString_Column,
				Resources.Resources.ColumnComponent_ColumnComponent_Create_an_ARCHICAD_Column_defined_by_the_two_endpoints_of_its_axis_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design )
		{ }

		protected override void RegisterInputParams( GH_InputParamManager pManager )
		{
			// SolveInstance reads these three inputs at indexes 1, 2 and 3, so their order after
			// the base inputs must match those indexes.
			base.RegisterInputParams( pManager );

			pManager.AddPointParameter( Resources.Resources.ColumnComponent_RegisterInputParams_Anchor_Point, Resources.Resources.ColumnComponent_RegisterInputParams_AP,
				Resources.Resources.ColumnComponent_RegisterInputParams_Anchor_Point_of_Column_Axis, GH_ParamAccess.item );
			pManager.AddParameter( new Param_Point() { Name = Resources.Resources.ColumnComponent_RegisterInputParams_End_Point, NickName = Resources.Resources.ColumnComponent_RegisterInputParams_EP,
				Description = Resources.Resources.ColumnComponent_RegisterInputParams_End_Point_of_Column_Axis, Access = GH_ParamAccess.item, Optional = true } );
			pManager.AddParameter( new AC_ColumnSettingsParam() {
				Name = Resources.Resources.ColumnComponent_RegisterInputParams_Column_Settings, NickName = Resources.Resources.ColumnComponent_RegisterInputParams_S,
				Description = Resources.Resources.ColumnComponent_RegisterInputParams_Settings_of_ARCHICAD_Column_, Access = GH_ParamAccess.item, Optional = true } );
		}

		protected override void RegisterOutputParams( GH_OutputParamManager pManager )
		{
			pManager.AddParameter( new AC_ColumnPersistentGeometryParam(), Resources.Resources.AC_Column_ToString_Column, Resources.Resources.ColumnComponent_RegisterOutputParams_C, Resources.Resources.ColumnComponent_RegisterOutputParams_Resulting_ARCHICAD_Column, GH_ParamAccess.item );
		}

		protected override void SolveInstance( IGH_DataAccess DA )
		{
			// The column is built from the instance GUID and the current run count before any
			// input is read; it is output only when an anchor point is supplied.
			var result = new AC_Column( new ColumnManaged( InstanceGuid.ToString(), string.Empty, RunCount ) );
			try {
				base.SolveInstance( DA );

				double Length = 0;
				GH_Point GH_AnchorPoint = null, GH_EndPoint = null;
				Vector3d _diff;
				double _horisontalLength;
				AC_ColumnSettings GH_ColumnSettings = null;

				// AnchorPoint
				if( DA.GetData( 1, ref GH_AnchorPoint ) ) {
					result.Value.CenterPoint = Utility.Geometry.Point_ToAC( Utility.Geometry.Convert_ToAC( GH_AnchorPoint.Value ) );

					// EndPoint
					if( DA.GetData( 2, ref GH_EndPoint ) ) {
						var endPoint = GH_EndPoint.Value;
						// Height is the Z difference alone. An end point lower than the anchor
						// throws, and the catch below turns that into an error message and a null
						// output.
						Length = endPoint.Z - GH_AnchorPoint.Value.Z;

						if( Length < 0 ) {
							throw new Exception( "Invalid End Point!" );
						}

						_diff = GH_EndPoint.Value - GH_AnchorPoint.Value;
						// Length and horizontal length both stay in Rhino units, so their ratio
						// inside Atan2 has no units; only Height is converted. Example: anchor
						// (0,0,0) and end (1,0,1) give horizontal length 1, slant Atan2(1,1) = π/4
						// and direction Atan2(0,1) − π/2 = −π/2.
						_horisontalLength = Math.Sqrt( Math.Pow( _diff.X, 2 ) + Math.Pow( _diff.Y, 2 ) );
						result.Value.Height = Utility.Geometry.Convert_ToAC( GH_EndPoint.Value.Z - GH_AnchorPoint.Value.Z );
						// When the horizontal offset is within UnitConverter.Eps of zero, the
						// column is treated as vertical (π/2) with direction 0, which avoids an
						// undefined angle.
						result.Value.SlantAngle = _horisontalLength > UnitConverter.Eps ? Math.Atan2( Length, _horisontalLength ) : Math.PI / 2;
						result.Value.SlantDirectionAngle = _horisontalLength > UnitConverter.Eps ? Math.Atan2( _diff.Y, _diff.X ) - Math.PI / 2 : 0;
					}

					// ColumnSettings
					if( DA.GetData( 3, ref GH_ColumnSettings ) ) {
						// Each settings field is copied one by one; without settings, these fields
						// keep whatever values the new column started with.
						result.Value.IsCircleBased = GH_ColumnSettings.Value.IsCircleBased;
						result.Value.Depth = GH_ColumnSettings.Value.Depth;
						result.Value.Width = GH_ColumnSettings.Value.Width;
						result.Value.VeneerThickness = GH_ColumnSettings.Value.VeneerThickness;
						result.Value.RotationAngle = GH_ColumnSettings.Value.RotationAngle;
						result.Value.AnchorPoint = GH_ColumnSettings.Value.AnchorPoint;
						result.Value.BuildingMaterial = GH_ColumnSettings.Value.BuildingMaterial;
						result.Value.VeneerMaterial = GH_ColumnSettings.Value.VeneerMaterial;
						result.Value.Profile = GH_ColumnSettings.Value.Profile;
						result.Value.Layer = GH_ColumnSettings.Value.Layer;
						result.Value.Favorite = GH_ColumnSettings.Value.Favorite;
						result.Value.StructureType = GH_ColumnSettings.Value.StructureType;
						result.Value.PropertySettings = GH_ColumnSettings.Value.PropertySettings;
					}

					DA.SetData( 0, result );
				} else {
					DA.SetData( 0, null );
				}
			} catch( Exception e ) {
				AddRuntimeMessage( GH_RuntimeMessageLevel.Error, e.Message );
				DA.SetData( 0, null );
			}
		}

		public override bool Write( GH_IWriter writer )
		{
			writer.SetVersion( "ColumnComponent", mVersion );
			return base.Write( writer );
		}

		public override bool Read( GH_IReader reader )
		{
			try {
				GH_Version version = reader.GetVersion( "ColumnComponent" );

				int major = version.major;
			} catch( Exception e ) {
				// Only a NullReferenceException from the version lookup is ignored, so reading
				// continues to the base; any other exception is rethrown.
				if( e.GetType() != typeof( NullReferenceException ) ) {
					throw;
				}
			}
			return base.Read( reader );
		}
	}
}
