using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.ModelVisualization;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.UI;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using System;
using System.Drawing;
using System.Windows.Forms;
using GH_Capsule = Grasshopper.GUI.Canvas.GH_Capsule;

namespace ArchiCAD.Parameters.RenderingAttributes
{
	public class FavoriteRenderer : GeneralParameterRenderer<Favorite>
	{
		public static Bitmap Icon { get; } = ImageResources.Input_Param_Favorites_Icon;

		public FavoriteRenderer(Favorite owner) : base(owner, Icon) { }

		protected override IParameterCapsuleVisualizer CreateVisualizer()
		{
			// The empty look takes priority over the connection state when nothing is picked.
			if (Owner.FavoriteData == null)
				return new EmptyParameterCapsuleVisualizer();

			if (!AC_ConnectionManager.Instance.IsConnected)
				return new NotConnectedCapsuleVisualizer();

			return new FavoriteParameterCapsuleVisualizer(Owner.FavoriteData);
		}

		protected override async System.Threading.Tasks.Task ShowPicker()
		{
			// Ask the user to select a favorite from the current project
			var favorites = await AC_FavoriteManager.Instance.GetFavoritesAsync();
			var selector = new FavoritePicker(favorites, Owner.FavoriteData);
			// Any result other than Cancel is treated as a confirmed choice.
			if (await selector.ShowAsync() != ModalResult.Cancel)
			{
				// Setting the selected favorite to the component
				Owner.FavoriteData = selector.Selected;

				// Then let Grasshopper know that the solution has changed
				Owner.ExpireSolution(recompute: true);
			}
		}
	}

	public class FontRenderer : GeneralParameterRenderer<Font>
	{
		public static Bitmap Icon { get; } = ImageResources.Input_Param_Font_Icon;

		public FontRenderer(Font owner) : base(owner, Icon) { }

		protected override IParameterCapsuleVisualizer CreateVisualizer()
		{
			if (Owner.FontData == null)
				return new EmptyParameterCapsuleVisualizer();

			if (!AC_ConnectionManager.Instance.IsConnected)
				return new NotConnectedCapsuleVisualizer();

			return new FontParameterCapsuleVisualizer(Owner.FontData.Value);
		}

		protected override async System.Threading.Tasks.Task ShowPicker()
		{
			// Collect the installed fonts on the current system
			var inst_fonts = new System.Drawing.Text.InstalledFontCollection();
			var fonts = new System.Collections.Generic.List<Base.AC_Font>();
			foreach (var fontFamily in inst_fonts.Families)
			{
				if (!string.IsNullOrEmpty(fontFamily.Name))
				{
					// The family name is used both as format string and argument; it is applied as
					// a format string.
					fonts.Add(new Base.AC_Font(string.Format(fontFamily.Name, $"\"{fontFamily.Name}\"")));
				}
			}

			// With no installed font names the picker is not shown at all.
			if (fonts.Count == 0)
				return;

			// Ask the user to select a font from the available ones
			var selector = new FontPicker(fonts, Owner.FontData?.Value);
			if (await selector.ShowAsync() != ModalResult.Cancel)
			{
				// Setting the selected font to the component
				Owner.FontData = new AC_Font(selector.Selected);

				// Then let Grasshopper know that the solution has changed
				Owner.ExpireSolution(recompute: true);
			}
		}
	}

	public sealed class HotlinkModuleRenderer : GeneralParameterRenderer<HotlinkModule>
	{
		public HotlinkModuleRenderer(HotlinkModule owner)
			: base(owner, global::ArchiCAD.Resources.ImageResources.Input_Param_HotlinkModule_Icon) { }

		protected override IParameterCapsuleVisualizer CreateVisualizer()
		{
			if (Owner.Module == null)
				return new EmptyParameterCapsuleVisualizer();

			if (!AC_ConnectionManager.Instance.IsConnected)
				return new NotConnectedCapsuleVisualizer();

			return new HotlinkModuleParameterCapsuleVisualizer(Owner.Module);
		}

		protected override System.Threading.Tasks.Task ShowPicker()
		{
			var selector = new HotlinkModuleSelector(Environment.Environment.Project.ViewpointProvider, Owner.Module);
			// Shown modally and synchronously, so this override finishes before returning a
			// completed task.
			selector.ShowModal(Grasshopper.Instances.EtoDocumentEditor);
			if (selector.DialogResult == Eto.Forms.DialogResult.Ok)
			{
				Owner.Module = selector.HotlinkModule;
				Owner.ExpireSolution(true);
			}
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}

	public sealed class PenRenderer : GeneralParameterRenderer<Pen>
	{
		public static Bitmap Icon { get; } = ImageResources.Input_Param_Pen_Icon;

		public PenRenderer(Pen owner) : base(owner, Icon) { }

		protected override IParameterCapsuleVisualizer CreateVisualizer()
		{
			if (Owner.PenData == null)
				return new EmptyParameterCapsuleVisualizer();

			if (!AC_ConnectionManager.Instance.IsConnected)
				return new NotConnectedCapsuleVisualizer();

			// If the selected Pen has been deleted
			if (Environment.Environment.Project.AttributeProvider.ActiveModelPens[Owner.PenData.Index] == null)
				return new MissingParameterCapsuleVisualizer();

			return new PenParameterCapsuleVisualizer(Owner.PenData);
		}

		protected override async System.Threading.Tasks.Task ShowPicker()
		{
			// Get the pens from the model
			var pens = Environment.Environment.Project.AttributeProvider.ActiveModelPens;

			// Ask the user to select a pen index from the model (aka pen table)
			var selector = new PenPicker(pens, Owner.PenData);

			// Unlike the favorite and font pickers, only an explicit Ok result applies the
			// selection.
			if (await selector.ShowAsync() == ModalResult.Ok)
			{
				// Setting the selected pen to the component
				Owner.PenData = selector.Selected;

				// Then let Grasshopper know that the solution has changed
				Owner.ExpireSolution(true);
			}
		}
	}
}
