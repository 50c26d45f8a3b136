/*
 * Builds an ARCHICAD zone from a boundary curve and a label point, optionally applies zone
 * settings, and outputs the zone as a zone value. The three inputs here follow the base
 * component's inputs. SolveInstanceInternal and AddedToDocument refer to them by the fixed indices
 * 1 to 3, so registration order and those indices must stay matched. Write stores a version tag
 * under a key that Read must be able to fetch before it hands on to the base.
 */
using System ;
using System.Drawing ;

using GH_IO.Serialization ;
using GH_IO.Types ;

using Grasshopper.GUI.HTML ;
using Grasshopper.Kernel ;
using Grasshopper.Kernel.Types ;

using ArchiCAD.Base ;
using ArchiCAD.Model;
using ArchiCAD.PersistentParams ;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Types ;

namespace ArchiCAD.Components
{
	public sealed class AC_Zone : AC_Elem
	{
		/// <summary>
		/// Written with the component, but Read never compares it; Read only checks that the key
		/// can be fetched.
		/// </summary>
		private readonly GH_IO.Types.GH_Version mVersion ;

		protected override Bitmap Icon => Resources.ImageResources.Zone ;

		public override Guid ComponentGuid => new Guid( "{898D10D7-72B3-4FFF-BAF5-B00F102ADA8E}" ) ;

		public AC_Zone( )
			: base( Resources.Resources.AC_Zone_Comp_Name, Resources.Resources.AC_Zone_Comp_NickName, Resources.Resources.AC_Zone_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design )
		{
			this.mVersion = new GH_IO.Types.GH_Version( 2, 0, 0 ) ;
		}

		/// <summary>
		/// The remark is appended after the base help text, so the base content appears first.
		/// </summary>
		protected override string HtmlHelp_Source( )
		{
			var html = new GH_HtmlFormatter( this ) ; 
			html.AddRemark( Resources.Resources.AC_Slab_Comp_Html_Remark, GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterPalette.Document ) ;
			return base.HtmlHelp_Source( ) + html.HtmlFormat( ) ;
		}

		/// <summary>
		/// The base inputs are added first, and the three added here follow in the order curve,
		/// label point, settings. That is why the rest of the class reads them at indices 1, 2 and
		/// 3.
		/// </summary>
		protected override void RegisterInputParams( GH_InputParamManager pManager )
		{
			base.RegisterInputParams( pManager ) ;

			pManager.AddParameter( new Grasshopper.Kernel.Parameters.Param_Geometry( ) { Name = Resources.Resources.AC_Zone_Comp_IParam1_Name, NickName = Resources.Resources.AC_Zone_Comp_IParam1_NickName, Description = Resources.Resources.AC_Zone_Comp_IParam1_Description, Access = GH_ParamAccess.item } ) ;
			pManager.AddParameter( new Grasshopper.Kernel.Parameters.Param_Point( ) { Name = Resources.Resources.AC_Zone_Comp_IParam2_Name, NickName = Resources.Resources.AC_Zone_Comp_IParam2_NickName, Description = Resources.Resources.AC_Zone_Comp_IParam2_Description, Access = GH_ParamAccess.item } ) ;
			// Optional, so a zone can be produced with no settings connected.
			pManager.AddParameter( new ArchiCAD.PersistentParameters.Settings.Zone( ) { Name = Resources.Resources.AC_Zone_Comp_IParam3_Name, NickName = Resources.Resources.AC_Zone_Comp_IParam3_NickName, Description = Resources.Resources.AC_Zone_Comp_IParam3_Description, Optional = true } ) ;
		}

		protected override void RegisterOutputParams( GH_OutputParamManager pManager )
		{
			pManager.AddParameter( new PersistentParams.AC_Zone( ) { Name = Resources.Resources.AC_Zone_Comp_OParam1_Name, NickName = Resources.Resources.AC_Zone_Comp_OParam1_NickName, Description = Resources.Resources.AC_Zone_Comp_OParam1_Description, Access = GH_ParamAccess.item } ) ;
		}

		/// <summary>
		/// Each time the component is added to a document, this reapplies names, nicknames and
		/// descriptions from the resources, so the labels follow the current resource strings. A
		/// nickname becomes the full name when the canvas is set to show full names. The labels are
		/// set before the base call runs.
		/// </summary>
		public override void AddedToDocument( Grasshopper.Kernel.GH_Document document )
		{
			this.Params.Input[ 1 ].Name = Resources.Resources.AC_Zone_Comp_IParam1_Name ;
			this.Params.Input[ 1 ].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_IParam1_Name : Resources.Resources.AC_Zone_Comp_IParam1_NickName ;
			this.Params.Input[ 1 ].Description = Resources.Resources.AC_Zone_Comp_IParam1_Description ;

			this.Params.Input[ 2 ].Name = Resources.Resources.AC_Zone_Comp_IParam2_Name ;
			this.Params.Input[ 2 ].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_IParam2_Name : Resources.Resources.AC_Zone_Comp_IParam2_NickName ;
			this.Params.Input[ 2 ].Description = Resources.Resources.AC_Zone_Comp_IParam2_Description ;

			this.Params.Input[ 3 ].Name = Resources.Resources.AC_Zone_Comp_IParam3_Name ;
			this.Params.Input[ 3 ].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_IParam3_Name : Resources.Resources.AC_Zone_Comp_IParam3_NickName ;
			this.Params.Input[ 3 ].Description = Resources.Resources.AC_Zone_Comp_IParam3_Description ;

			this.Params.Output[ 0 ].Name = Resources.Resources.AC_Zone_Comp_OParam1_Name;
			this.Params.Output[ 0 ].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_OParam1_Name : Resources.Resources.AC_Zone_Comp_OParam1_NickName ;
			this.Params.Output[ 0 ].Description = Resources.Resources.AC_Zone_Comp_OParam1_Description ;

			base.AddedToDocument( document ) ;
		}

		protected override void SolveInstanceInternal( IGH_DataAccess dataAccess )
		{
			base.SolveInstanceInternal( dataAccess ) ;

			// The curve and the point are both required. If either is missing or invalid, the
			// method returns with the output unset, so no zone is produced.
			Types.AC_Curve crv = null ;
			if ( !dataAccess.GetData( 1, ref crv ) || !crv.IsValid ) {
				return ;
			}

			GH_Point lab = null ;
			if ( !dataAccess.GetData( 2, ref lab ) || !lab.IsValid ) {
				return ;
			}

			var zone = new Base.AC_Zone( crv.Value, lab.Value ) ;
			// With no settings input, the zone keeps whatever settings its constructor gave it.
			ArchiCAD.Types.Settings<Model.Settings.Zone> settings = null ;
			if ( dataAccess.GetData( 3, ref settings ) ) {
				zone.Settings = settings.Value ;
			}

			dataAccess.SetData( 0, new Types.AC_Zone( zone ) );
		}

		/// <summary>
		/// Reading fails only when fetching the version key throws a null reference. The fetched
		/// version is discarded.
		/// </summary>
		public override bool Read( GH_IReader reader )
		{
			try
			{
				_ = reader.GetVersion( "AC_ZoneComponent" ) ;
			}
			catch ( NullReferenceException )
			{
				return false ;
			}

			return base.Read( reader  ) ;
		}

		public override bool Write( GH_IWriter writer )
		{
			// The tag is written before the base data, the same order in which Read consumes it.
			writer.SetVersion( "AC_ZoneComponent", this.mVersion ) ;

			return base.Write( writer ) ;
		}
	}
}
