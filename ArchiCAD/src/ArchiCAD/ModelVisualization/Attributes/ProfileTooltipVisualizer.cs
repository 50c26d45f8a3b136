/*
 * Supplies tooltip content for a profile: the profile icon, its name, and three rows for size,
 * core status, and wall, beam and column compatibility. The preview is not drawn here; the bitmap
 * given to the constructor is stored and handed back by RenderPreviewImage.
 */
using System.Collections.Generic;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
	public sealed class ProfileTooltipVisualizer : GeneralVisualizer<Profile>, ITooltipVisualizer
	{
		private Eto.Drawing.Bitmap Image { get; }

		public Eto.Drawing.Bitmap TypeIcon
		{
			get => Resources.EtoImages.Tooltips.Profile;
		}

		public string Name
		{
			get => DataValue.Name;
		}

		public IEnumerable<TooltipInformation> AdditionalInformations
		{
			get
			{
				return new[]
				{
					new TooltipInformation { Images = new[] { Resources.EtoImages.Tooltips.Information_Width }, Text = Dimension },
					new TooltipInformation { Images = new[] { CoreStatusImage }, Text = CoreStatusText },
					new TooltipInformation { Images = new[] { WallCompatibility, BeamCompatibility, ColumnCompatibility } }
				};
			}
		}

		private string Dimension
		{
			// Width and height are each wrapped in Length and formatted into one string of the
			// form width x height.
			get => $"{new Length(DataValue.Width)} x {new Length(DataValue.Height)}";
		}

		private string CoreStatusText
		{
			get => !DataValue.HasCoreSkin ? "Without core" : "Has Core";
		}

		private Eto.Drawing.Bitmap CoreStatusImage
		{
			get => !DataValue.HasCoreSkin ? Resources.EtoImages.Tooltips.Information_NoCore : Resources.EtoImages.Tooltips.Information_HasCore;
		}

		private Eto.Drawing.Bitmap BeamCompatibility
		{
			get => !DataValue.IsBeam ? Resources.EtoImages.Tooltips.Information_BeamIncompatible : Resources.EtoImages.Tooltips.Information_BeamCompatible;
		}

		private Eto.Drawing.Bitmap ColumnCompatibility
		{
			get => !DataValue.IsColumn ? Resources.EtoImages.Tooltips.Information_ColumnIncompatible : Resources.EtoImages.Tooltips.Information_ColumnCompatible;
		}

		private Eto.Drawing.Bitmap WallCompatibility
		{
			get => !DataValue.IsWall ? Resources.EtoImages.Tooltips.Information_WallIncompatible : Resources.EtoImages.Tooltips.Information_WallCompatible;
		}

		public ProfileTooltipVisualizer(Profile attribute, Eto.Drawing.Bitmap image) : base(attribute)
		{
			// Each call to RenderPreviewImage returns this same instance rather than a new bitmap.
			Image = image;
		}

		public Eto.Drawing.Bitmap RenderPreviewImage()
		{
			return Image;
		}
	}
}
