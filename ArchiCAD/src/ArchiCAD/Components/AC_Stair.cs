using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ArchiCAD.Base;
using ArchiCAD.Core;
using ArchiCAD.Interface;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Types;
using static ArchiCAD.Resources.Resources;
using Types = ArchiCAD.Types;

namespace ArchiCAD.Components
{
	/// <summary>
	/// Stair component for AC_Stair element
	/// </summary>
	public sealed class AC_Stair : AC_Elem
	{
		#region Public Properties
		/// <summary>
		/// Gets the icon to indicate this component in the UI.
		/// </summary>
		protected override Bitmap Icon => ImageResources.Stair;
		/// <summary>
		/// Gets the unique ID for this component. Do not change this ID after release.
		/// </summary>
		public override Guid ComponentGuid => new Guid( "{E8386600-4F5F-4A79-B896-69678086EF70}" );
		/// <summary>
		/// Gets the exposure for this component
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;
		#endregion

		#region Private Properties
		/// <summary>
		/// Version written into the archive under the "AC_StairComponent" key.
		/// </summary>
		private readonly GH_Version mVersion;
		#endregion

		#region Constructors
		/// <summary>
		/// Default component constructor
		/// </summary>
		public AC_Stair() : base( AC_Stair_Comp_Name, AC_Stair_Comp_NickName, AC_Stair_Comp_Description, AC_ARCHICAD, AC_Design )
		{
			mVersion = new GH_Version( 1, 0, 0 );
		}
		#endregion

		#region Methods
		/// <summary>
		/// Create HTML structure text
		/// </summary>
		/// <returns>HTML structure text</returns>
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter html = new GH_HtmlFormatter( this );
			html.AddRemark( AC_Stair_Comp_Html_Remark, GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterPalette.Info );
			return ( base.HtmlHelp_Source() + html.HtmlFormat() );
		}

		/// <summary>
		/// Register all input params
		/// </summary>
		protected override void RegisterInputParams( GH_InputParamManager pManager )
		{
			base.RegisterInputParams( pManager );

			// Inputs are read by index in SolveInstanceInternal, with the base inputs first, so
			// the curve is 1, the integers 2 and the settings 3; reordering these breaks that
			// mapping.
			pManager.AddParameter( new Param_Curve { Name = AC_Stair_Comp_IParam1_Name, NickName = AC_Stair_Comp_IParam1_NickName, Description = AC_Stair_Comp_IParam1_Description, Access = GH_ParamAccess.item } );
			pManager.AddParameter( new Param_Integer { Name = AC_Stair_Comp_IParam2_Name, NickName = AC_Stair_Comp_IParam2_NickName, Description = AC_Stair_Comp_IParam2_Description, Access = GH_ParamAccess.list } );
			// Settings are optional, and when they are absent the stair keeps the settings it was
			// built with.
			pManager.AddParameter( new AC_Stair_Settings { Name = AC_Stair_Comp_IParam3_Name, NickName = AC_Stair_Comp_IParam3_NickName, Description = AC_Stair_Comp_IParam3_Description, Optional = true } );
		}

		/// <summary>
		/// Register all output params
		/// </summary>
		protected override void RegisterOutputParams( GH_OutputParamManager pManager )
		{
			pManager.AddParameter( new PersistentParams.AC_Stair { Name = AC_Stair_Comp_OParam1_Name, NickName = AC_Stair_Comp_OParam1_NickName, Description = AC_Stair_Comp_OParam1_Description, Access = GH_ParamAccess.item } );
		}

		/// <summary>
		/// This is the method that actually does the work.
		/// </summary>
		/// <param name="dataAccess">The DA object is used to retrieve from inputs and store in outputs.</param>
		protected override void SolveInstanceInternal( IGH_DataAccess dataAccess )
		{
			base.SolveInstanceInternal( dataAccess );

			GH_Curve curveParam = null;
			// A missing or invalid curve returns with no output.
			if( dataAccess.GetData( 1, ref curveParam ) == false || curveParam.IsValid == false ) return;

			List<GH_Integer> headingsIntegers = new List<GH_Integer>();
			// A failed read of the integer list also returns with no output.
			if( dataAccess.GetDataList( 2, headingsIntegers ) == false ) return;
			Base.AC_Stair stair = new Base.AC_Stair( curveParam.Value, headingsIntegers.Select( p => p.Value ).ToList() );

			Types.AC_Stair_Settings stairSettings = null;
			// Settings are assigned only when the optional input supplies a value.
			if( dataAccess.GetData( 3, ref stairSettings ) == true ) stair.Settings = stairSettings.Value;

			dataAccess.SetData( 0, new Types.AC_Stair( stair ) );
		}

		/// <summary>
		/// Reads the component version from the archive.
		/// </summary>
		public override bool Read( GH_IO.Serialization.GH_IReader reader )
		{
			try
			{
				// The value read here is not used; the read is kept inside the try block so that
				// an archive without this key can still load.
				GH_Version version = reader.GetVersion( "AC_StairComponent" );
			}
			catch( Exception e )
			{
				// Only a NullReferenceException, raised when the version entry is missing, is
				// ignored; any other error is rethrown.
				if( e.GetType() != typeof( NullReferenceException ) ) throw;
			}

			return base.Read( reader );
		}

		/// <summary>
		/// Writes the component version to the archive.
		/// </summary>
		public override bool Write( GH_IO.Serialization.GH_IWriter writer )
		{
			// The version is written before the base data, under the same key that Read looks for.
			writer.SetVersion( "AC_StairComponent", mVersion );
			return base.Write( writer );
		}
		#endregion
	}
}
