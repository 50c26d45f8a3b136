/*
 * Input parameter that holds one ARCHICAD Favorite as a single item. The chosen Favorite lives in
 * mFavorite and is saved and restored ahead of the base parameter data. It is placed into the
 * volatile data only while a connection exists.
 */
using System;

using GH_IO.Serialization;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using GH_IO.Types;
using Rhino.Display;
using ArchiCAD.Properties;
using ArchiCAD.Attributes;
using System.Drawing;
using System.Windows.Forms;
using Rhino.Geometry;
using ArchiCAD.Resources;

namespace ArchiCAD.Params
{
    public sealed class AC_Favorite : AC_Param<Types.AC_Favorite>
	{
		public AC_Favorite() : base(Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite,
									Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite,
									Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Represents_a_Favorite_of_your_current_ARCHICAD_project_,
									Resources.Resources.AC_ARCHICAD, 
									Resources.Resources.AC_Input, GH_ParamAccess.item) {}

		protected override Bitmap Icon				{ get { return ImageResources.Input_Param_Favorites; } }
		public override Guid ComponentGuid			{ get { return new Guid("{268029A5-8CFC-45AB-B52C-FB6803EC4AD8}");	} }

		protected override void CollectVolatileData_Custom()
		{
			// Leaves the data empty when disconnected or when no Favorite has been chosen.
			if (IsConnected && mFavorite != null)
				m_data.Append(mFavorite);
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				mFavorite = new Types.AC_Favorite();
				mFavorite.Read(reader);
			}
			catch(Exception exc)
			{
				// Cleared before the rethrow check, so a failed read leaves no half-filled
				// Favorite; only a NullReferenceException lets loading continue.
				mFavorite = null;
				if (exc.GetType() != typeof(NullReferenceException))
					throw;
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Writes nothing of its own when no Favorite is set.
			if (mFavorite != null)
				mFavorite.Write(writer);

			return base.Write(writer);
		}
	}

}
