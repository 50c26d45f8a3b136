using ArchiCAD.Core;
using ArchiCAD.Base;
using ArchiCAD.Interface;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using System;
using System.Drawing;
using GH_IO.Types;
using static ArchiCAD.Resources.Resources;
using Types = ArchiCAD.Types;

namespace ArchiCAD.Components
{
	/// <summary>
	/// Railing component for AC_Railing element
	/// </summary>
	public sealed class AC_Railing : AC_Elem
	{
		#region Public Properties
		/// <summary>
		/// Gets the icon to indicate this component in the UI.
		/// </summary>
		protected override Bitmap Icon => ImageResources.Railing;
		/// <summary>
		/// Gets the unique ID for this component. Do not change this ID after release.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{88B79311-4168-4F46-A543-23E07AB4C477}");
		/// <summary>
		/// Gets the exposure for this component
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;
		#endregion

		#region Private Properties
		/// <summary>
		/// Version written into the archive under the "AC_RailingComponent" key.
		/// </summary>
		private readonly GH_Version mVersion;
		#endregion

		#region Constructors
		/// <summary>
		/// Default component constructor
		/// </summary>
		public AC_Railing() : base( AC_Railing_Comp_Name, AC_Railing_Comp_NickName, AC_Railing_Comp_Description, AC_ARCHICAD, AC_Design )
		{
			mVersion = new GH_Version(1, 0, 0);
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
			html.AddRemark( AC_Railing_Comp_Html_Remark, GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterPalette.Info );
			return ( base.HtmlHelp_Source() + html.HtmlFormat() );
		}

		/// <summary>
		/// Register all input params
		/// </summary>
		protected override void RegisterInputParams( GH_InputParamManager pManager )
		{
			base.RegisterInputParams( pManager );

			// The curve is read as input 1 and the settings as input 2 because the base inputs
			// come first; reordering breaks SolveInstanceInternal.
			pManager.AddParameter( new Param_Curve { Name = AC_Railing_Comp_IParam1_Name, NickName = AC_Railing_Comp_IParam1_NickName, Description = AC_Railing_Comp_IParam1_Description, Access = GH_ParamAccess.item } );
			pManager.AddParameter( new AC_Railing_Settings { Name = AC_Railing_Comp_IParam2_Name, NickName = AC_Railing_Comp_IParam2_NickName, Description = AC_Railing_Comp_IParam2_Description, Optional = true } );
		}

		/// <summary>
		/// Register all output params
		/// </summary>
		protected override void RegisterOutputParams( GH_OutputParamManager pManager )
		{
			pManager.AddParameter( new PersistentParams.AC_Railing { Name = AC_Railing_Comp_OParam1_Name, NickName = AC_Railing_Comp_OParam1_NickName, Description = AC_Railing_Comp_OParam1_Description, Access = GH_ParamAccess.item } );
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

			Base.AC_Railing railing = new Base.AC_Railing( curveParam.Value );

			Types.AC_Railing_Settings railingSettings = null;
			// The optional settings replace the railing's settings only when a value is supplied.
			if( dataAccess.GetData( 2, ref railingSettings ) == true ) railing.Settings = railingSettings.Value;

			dataAccess.SetData( 0, new Types.AC_Railing( railing ) );
		}

		/// <summary>
		/// Reads the component version from the archive.
		/// </summary>
		public override bool Read( GH_IO.Serialization.GH_IReader reader )
		{
			try
			{
				// The version that is read is not used; the read only has to get past archives
				// that may lack this key.
				GH_Version version = reader.GetVersion( "AC_RailingComponent" );
			}
			catch( Exception e )
			{
				// A NullReferenceException from a missing version entry is ignored; every other
				// error is rethrown.
				if( e.GetType() != typeof( NullReferenceException ) ) throw;
			}

			return base.Read( reader );
		}

		/// <summary>
		/// Writes the component version to the archive.
		/// </summary>
		public override bool Write( GH_IO.Serialization.GH_IWriter writer )
		{
			// This key must match the one Read uses.
			writer.SetVersion( "AC_RailingComponent", mVersion );
			return base.Write( writer );
		}
		#endregion
	}
}
