using Grasshopper;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using GrassHopperConnection;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADAttributes
{
    /// <summary>
    /// Extended GH_ValueListAttributes class that handles ARCHICAD specific indexed, sorted text data.
    /// </summary>
    public sealed class AC_MaterialAttribute : AC_InputAttributes<AC_MaterialParam>
    {
        #region Constructor and Destructor

        /// <summary>
        /// Layout must run once at construction so Bounds are valid before the first render.
        /// </summary>
        public AC_MaterialAttribute(AC_MaterialParam owner)
            : base(owner)
        {
            PerformLayout();
        }

        #endregion

        #region Input menu methods

        /// <summary>
        /// The owner expires only when OK is pressed, but HandleValueChanged runs on every close.
        /// </summary>
        private void SelectorOnClosed(object sender, System.EventArgs eventArgs)
        {
            var selector = (ACMaterialSelector)sender;

            selector.Closed -= SelectorOnClosed;

            if (selector.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Owner.ACAttribute = new AC_Material(selector.Selected);

                // Now that we changed the value, expire the owner solution
                Owner.ExpireSolution(true);
            }

            HandleValueChanged();
        }

        /// <summary>
        /// Marshalled to the canvas thread, since the attribute callback may arrive on another
        /// thread.
        /// </summary>
        private void ShowSelector(List<ElementAttributeManaged> attributes)
        {
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(() =>
                {
                    ShowSelector(attributes);
                }));
                return;
            }

            // The dialog preselects the current material, or nothing if none is set.
            var selector = new ACMaterialSelector(attributes, Owner.ACAttribute == null ? null : Owner.ACAttribute.Value);
            selector.Closed += SelectorOnClosed;
            selector.Show();
        }
        #endregion

        #region Rendering

        /// <summary>
        /// Calculate the sizes for the different rendered parts of the AC Attribute param
        /// </summary>
        protected override void Layout()
        {
            // Calculate right hand side width of the name field
            CalculateLengths();

            // Place the pivot between parameter fields
            Bounds = new RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22f);

            // Make sure w/h has no rounding errors
            Bounds = GH_Convert.ToRectangle(Bounds);
        }

        /// <summary>
        /// Render the parameter graphics
        /// </summary>
        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            // Only render it in the wires layer
            if (channel != GH_CanvasChannel.Wires)
            {
                // Everything is drawn in the wires channel so the output grip shares the layer
                // with the wires.
                return;
            }

            var visibleBounds = Bounds;
            // Skips drawing when the bounds, widened by 10 units, are off screen.
            if (!canvas.Viewport.IsVisible(ref visibleBounds, 10f))
            {
                return;
            }

            // Corner radii are given per corner, so the two capsules join seamlessly: the left one
            // is rounded on its outer side, the right one on its outer side.
            var buttonRadius = new[] { 3, 0, 0, 3 };
            var rightButtonRadius = new[] { 0, 3, 3, 0 };

            if (CentralSettings.CanvasObjectIcons)
            {
                var gH_Capsule = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Normal, buttonRadius, 5);

                // Render the name label
                gH_Capsule.Render(graphics, Selected, Owner.Locked, true);
                gH_Capsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Surface_Icon);
                // Capsules hold GDI resources and are disposed right after each draw.
                gH_Capsule.Dispose();
            }
            else
            {
                // Render Owner.NickName Text box
                var gH_Capsule = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, GH_Palette.Hidden, Owner.NickName, buttonRadius, 5);
                gH_Capsule.Render(graphics, Selected, Owner.Locked, true);
                gH_Capsule.Dispose();
            }

            var currentZoom = canvas.Viewport.Zoom;

            Bitmap icon = null;

            if (Owner.ACAttribute != null)
            {
                // The icon is rebuilt on every render; it is null when no material is set, and
                // then only the empty value box is drawn.
                icon = Utility.CreateIconForMaterial(Owner.ACAttribute.Value, Utility.IconSize.Size_32x16);
            }

            // Render the selected item capsule
            var rightGHCapsule = GH_Capsule.CreateCapsule(ValueBounds, GH_Palette.Normal, rightButtonRadius, 5);
            // The grip must be added before RenderGrips, or no output grip shows.
            rightGHCapsule.AddOutputGrip(OutputGrip);
            rightGHCapsule.RenderEngine.RenderGrips(graphics);

            rightGHCapsule.RenderEngine.RenderBackground_Alternative(graphics, Color.White);

            rightGHCapsule.RenderEngine.RenderHighlight(graphics);
            rightGHCapsule.RenderEngine.RenderOutlines(graphics, currentZoom, GH_Skin.palette_hidden_standard);

            if (icon != null)
            {
                rightGHCapsule.RenderEngine.RenderIcon(graphics, icon);
            }

            rightGHCapsule.Dispose();
        }

        /// <summary>
        /// Calculate the lengths of each drawn element within the parameter
        /// </summary>
        protected override void CalculateLengths()
        {
            // With icons on, the name area is a fixed 30 units; otherwise it is the nickname width
            // plus 10 units of padding.
            mNameLength = CentralSettings.CanvasObjectIcons
                ? 30
                : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10;
        }
        #endregion

        #region Mouse handling
        /// <summary>
        /// Clicking the value asks the manager for the material list; the dialog opens later, when
        /// the callback arrives.
        /// </summary>
        protected override void HandleInputClick()
        {
            ArchiCADAttributeManager.Instance.GetAttributes(new GetAttributesArgs
            {
                Callback = ShowSelector,
                Type = AttributeType.Material
            });
        }
        #endregion
    }
}
