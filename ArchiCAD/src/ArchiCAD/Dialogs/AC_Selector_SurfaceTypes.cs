/*
 * Dialog showing a surface image beside a checkable list of surface types; each check change is
 * written straight back to that type's IsSelected. The picture is scaled by the factor recorded
 * during form scaling. The list is filled in enumeration order, which the check handler relies on
 * to map an index back to a type. On load the form opens at the cursor and is kept on screen.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static ArchiCAD.Components.AC_Deconstruct_Brep;

namespace ArchiCAD.Dialogs
{
	public partial class AC_Selector_SurfaceTypes : Form
	{
		private readonly System.Collections.Generic.IEnumerable<SurfaceType> mSurfaceTypes;

		private SizeF	mScaleFactor = new SizeF(1f, 1f);

		public AC_Selector_SurfaceTypes(System.Collections.Generic.IEnumerable<SurfaceType> surfaceTypes, string  sName, Bitmap sImage)	: base()
		{
			mSurfaceTypes = surfaceTypes;

			InitializeComponent();
			
			Text = sName; 
			// Relies on ScaleControl having run during InitializeComponent to set mScaleFactor;
			// with no scaling the factor stays one and the image keeps its original size.
			mSurfaceTypesPictureBox.Image = CreateSurfaceImage(sImage);
			
			PopulateSurfaceTypesListView();
		}
		
		private Bitmap CreateSurfaceImage(Bitmap image)
		{
			// For example, a 466x312 image at factor 1.5 becomes 699x468, with fractions
			// truncated.
			var scaledSize = new Size((int)(image.Width* mScaleFactor.Width), (int)(image.Height * mScaleFactor.Height));
			return new Bitmap(image, scaledSize);
		}

		private void SurfaceTypesListView_ItemCheck(object sender, ItemCheckEventArgs args)
		{
			// The index is the enumeration position, so the sequence must keep its order. Past the
			// end, null is returned and ignored.
			var surfaceType = mSurfaceTypes.ElementAtOrDefault(args.Index);
			
			if (surfaceType == null) {
				return;
			}

			surfaceType.IsSelected = args.NewValue == CheckState.Checked;
		}
		
		private void PopulateSurfaceTypesListView()
		{
			foreach (var surfaceType in mSurfaceTypes) {
				var listViewItem = new ListViewItem(surfaceType.Name) {
					Tag = surfaceType,
					Checked = surfaceType.IsSelected,
				};
				mSurfaceTypesListView.Items.Add(listViewItem);
			}
		}
		
		private void OnLoad(object sender, System.EventArgs args)
		{
			var location = Cursor.Position;
			
			// If the form overflows on the right it opens left of the cursor: cursor 1800, width
			// 700, edge 1920 gives X 1100. If it overflows at the bottom it is pinned to the
			// bottom edge.
			if (location.X + Size.Width > Screen.FromPoint(location).WorkingArea.Right) {
				location.X -= Size.Width;
			}

			if (location.Y + Size.Height > Screen.FromPoint(location).WorkingArea.Bottom) {
				location.Y = Screen.FromPoint(location).WorkingArea.Bottom - Size.Height;
			}

			SetDesktopLocation(location.X, location.Y);			
		}
		
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			mScaleFactor = factor;
			// Keeps the single column as wide as the list after scaling.
			mSurfaceTypeCheck.Width = mSurfaceTypesListView.Width;
			
			base.ScaleControl(factor, specified);
		}
	}
}
