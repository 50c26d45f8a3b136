using Eto.Forms;

using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
	/// <summary>
	/// Grid row wrapper whose Checked writes straight through to the surface type's IsSelected.
	/// </summary>
	class SurfaceTypePOCO
	{
		private Components.AC_Deconstruct_Brep.SurfaceType mSurfaceType;

		public bool Checked
		{
			get => mSurfaceType.IsSelected;
			set => mSurfaceType.IsSelected = value;
		}

		public string Name => mSurfaceType.Name;

		public SurfaceTypePOCO(Components.AC_Deconstruct_Brep.SurfaceType surfaceType)
		{
			mSurfaceType = surfaceType;
		}
	}


	/// <summary>
	/// Cell with a check-box that binds the data to Checked.
	/// </summary>
	class SurfaceTypeCustomCheckCell : CustomCell
	{
		/// <summary>
		/// Creates the cell with a check-box bound to Checked.
		/// </summary>
		/// <param name="args">Event args with the cell and item to create the cell for.</param>
		protected override Control OnCreateCell(CellEventArgs args)
		{
			var control = new CheckBox();

			// bind check box to Checked item in collection
			control.CheckedBinding.BindDataContext((SurfaceTypePOCO m) => m.Checked);
			return control;
		}
	}
}
