using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.Base;
using ArchiCAD.Core;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using Microsoft.CSharp.RuntimeBinder;
using static ArchiCAD.Resources.Resources;
using Types = ArchiCAD.Types;

namespace ArchiCAD.Components
{
	/// <summary>
	/// Deconstruct morph component for curve
	/// </summary>
	public sealed class AC_Deconstruct_Morph_Curve : AC_Deconstruct_Elem
	{
		#region Public Properties
		/// <summary>
		/// Gets the icon to indicate this component in the UI.
		/// </summary>
		protected override Bitmap Icon => ImageResources.Morph_deco;
		/// <summary>
		/// Gets the unique ID for this component. Do not change this ID after release.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{FA818CEC-53FE-47A1-B5C5-9EF1222BBB6F}");
		#endregion

		#region Protected Properties
		private readonly GH_Version mVersion;
		#endregion

		#region Constructors
		/// <summary>
		/// Default component constructor
		/// </summary>
		public AC_Deconstruct_Morph_Curve() : base( AC_Deconstruct_Morph_Comp_Name, AC_Deconstruct_Morph_Comp_NickName, AC_Deconstruct_Morph_Comp_Description, AC_ARCHICAD, AC_Deconstruct )
		{
			mVersion = new GH_Version( 1, 0, 0 );
		}
		#endregion

		#region Methods
		/// <summary>
		/// Register all input params
		/// </summary>
		protected override void RegisterInputParams( GH_InputParamManager pManager )
		{
			base.RegisterInputParams( pManager );
			// The morph is input 0, taken as a single item, and is read at that index in
			// SolveInstance.
			pManager.AddParameter( new PersistentParams.AC_Morph { Name = AC_Morph_Comp_OParam1_Name, NickName = AC_Morph_Comp_OParam1_NickName, Description = AC_Decons_Morph_Comp_OParam1_Description } );
		}

		/// <summary>
		/// Register all output params
		/// </summary>
		protected override void RegisterOutputParams( GH_OutputParamManager pManager )
		{
			pManager.AddParameter( new Param_Geometry { Name = AC_Decons_Morph_Comp_IParam1_Name, NickName = AC_Decons_Morph_Comp_IParam1_NickName, Description = AC_Decons_Morph_Comp_IParam1_Description, Access = GH_ParamAccess.list } );
			// Output order matters: the geometry list is output 0 and the settings are output 1.
			pManager.AddParameter( new AC_Morph_Settings { Name = AC_Morph_Comp_IParam3_Name, NickName = AC_Morph_Comp_IParam3_NickName, Description = AC_Morph_Comp_IParam3_Description, Optional = true } );
		}

		/// <summary>
		/// This method will not trigger upon direct canvas events.
		/// </summary>
		/// <param name="dataAccess">The DA object is used to retrieve from inputs and store in outputs.</param>
		protected override void SolveInstance( IGH_DataAccess dataAccess )
		{
			// Any failure becomes an error message on the node instead of an exception thrown to
			// the canvas.
			try
			{
				Types.AC_Morph morph = null;
				// A missing or invalid morph leaves both outputs empty.
				if( dataAccess.GetData( 0, ref morph ) == false || morph.IsValid == false ) return;

				dataAccess.SetDataList( 0, morph.Value.Mesh );
				dataAccess.SetData( 1, morph.Value.Settings );
			}
			catch( Exception e )
			{
				AddRuntimeMessage( GH_RuntimeMessageLevel.Error, e.Message );
			}
		}

		/// <summary>
		/// Reads the component version from the archive.
		/// </summary>
		public override bool Read( GH_IO.Serialization.GH_IReader reader )
		{
			try
			{
				// The value is not used; this read only checks the key, and an archive without it
				// still loads.
				GH_Version version = reader.GetVersion( "AC_MorphDeconstructComponent" );
			}
			catch( Exception e )
			{
				// A NullReferenceException from a missing version entry is ignored; any other
				// exception is rethrown.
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
			writer.SetVersion( "AC_MorphDeconstructComponent", mVersion );
			return base.Write( writer );
		}
		#endregion
	}
}
