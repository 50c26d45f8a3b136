/*
 * Draws a font input parameter on the Grasshopper canvas as a name capsule beside a value capsule
 * that shows the chosen font, and lets the user pick a font by clicking the value.
 * CalculateLengths sizes the two areas from the owner's nickname and font name. OnClick collects
 * the installed font families and opens a selector with the current font preselected. Unless the
 * user cancels, it stores the choice on the owning parameter and expires its solution so
 * downstream results recompute. Render reads the same owner state on every draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using ArchiCAD.Dialogs;
using ArchiCAD.Resources;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;


namespace ArchiCAD.Attributes
{
    /// <summary>
    /// Class for rendering a persistent font parameter.
    /// </summary>
    public class AC_Font : AC_Attribute_Input<Params.AC_Font>
    {
        #region Properties (1)

        /// <summary>
        /// Icon that is used in the user interface
        /// </summary>
        public override Bitmap Icon => ImageResources.Input_Param_Font_Icon;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public AC_Font(Params.AC_Font owner)
            : base(owner)
        {
            // Layout runs in the constructor so the bounds exist before the first render.
            PerformLayout();
        }
        #endregion Constructors

        #region Methods (3)
        /// <summary>
        /// Calculates space for name of input.
        /// </summary>
        protected override void CalculateLengths()
        {
            // With canvas icons on, the name area has a fixed width of 30. Otherwise it is the
            // nickname's text width plus 10 of padding.
            mNameLength = CentralSettings.CanvasObjectIcons
                          ? 30.0f
                          : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10.0f;

            if (Owner.Font != null)
            {
                // The value area is at least 40 wide. A font name 25 wide gives 25 + 10 = 35,
                // which is raised to 40. When no font is set, this leaves the previous value
                // length unchanged.
                mValueLength = Math.Max(40.0f,
                                        GH_FontServer.StringWidth(Owner.FontName, GH_FontServer.Standard) +
                                        10.0f);
            }
        }

        /// <summary>
        /// Event handler for left click event on the font value.
        /// </summary>
        protected override async void OnClick()
        {
            var fonts = new List<Base.AC_Font>();
            foreach (var fontFamily in new InstalledFontCollection().Families)
            {
                // Families with an empty name are left out, so they never appear in the selector.
                if (!String.IsNullOrEmpty(fontFamily.Name))
                {
                    fonts.Add(new Base.AC_Font(String.Format(fontFamily.Name, '"' + fontFamily.Name + '"')));
                }
            }

            // If no usable family was found, no selector is shown and the stored font stays as it
            // is.
            if (fonts.Count != 0)
            {
                // The current font's value is passed so the selector can start on it. A null value
                // means nothing is preselected.
                var fontSelector = new AC_Font_Selector(fonts, Owner.Font == null ? null : Owner.Font.Value);
                var result = await fontSelector.ShowAsync();
                if(result != AC_Selector_Result.Cancel)
                {
                    Owner.Font = new Types.AC_Font(fontSelector.Selected);
                    // Expiring with true makes the parameter and its dependents recompute with the
                    // new font.
                    Owner.ExpireSolution(true);
                }
            }

            // Runs only after the dialog has been awaited, so the base click handling follows any
            // font change.
            base.OnClick();
        }
        /// <summary>
        /// Renders the font parameter display.
        /// </summary>
        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            if (channel != GH_CanvasChannel.Objects)
            {
                // Only the objects channel is drawn here, so wires and other channels are not
                // painted twice.
                return;
            }
            var bounds = Bounds;
            // Skips drawing when the bounds, grown by a 10 margin, are outside the visible
            // viewport.
            if (!canvas.Viewport.IsVisible(ref bounds, 10.0f))
            {
                return;
            }

            // The two corner arrays are complementary: each corner rounded in one is square in the
            // other. This gives the name and value capsules rounded corners on opposite sides.
            var cornerRadii = new[] { 3, 0, 0, 3 };
            var cornerRadiiBottom = new[] { 0, 3, 3, 0 };

            if (CentralSettings.CanvasObjectIcons)
            {
                var nameCapsule = GH_Capsule.CreateCapsule(NameBounds, Owner != null ? GH_Palette.Normal : GH_Palette.Warning, cornerRadii, 5);
                nameCapsule.Render(graphics, Selected, Owner.Locked, true);
                nameCapsule.RenderEngine.RenderIcon(graphics, Icon);
                nameCapsule.Dispose();
            }
            else
            {
                var nameCapsule = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, Owner != null ? GH_Palette.Normal : GH_Palette.Warning, Owner.NickName, cornerRadii, 5);
                nameCapsule.Render(graphics, Selected, Owner.Locked, true);
                nameCapsule.Dispose();
            }

            // When no font is set, the text is null and the value capsule is drawn without a
            // label.
            var valueCapsule = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, Owner.Font == null ? null : Owner.FontName, cornerRadiiBottom, 5);
            // The output grip is attached to the value capsule, so wires leave from the value
            // side.
            valueCapsule.AddOutputGrip(OutputGrip);
            valueCapsule.RenderEngine.RenderGrips(graphics);
            valueCapsule.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
            valueCapsule.RenderEngine.RenderHighlight(graphics);
            valueCapsule.RenderEngine.RenderOutlines(graphics, canvas.Viewport.Zoom, GH_Skin.palette_hidden_standard);
            valueCapsule.RenderEngine.RenderText(graphics, Color.Black);
            valueCapsule.Dispose();
        }
        #endregion Methods
    }
}
