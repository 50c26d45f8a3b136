/*
 * Draws a favorite as a capsule: its element-type icon followed by its name. Bounds reports the
 * size the capsule needs, and RenderToCapsule draws into the box the caller passes in. Both go
 * through ParameterCapsuleDrawer and take the icon from the same Image property, so the measured
 * size and the drawn content agree. The icons here are System.Drawing images from ImageResources,
 * not the Eto icons that FavoriteVisualizer uses.
 */
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization
{
    public class FavoriteParameterCapsuleVisualizer : GeneralVisualizer<Model.Common.Favorite>, IParameterCapsuleVisualizer
    {
        /// <summary>
        /// Looked up again on each read from DataValue.Type. Bounds reads it once and
        /// RenderToCapsule reads it again.
        /// </summary>
        private Image Image
        {
            get
            {
                switch (DataValue.Type)
                {
                    // Most types use their context-menu image. Text uses Favorites_Text instead,
                    // and Hatch uses the Fill image.
                    case Base.AC_Elem_Type.Wall:
                        return ImageResources.Favorites_ContextMenu_Wall;
                    case Base.AC_Elem_Type.Column:
                        return ImageResources.Favorites_ContextMenu_Column;
                    case Base.AC_Elem_Type.Beam:
                        return ImageResources.Favorites_ContextMenu_Beam;
                    case Base.AC_Elem_Type.Window:
                        return ImageResources.Favorites_ContextMenu_Window;
                    case Base.AC_Elem_Type.Door:
                        return ImageResources.Favorites_ContextMenu_Door;
                    case Base.AC_Elem_Type.Object:
                        return ImageResources.Favorites_ContextMenu_Object;
                    case Base.AC_Elem_Type.Slab:
                        return ImageResources.Favorites_ContextMenu_Slab;
                    case Base.AC_Elem_Type.Zone:
                        return ImageResources.Favorites_ContextMenu_Zone;
                    case Base.AC_Elem_Type.Roof:
                        return ImageResources.Favorites_ContextMenu_Roof;
                    case Base.AC_Elem_Type.Mesh:
                        return ImageResources.Favorites_ContextMenu_Mesh;
                    case Base.AC_Elem_Type.Hatch:
                        return ImageResources.Favorites_ContextMenu_Fill;
                    case Base.AC_Elem_Type.Polyline:
                        return ImageResources.Favorites_ContextMenu_Polyline;
                    case Base.AC_Elem_Type.Morph:
                        return ImageResources.Favorites_ContextMenu_Morph;
                    case Base.AC_Elem_Type.Spline:
                        return ImageResources.Favorites_ContextMenu_Spline;
                    case Base.AC_Elem_Type.CurtainWall:
                        return ImageResources.Favorites_ContextMenu_CurtainWall;
                    case Base.AC_Elem_Type.CurtainWall_Scheme:
                        return ImageResources.Favorites_ContextMenu_CWScheme;
                    case Base.AC_Elem_Type.CurtainWall_Frame:
                        return ImageResources.Favorites_ContextMenu_CWFrame;
                    case Base.AC_Elem_Type.CurtainWall_Panel:
                        return ImageResources.Favorites_ContextMenu_CWPanel;
                    case Base.AC_Elem_Type.Shell:
                        return ImageResources.Favorites_ContextMenu_Shell;
                    case Base.AC_Elem_Type.Text:
                        return ImageResources.Favorites_Text;
                }

                // For an unlisted type this yields null, which measuring and drawing take as no
                // image, so the capsule shows the name alone.
                return null;
            }
        }

        /// <summary>
        /// Only the size carries information, since the location is PointF.Empty. Width is icon
        /// width plus text width plus three times ParameterCapsuleDrawer.Offset. Example: a
        /// 16-pixel icon and 60-pixel text give 16+60+12 = 88.
        /// </summary>
        public RectangleF Bounds => new RectangleF(PointF.Empty, ParameterCapsuleDrawer.MeasureCapsuleContent(DataValue.Name, Image));

        public FavoriteParameterCapsuleVisualizer(Model.Common.Favorite favorite) : base(favorite)
        {
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            // The icon starts Offset pixels inside the left edge of capsuleBox, centred
            // vertically, and the name is centred in the space to its right.
            ParameterCapsuleDrawer.DrawImageAndText(Image, DataValue.Name, graphics, capsuleBox);
        }
    }
}
