// Stand-in for the Grasshopper host's canvas: the enumerations and skin that attribute drawing passes around.
namespace Grasshopper.GUI.Canvas
{
	public enum GH_CanvasChannel
	{
		Wires,
	}

	public enum GH_ObjectResponse
	{
		Ignore,
		Handled
	}

	public enum GH_Palette
	{
		Normal,
		Warning,
		Error
	}

	public enum GH_Orientation
	{
		vert_center
	}

	public sealed class GH_PaletteStyle
	{
	}

	public static class GH_Skin
	{
		public static GH_PaletteStyle palette_hidden_standard = new GH_PaletteStyle();
	}
}
